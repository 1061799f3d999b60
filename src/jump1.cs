/*
 * Replaces the current scene with the one named SampleScene when OnButtonClick is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class jump1 : MonoBehaviour
{
    public void OnButtonClick()
    {
        // ボタンがクリックされたら対象のシーンにジャンプ
        SceneManager.LoadScene("SampleScene");
    }
    
}
