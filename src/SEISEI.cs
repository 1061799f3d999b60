/*
 * Generate button. On its first frame, Start finds the scene's ValueManager and hooks move to the
 * button's click. One click then makes one problem through umareru, and each of the four number
 * scripts and KOTAE then refreshes its text from that problem.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Generate button: makes one new problem and shows it in all four numbers and the answer.
/// </summary>
public class SEISEI : MonoBehaviour
{
    public Asuuji asuuji;
    public Bsuuji bsuuji;
    public Csuuji csuuji;
    public Dsuuji dsuuji;
    public KOTAE kotae;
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
            button.onClick.AddListener(move);
        }
    }

    public void move()
    {
        if (valueManager != null)
        {
            // umareru runs before the five refreshes, so all of them read the same new problem.
            valueManager.umareru();
            asuuji.UpdateAsuuji();
            bsuuji.UpdateBsuuji();
            csuuji.UpdateCsuuji();
            dsuuji.UpdateDsuuji();
            kotae.Updatekotae();
        }
    }
}
