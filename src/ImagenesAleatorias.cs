/*
 * Runs a colour-picking game. Start picks a target colour, shows it on btn and deals random
 * sprites onto the buttons. Verificar scores each click by the start of the sprite name and
 * disables that button. Each ImaAleatorias call is one round. The sixth call swaps canvases, rates
 * correctos against numCorrectos, lights stars, plays a clip and passes the counts to
 * GuardarInforme.GuardarLista.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImagenesAleatorias : MonoBehaviour
{
    public Button[] botones;
    public Sprite[] imagenes;
    string guardar;
    int correctos;
    int incorrectos;
    public Text positivo, negativo;
    int valorColor;
    string comparar;
    string[] coloresPrimarios;
    public Sprite[] colores;
    public Button btn;
    int numCorrectos;
    int numveces;
    public Canvas[] canvas;
    public Image[] estrellas;
    public AudioClip Positive;
    public AudioClip Negative;
    public AudioSource clickSource;
    public Sprite[] ima;
    public AudioSource tipo;
    public AudioClip[] starResult;

    public void ImaAleatorias()
    {

        // Redraws on a repeat (x-- retries the slot) until all four indices differ. So imagenes
        // needs four or more sprites and botones at most four.
        int[] valores = new int[4];
        int numero;
        int guardarnumero;

        for (int x = 0; x < valores.Length; x++)
        {

            numero = Random.Range(0, imagenes.Length);
            guardarnumero = 0;

            for (int y = 0; y < x; y++)
            {

                if (numero == valores[y])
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
                valores[x] = numero;
            }
        }

        numveces++;

        if (numveces < 6)
        {
            for (int z = 0; z < botones.Length; z++)
            {
                Sprite valor = imagenes[valores[z]];
                botones[z].image.sprite = valor;
                botones[z].enabled = true;



                // numCorrectos adds up, over rounds 1 to 5, the dealt sprites whose first three
                // letters match the target colour sprite.
                if (valor.name.Substring(0, 3).Equals(colores[valorColor].name.Substring(0, 3)))
                {
                    numCorrectos++;
                }

            }
        }


        Debug.Log("correcto " + numCorrectos);

        if (numveces == 6)
        {

            canvas[0].gameObject.SetActive(false);
            canvas[1].gameObject.SetActive(true);
            // With numCorrectos 7, Ceil(3.5) is 4: correctos 7 gives all stars, 5 or 6 all but the
            // last, and 4 or less one. The last branch is reached only when correctos exceeds
            // numCorrectos.
            if (correctos == numCorrectos)
            {
                for (int i = 0; i < estrellas.Length; i++)
                {

                    estrellas[i].enabled = true;
                }

                AudioClip clip = starResult[0];
                tipo.PlayOneShot(clip);

            }
            else if (correctos > Mathf.Ceil(numCorrectos / 2f) && correctos < numCorrectos)
            {

                for (int i = 0; i < estrellas.Length - 1; i++)
                {

                    estrellas[i].enabled = true;
                }
                AudioClip clip = starResult[1];
                tipo.PlayOneShot(clip);


            }
            else if (correctos <= Mathf.Ceil(numCorrectos / 2f))
            {

                estrellas[0].enabled = true;
                AudioClip clip = starResult[2];
                tipo.PlayOneShot(clip);

            }
            else if (incorrectos >= (numCorrectos - 1))
            {

                for (int i = 0; i < estrellas.Length; i++)
                {
                    estrellas[i].enabled = false;
                }
                AudioClip clip = starResult[2];
                tipo.PlayOneShot(clip);
            }
            GuardarInforme informacion = new GuardarInforme();

            informacion.GuardarLista(correctos, incorrectos);
        }

    }



    public void Verificar(Button boton)
    {
        guardar = boton.image.sprite.name;
        // Eight characters fit amarillo and four fit azul and rojo. A name of six or seven
        // characters keeps comparar from the previous click.
        if (guardar.Length > 7)
        {
            comparar = guardar.Substring(0, 8);

        }
        else if (guardar.Length < 6)
        {
            comparar = guardar.Substring(0, 4);
        }

        Debug.Log(comparar);

        if (comparar.Equals(coloresPrimarios[valorColor]))
        {
            clickSource.PlayOneShot(Positive);
            correctos++;
            positivo.text = correctos.ToString();
        }
        else
        {
            clickSource.PlayOneShot(Negative);
            incorrectos++;
            // A wrong click also lowers correctos, so the rating counts right clicks net of wrong
            // ones.
            correctos--;
            negativo.text = incorrectos.ToString();
        }


        boton.enabled = false;
    }

    public void traernombre(Button btn)
    {
        if (btn.image.sprite.name.Equals(ima[0]))
        {

        }
    }
    /// <summary>
    /// valorColor indexes both coloresPrimarios and colores, so the colores sprites must follow the
    /// order of the three words.
    /// </summary>
    void Aleatorio()
    {
        coloresPrimarios = new string[]{
			"amarillo", "azul", "rojo"
		};
        valorColor = Random.Range(0, coloresPrimarios.Length);
        btn.image.sprite = colores[valorColor];
    }
    void Start()
    {
        // Must come first, because ImaAleatorias reads valorColor to count matches.
        Aleatorio();

        ImaAleatorias();

    }


    void Update()
    {
    }


}
