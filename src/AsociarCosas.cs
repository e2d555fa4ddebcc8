/*
 * Runs a matching game in which each shown picture is answered by two button clicks. Each click is
 * scored by comparing the first four characters of the button's sprite name with those of the
 * picture's. Update swaps in the next picture after every second click and, on the sixth click,
 * starts MostrarResultado. That coroutine waits two seconds, shows the star result and appends the
 * scores to the GuardarInforme list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AsociarCosas : MonoBehaviour
{
    public Image imagen;
    

    private int correcto;
    private int incorrecto;
    public Text aciertos;
    public Text incorrectos;
    /// <summary>
    /// Next index into imagenes. It starts at 1, so the first picture comes from the scene.
    /// </summary>
    private int change = 1;
    /// <summary>
    /// cont counts clicks on the current picture and resets at 2; contar counts all clicks and ends
    /// the game at 6.
    /// </summary>
    private int cont;
    public Sprite[] imagenes;
    public Canvas canvas;
    public Image[] estrellas;
    private int contar;
    public AudioSource clickSource;
    public AudioSource tipo;
    public AudioClip[] starResult;
    private bool _isPlaying = false;

    public void Verificar(Button btn)
    {
        string nombre = btn.image.sprite.name;
        // A disabled Button ignores further clicks, so each choice scores once.
        btn.enabled = false;

        if (nombre.Substring(0, 4).Equals(imagen.sprite.name.Substring(0, 4)))
        {

            correcto++;
            aciertos.text = correcto.ToString();


        }
        else
        {
            incorrecto++;
            incorrectos.text = incorrecto.ToString();


        }

        cont++;
        contar++;
        Debug.Log(contar);
       
    }

    public void Sonido(AudioClip audio)
    {
        clickSource.PlayOneShot(audio);
    }

    IEnumerator MostrarResultado()
    {
        Debug.Log("Comenzó la rutina en la marca de tiempo:" + Time.time);

        yield return new WaitForSeconds(2);

        Debug.Log(" Corutina terminada en la marca de tiempo:" + Time.time);
        canvas.gameObject.SetActive(true);


        // Six right clicks earn every star, 3 to 5 all but the last, and fewer than 3 only the
        // first. _isPlaying lets the result sound play once.
        if (correcto == 6)
        {

            for (int i = 0; i < estrellas.Length; i++)
            {

                estrellas[i].enabled = true;
            }

            if (!_isPlaying)
            {
                _isPlaying = true;
                AudioClip starOne = starResult[0];
                tipo.PlayOneShot(starOne);
            }
        }
        else if (correcto >= 3 && correcto < 6)
        {

            for (int i = 0; i < estrellas.Length - 1; i++)
            {

                estrellas[i].enabled = true;
            }

            if (!_isPlaying)
            {
                _isPlaying = true;
                AudioClip starTwo = starResult[1];
                tipo.PlayOneShot(starTwo);
            }
        }
        else if (correcto < 3)
        {

            estrellas[0].enabled = true;

            if (!_isPlaying)
            {
                _isPlaying = true;
                AudioClip starThree = starResult[2];
                tipo.PlayOneShot(starThree);
            }

        }
        else if (incorrecto >= 3)
        {
            for (int i = 0; i < estrellas.Length - 1; i++)
            {

                estrellas[i].enabled = false;
            }

            if (!_isPlaying)
            {
                _isPlaying = true;
                AudioClip starThree = starResult[2];
                tipo.PlayOneShot(starThree);
            }

        }

        GuardarInforme obj = new GuardarInforme();
        obj.GuardarLista(correcto, incorrecto);
    }
    // Update is called once per frame
    void Update()
    {

        
            // Trace: clicks 2 and 4 bring in imagenes[1] and imagenes[2]. The sixth click makes
            // contar 6, so no swap happens and imagenes needs only three entries.
            if (cont == 2 && contar < 6)
            {

                imagen.sprite = imagenes[change];
                change++;
                cont = 0;

            }

        
        if (contar == 6)
        {

            // Pushing contar to 7 keeps the coroutine from starting again on later frames.
            contar++;
            StartCoroutine(MostrarResultado());


        }


    }
}
