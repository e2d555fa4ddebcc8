using UnityEngine;

/// <summary>
/// Unlocks the fifteen level objects when the scene starts.
/// </summary>
public class ControladorGame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        objeto0.locked = false;
        Objeto1.locked = false;
        objeto2.locked = false;
        objeto3.locked = false;
        objeto4.locked = false;
        objeto5.locked = false;
        objeto6.locked = false;
        objeto7.locked = false;
        objeto8.locked = false;
        objeto9.locked = false;
        objeto10.locked = false;
        objeto11.locked = false;
        objeto12.locked = false;
        objeto13.locked = false;
        objeto14.locked = false;

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
