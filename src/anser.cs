using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the correct-answer picture.
/// </summary>
public class anser : MonoBehaviour
{
    public GameObject seikaiImage; // 正解の画像

    public void move()
    {
        seikaiImage.SetActive(true);
    }
}
