using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the event scene, which must be in build settings.
/// </summary>
public class eventjump : MonoBehaviour
{
    public void move()
    {
        SceneManager.LoadScene("event");
    }
}
