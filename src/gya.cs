using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Component with empty Start and Update; attaching it has no effect.
/// </summary>
public class gya : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
