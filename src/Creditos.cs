/*
 * Opens and closes panels while locking the first two buttons, and keeps comenzar enabled only
 * while the input field holds text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Creditos : MonoBehaviour
{
    public Button[] botones;
    public Button comenzar;
    public InputField input;

    public void Cerrarpanel(GameObject obj)
    {

        obj.SetActive(false);
        // botones needs at least two entries.
        botones[0].enabled = true;
        botones[1].enabled = true;
    }
    public void Abrirpanel(GameObject obj)
    {

        obj.SetActive(true);
        botones[0].enabled = false;
        botones[1].enabled = false;

    }

    public void controlarInput()
    {
        if(input.text.Length > 0)
        {
            comenzar.enabled = true;
        
        } 
        else
        {
            comenzar.enabled = false;
        }
    }


    // Start is called before the first frame update
    void Start()
    {
        // Update re-evaluates the field every frame, so this value holds only until the first
        // Update.
        comenzar.enabled = false;

    }

    // Update is called once per frame
    void Update()
    {
        controlarInput();
    }
}
