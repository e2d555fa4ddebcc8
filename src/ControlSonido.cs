/*
 * Plays a colour's spoken clip, chosen from the name of the sprite on boton, and a click sound for
 * buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ControlSonido : MonoBehaviour
{
   
    public AudioClip[] color;
    public AudioSource tipo;
    public Button boton;
    public AudioClip SoundClick;
    public AudioSource clickSource;
    /// <summary>
    /// Each name pair shares a clip: amarillo or morado plays color[0], rojo or tomate color[1],
    /// and azul or verde color[2]. Any other name plays nothing.
    /// </summary>
    public  void ColoresSonido() {
        if (boton.image.sprite.name.Equals("amarillo"))
        {
            tipo.PlayOneShot(color[0]);

        }

        if (boton.image.sprite.name.Equals("rojo"))
        {
            tipo.PlayOneShot(color[1]);
        }

        if (boton.image.sprite.name.Equals("azul"))
        {
            tipo.PlayOneShot(color[2]);
        }

        if (boton.image.sprite.name.Equals("morado"))
        {
            tipo.PlayOneShot(color[0]);
        }

        if (boton.image.sprite.name.Equals("tomate"))
        {
            tipo.PlayOneShot(color[1]);
        }

        if (boton.image.sprite.name.Equals("verde"))
        {
            tipo.PlayOneShot(color[2]);
        }
    }
  
    /// <summary>
    /// The btn argument is not read, so the same clip plays for every button.
    /// </summary>
    public void clickSound(Button btn)
    {
        clickSource.PlayOneShot(SoundClick);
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
