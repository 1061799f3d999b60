/*
 * Sends one click to three components: ExecuteMove calls move on Anser, seisei and Evemt, in that
 * order. ValueManager.tensuplus also calls ExecuteMove directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class test : MonoBehaviour
{
    public anser Anser; // Anserへの参照
    public SEISEI seisei;
    public eventjump Evemt;

    void Start()
    {
        // ボタンコンポーネントに対してクリックイベントを登録
        Button button = GetComponent<Button>();
        button.onClick.AddListener(ExecuteMove);
    }

    public void ExecuteMove()
    {
        // The check covers Anser alone, so seisei and Evemt must be assigned whenever Anser is.
        if (Anser != null)
        {
            Anser.move();
            seisei.move();
            Evemt.move();
        }
        else
        {
            Debug.LogWarning("Anser is not assigned.");
        }
    }
}
