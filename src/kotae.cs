/*
 * Displays ValueManager's computed answer and regenerates the puzzle on click. Start finds the
 * ValueManager and wires this Button, and each click runs umareru and then shows the new result.
 */
using UnityEngine;
using UnityEngine.UI;

public class KOTAE : MonoBehaviour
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

    public void Updatekotae()
    {
        if (valueManager != null)
        {
            // result was already set by seisei; hairetu only refreshes the per-index fields.
            valueManager.hairetu();
            numberText.text = valueManager.result.ToString();
        }
    }

    private void ExecuteUmareru()
    {
        if (valueManager != null)
        {
            valueManager.umareru();
            Updatekotae();
        }
    }
}
