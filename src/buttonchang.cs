/*
 * Swaps a button's image between two sprites. A click sets gamestart2, but Update restores
 * gamestart1 on any frame where the Button is interactable, so gamestart2 stays only while the
 * button is disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class buttonchang : MonoBehaviour
{
    public Image image;
    public Sprite gamestart1;
    public  Sprite gamestart2;
    private Button button;
    // Start is called before the first frame update
    void Start()
    {
        button = GetComponent<Button>();

        // ボタンが押されたときのコールバックを登録
        button.onClick.AddListener(OnButtonClicked);
    }
     void OnButtonClicked()
    {
         image.sprite = gamestart2;
    }

    void Update()
    {
        // ボタンが操作可能な間は画像1に戻す
        if (button.interactable && image.sprite != gamestart1)
        {
            image.sprite =gamestart1;
        }
    }
}
