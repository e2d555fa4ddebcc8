using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Says a colour aloud from its sprite name; each colour in the second set reuses the clip slot of
/// the matching colour in the first set.
/// </summary>
public class ControlSonido : MonoBehaviour
{
   
    public AudioClip[] color;
    public AudioSource tipo;
    public Button boton;
    public AudioClip SoundClick;
    public AudioSource clickSource;
    public  void ColoresSonido() {
        // The names must match exactly, with case included; any other name plays nothing.
        if (boton.image.sprite.name.Equals("amarillo"))
        {
            AudioClip audio = color[0];
            tipo.PlayOneShot(audio);

        }

        if (boton.image.sprite.name.Equals("rojo"))
        {
            AudioClip audio = color[1];
            tipo.PlayOneShot(audio);
        }

        if (boton.image.sprite.name.Equals("azul"))
        {
            AudioClip audio = color[2];
            tipo.PlayOneShot(audio);
        }

        if (boton.image.sprite.name.Equals("morado"))
        {
            AudioClip audio = color[0];
            tipo.PlayOneShot(audio);
        }

        if (boton.image.sprite.name.Equals("tomate"))
        {
            AudioClip audio = color[1];
            tipo.PlayOneShot(audio);
        }

        if (boton.image.sprite.name.Equals("verde"))
        {
            AudioClip audio = color[2];
            tipo.PlayOneShot(audio);
        }
    }
  
    public void clickSound(Button btn)
    {
        AudioClip clickClip = SoundClick;
        clickSource.PlayOneShot(clickClip);
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
