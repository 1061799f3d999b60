/*
 * Replaces the current scene with the one named setumei when OnButtonClick is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class jump2 : MonoBehaviour
{
    public void OnButtonClick()
    {
        // ボタンがクリックされたら対象のシーンにジャンプ
        SceneManager.LoadScene("setumei");
    }
}
