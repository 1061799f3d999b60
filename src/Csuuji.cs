/*
 * Shows the third of ValueManager's four generated numbers on a Text and regenerates the puzzle
 * when this object's Button is clicked. Start finds the shared ValueManager and wires the click,
 * and each click runs umareru and then refreshes the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Csuuji : MonoBehaviour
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

    public void UpdateCsuuji()
    {
         if (valueManager != null)
        {
            // hairetu must run before hairetuc is read, because only it copies numbers[2] into
            // that field.
            valueManager.hairetu();
            numberText.text = valueManager.hairetuc.ToString();
        }

    }

    private void ExecuteUmareru()
    {
        if (valueManager != null)
        {
            valueManager.umareru();
            Debug.LogError("SEISEI側で実行");
            UpdateCsuuji();
        }
    }
}
