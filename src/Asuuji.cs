using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the first generated number on this button; clicking generates a fresh problem before the
/// text is refreshed.
/// </summary>
public class Asuuji : MonoBehaviour
{
    public Text numberText;
    private ValueManager valueManager;
    private Button button;

    void Start()
    {
        button = GetComponent<Button>();
        valueManager = FindObjectOfType<ValueManager>();
        if (valueManager == null)
        {
            Debug.LogError("ValueManagerが見つかりませんでした。");
        }

        if (button != null)
        {
            button.onClick.AddListener(ExecuteUmareru);
        }
    }

    public void UpdateAsuuji()
    {
        if (valueManager != null)
        {
            valueManager.hairetu();
            numberText.text = valueManager.hairetua.ToString();
        }
    }

    private void ExecuteUmareru()
    {
        if (valueManager != null)
        {
            valueManager.umareru();
            Debug.LogError("SEISEI側で実行");
            UpdateAsuuji();
        }
    }
}
