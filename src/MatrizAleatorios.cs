/*
 * Runs a position-word game over five answers. Aleatorios deals distinct random sprites onto
 * botones, and Resultado() copies one of them onto boton as the target. ControlSonidos plays a
 * position clip chosen from the start of btn's sprite name. Resultado(Button) scores a click
 * against btn's sprite, redeals and picks a new target. On the fifth answer it swaps canvases,
 * lights stars, plays a clip and passes the counts to GuardarInforme.GuardarLista.
 */
using UnityEngine;
using UnityEngine.UI;
public class MatrizAleatorios : MonoBehaviour
{
    public Button[] botones;
    public Sprite[] imagenes;
    public Button boton;
    int v;
    public AudioClip[] posiciones;
    public AudioSource tipo;
    public Button btn;
    int positivo;
    int negativo;
    public Text correcto, incorrecto;
    int terminar;
    public Canvas[] canvas;
    public Image[] estrellas;
    int[] numAlea;
    public AudioClip Positive;
    public AudioClip Negative;
    public AudioSource clickSource;
    private bool _isPlaying;
    public AudioClip[] starResult;
    public void Aleatorios()
    {
        // Redraws on a repeat so all five indices differ. Only the first botones.Length of them
        // reach the buttons.
        numAlea = new int[5];
        int numero;
        int guardarnumero;
        // Needs imagenes to hold at least five sprites and botones no more than five.
        for (int x = 0; x < numAlea.Length; x++)
        {
            numero = Random.Range(0, imagenes.Length);
            guardarnumero = 0;
            for (int y = 0; y < x; y++)
            {
                if (numero == numAlea[y])
                {
                    guardarnumero = 1;
                    break;
                }
            }
            if (guardarnumero == 1)
            {
                x--;
            }
            else
            {
                numAlea[x] = numero;
            }
        }

        for (int z = 0; z < botones.Length; z++)
        {
            Sprite valor = imagenes[numAlea[z]];
            botones[z].image.sprite = valor;
        }

    }

    void Start()
    {
        Aleatorios();
        Resultado();
    }

    public void Resultado()
    {
        // Picks the target from what Aleatorios just dealt, so it must run after it. v stays below
        // botones.Length, so the target is one of the sprites on screen.
        v = Random.Range(0, botones.Length);
        Sprite valor = botones[v].image.sprite;
        boton.image.sprite = valor;
    }
    public void ControlSonidos()
    {

        // Matches the first five letters of btn's sprite name, so posiciones needs six clips in
        // this order. A name shorter than five characters makes Substring throw.
        if (btn.image.sprite.name.Substring(0, 5).Equals("atras"))
        {
            tipo.PlayOneShot(posiciones[0]);
        }
        else if (btn.image.sprite.name.Substring(0, 5).Equals("debaj"))
        {

            tipo.PlayOneShot(posiciones[1]);

        }
        else if (btn.image.sprite.name.Substring(0, 5).Equals("delan"))
        {

            tipo.PlayOneShot(posiciones[2]);
        }
        else if (btn.image.sprite.name.Substring(0, 5).Equals("encim"))
        {
            tipo.PlayOneShot(posiciones[3]);

        }
        else if (btn.image.sprite.name.Substring(0, 5).Equals("arrib"))
        {
            tipo.PlayOneShot(posiciones[4]);
        }
        else if (btn.image.sprite.name.Substring(0, 5).Equals("abajo"))
        {
            tipo.PlayOneShot(posiciones[5]);
        }
    }

    public void Resultado(Button button)
    {
        // Overloads the parameterless Resultado: this one scores, the other picks a target. The
        // check compares sprite names, not Sprite references, with btn.
        if (button.image.sprite.name.Equals(btn.image.sprite.name))
        {
            clickSource.PlayOneShot(Positive);
            positivo++;
            correcto.text = "" + positivo;
        }
        else
        {
            clickSource.PlayOneShot(Negative);
            negativo++;
            incorrecto.text = "" + negativo;
        }
        // The board is redealt and a new target picked even on the fifth answer, before the
        // results show.
        terminar++;
        Aleatorios();
        Resultado();
        if (terminar == 5)
        {
            canvas[0].gameObject.SetActive(false);
            canvas[1].gameObject.SetActive(true);
            // After five answers positivo is 0 to 5. A score of 5 lights every star with
            // starResult[0], 3 or 4 lights all but the last with starResult[1], and 0 to 2 lights
            // only the first with starResult[2].
            if (positivo == 5)
            {
                for (int i = 0; i < estrellas.Length; i++)
                {
                    estrellas[i].enabled = true;
                }
                AudioClip clip = starResult[0];
                tipo.PlayOneShot(clip);
            }
            else if (positivo >= 3 && positivo < 5)
            {
                for (int i = 0; i < estrellas.Length - 1; i++)
                {
                    estrellas[i].enabled = true;
                }
                AudioClip clip = starResult[1];
                tipo.PlayOneShot(clip);
            }
            else if (positivo < 3)
            {
                estrellas[0].enabled = true;
                AudioClip clip = starResult[2];
                tipo.PlayOneShot(clip);
            }
            else if (negativo > 3)
            {
                for (int i = 0; i < estrellas.Length - 1; i++)
                {
                    estrellas[i].enabled = false;
                }
                AudioClip clip = starResult[2];
                tipo.PlayOneShot(clip);
            }

            GuardarInforme informacion = new GuardarInforme();

            informacion.GuardarLista(positivo, negativo);

        }




    }
    // Update is called once per frame
    void Update()
    {

    }
}
