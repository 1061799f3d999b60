/*
 * Replaces the current scene with the one named gallery when OnButtonClick is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class jump3 : MonoBehaviour
{
     public void OnButtonClick()
    {
        // ボタンがクリックされたら対象のシーンにジャンプ
        SceneManager.LoadScene("gallery");
    }
}
