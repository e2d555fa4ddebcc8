/*
 * Runs a seven-answer picture quiz. Each Verificar call scores the clicked button by comparing the
 * first four characters of its GameObject name with those of the shown sprite, then moves the
 * display to the next picture. On the seventh answer it switches canvases, shows stars and plays a
 * sound, and appends the scores to the GuardarInforme list.
 */
using UnityEngine;
using UnityEngine.UI;

public class DTN : MonoBehaviour
{

    public Sprite[] imagenes;
    public Image imagen;
    int[] numAlea;
    private int correcto;
    private int incorrecto;
    public Text aciertos;
    public Text incorrectos;
    private int cont;
    public Canvas[] canvas;
    public Image[] estrellas;
    public AudioSource clickSource;
    public AudioSource tipo;
    public AudioClip[] starResult;



    public void Verificar(Button btn)
    {

        Debug.Log(btn.name.Substring(0, 4));

        // This check reads the button's GameObject name, not its sprite, so buttons must be named
        // after the pictures they stand for.
        if (btn.name.Substring(0, 4).Equals(imagen.sprite.name.Substring(0, 4)))
        {
             correcto++;
             aciertos.text = correcto.ToString();


        }
        else
        {
             incorrecto++;
                incorrectos.text = incorrecto.ToString();


        }

        // cont still holds its value from before this answer, so the first answer shows
        // imagenes[0]; the opening picture comes from the scene.
        if (cont < imagenes.Length)
        {

            imagen.sprite = imagenes[cont];
        }

        Debug.Log(correcto);
        // cont is 6 on the seventh answer, since it is raised only after this check. Later clicks
        // keep scoring but never reach this block again.
        if (cont == 6) {

            canvas[0].gameObject.SetActive(false);
            canvas[1].gameObject.SetActive(true);

            // Seven right answers earns three stars, 3 to 6 two, below 3 one.
            if (correcto == 7)
            {



                for (int i = 0; i < estrellas.Length; i++)
                {

                    estrellas[i].enabled = true;
                }

                AudioClip starOne = starResult[0];
                tipo.PlayOneShot(starOne);
            } else if (correcto >= 3 && correcto < 7) 
            {

                for (int i = 0; i < estrellas.Length - 1; i++)
                {

                    estrellas[i].enabled = true;
                }

                AudioClip starTwo = starResult[1];
                tipo.PlayOneShot(starTwo);
            }
            else if(correcto < 3)
            {

                estrellas[0].enabled = true;

                AudioClip starThree = starResult[2];
                tipo.PlayOneShot(starThree);
            } else if (incorrecto >= 3)
            {

                for (int i = 0; i < estrellas.Length - 1; i++)
                {

                    estrellas[i].enabled = false;
                }

                AudioClip starThree = starResult[2];
                tipo.PlayOneShot(starThree);

            }
            GuardarInforme obj = new GuardarInforme();
            obj.GuardarLista(correcto, incorrecto);

        }
        cont++;
    }

    public void Sonido(AudioClip audio)
    {
        clickSource.PlayOneShot(audio);
    }
}
