using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The correct-answer marks: zikkou1, zikkou2 and zikkou3 show the first, second and third.
/// </summary>
public class seikairitu : MonoBehaviour
{
    public GameObject maru1;
    public GameObject maru2;
    public GameObject maru3;

    public void zikkou1()
    {
        maru1.SetActive(true);
    }

    public void zikkou2()
    {
        maru2.SetActive(true);
    }

    public void zikkou3()
    {
        maru3.SetActive(true);
    }
}
