/*
 * Intro screen driven by two clicks: the first left click hides targetImage, and the second loads
 * nextSceneName.
 */
using UnityEngine;
using UnityEngine.UI;

public class page : MonoBehaviour
{
    public GameObject targetImage; // 表示制御する画像
     public string nextSceneName; // 遷移先のシーン名を指定
    private bool isImageVisible = true; // 画像が表示中かどうかのフラグ

    /// <summary>
    /// Shows the image whatever its state in the editor, so it matches isImageVisible starting as
    /// true.
    /// </summary>
    private void Start()
    {
        // 最初に画像を表示する
        targetImage.SetActive(true);
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0)) // 左クリックが押された場合
        {
            if (isImageVisible)
            {
                // 画像が表示されている場合、非表示にする
                targetImage.SetActive(false);
                // The flag only moves from true to false, so every click after the first loads the
                // scene.
                isImageVisible = false;
            }
            else
            {
                // もう一度左クリックを行うとジャンプ
                UnityEngine.SceneManagement.SceneManager.LoadScene(nextSceneName);
            }
        }
    }
}
