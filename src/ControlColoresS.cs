/*
 * Runs a colour-sorting game. Aleatorio picks one of three target colours and shows it on btn, and
 * each ImaAleatorias call fills the buttons with six distinct random pictures while counting how
 * many match the target. Verificar scores each clicked picture by name and disables its button.
 * The first five calls of ImaAleatorias deal boards. The sixth hides the game canvas, shows the
 * result canvas with stars based on correct clicks against the total of matching pictures dealt,
 * and appends the scores to the GuardarInforme list.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ControlColoresS : MonoBehaviour
{
    public Button[] botones;
    public Sprite[] imagenes;
    string guardar;

    private int correctos;
    private int incorrectos;
    public Text positivo;
    public Text negativo;
    /// <summary>
    /// Index of the target colour, shared by coloresPrimarios and colores, so both must list the
    /// colours in the same order.
    /// </summary>
    int valorColor;
    string[] coloresPrimarios;
    public Sprite[] colores;
    public Button btn;
    /// <summary>
    /// Running total of target-colour pictures over every dealt board; it serves as the full score
    /// for the star rating.
    /// </summary>
    private int numCorrectos;

    private int numveces = 0;


    public Canvas[] canvas;
    public Image[] estrellas;
    public AudioClip Positive;
    public AudioClip Negative;
    public AudioSource clickSource;


    public AudioSource tipo;
    public AudioClip[] starResult;




    public void ImaAleatorias()
    {

        // imagenes needs at least six sprites.
        int[] numa = new int[6];
        for (int i = 0; i < numa.Length; i++)
        {
            int aux = Random.Range(0, imagenes.Length);
            int comprobar = 0;

            for (int j = 0; j < i; j++)
            {
                if (aux == numa[j])
                {
                    comprobar = 1;
                    break;
                }

            }

            if (comprobar == 1)
            {
                i--;
            }
            else
            {
                numa[i] = aux;
            }
        }



        numveces++;

        Debug.Log(numveces);

        if (numveces < 6)
        {

            // botones can hold at most six buttons, one per drawn index.
            for (int i = 0; i < botones.Length; i++) {

                Sprite aux = imagenes[numa[i]];
                botones[i].image.sprite = aux;

                botones[i].enabled = true;

                // A picture counts as a match when the first three characters of its name equal
                // those of the target sprite's name.
                if (aux.name.Substring(0, 3).Equals(colores[valorColor].name.Substring(0, 3)))
                {
                    numCorrectos++;
                }
            }
        }
        if (numveces == 6) {

            Debug.Log(numCorrectos);
            Debug.Log(correctos);
            canvas[0].gameObject.SetActive(false);
            canvas[1].gameObject.SetActive(true);

            // Example with numCorrectos 7: Mathf.Ceil(3.5) is 4, so 7 gives three stars, 5 or 6
            // give two stars, and 4 or less gives one star.
            if (correctos == numCorrectos)
            {
                for (int i = 0; i < estrellas.Length; i++)
                {

                    estrellas[i].enabled = true;
                }

                AudioClip starOne = starResult[0];
                tipo.PlayOneShot(starOne);
            } else if (correctos > Mathf.Ceil(numCorrectos / 2f) && correctos < numCorrectos)
            {
                for (int i = 0; i < estrellas.Length - 1; i++)
                {

                    estrellas[i].enabled = true;
                }

                AudioClip starTwo = starResult[1];
                tipo.PlayOneShot(starTwo);
            }
            else if (correctos <= Mathf.Ceil(numCorrectos / 2f))
            {
                estrellas[0].enabled = true;

                AudioClip starThree = starResult[2];
                tipo.PlayOneShot(starThree);
            } else if (incorrectos >= numCorrectos)
            {
                for (int i = 0; i < estrellas.Length; i++)
                {

                    estrellas[i].enabled = false;
                }

                AudioClip starThree = starResult[2];
                tipo.PlayOneShot(starThree);
            }

            GuardarInforme obj = new GuardarInforme();
            obj.GuardarLista(correctos, incorrectos);
        }
    }

    public void Verificar(Button boton)
    {

        guardar = boton.image.sprite.name;



        // The clicked sprite's name is scored on its first four characters against the target
        // colour's word.
        if (guardar.Substring(0, 4).Equals(coloresPrimarios[valorColor].Substring(0, 4)))
        {

            clickSource.PlayOneShot(Positive);
            correctos++;
            positivo.text = correctos.ToString();
        }
        else
        {
            clickSource.PlayOneShot(Negative);
            incorrectos++;
            // A wrong click also removes a point, so the score moves further from numCorrectos.
            correctos--;
            negativo.text = incorrectos.ToString();
        }

        boton.enabled = false;



    }

    private void Aleatorio()
    {
        // Start calls this before ImaAleatorias, because the match count there reads valorColor.
        coloresPrimarios = new string[] { "morado", "tomate", "verde" };
        valorColor = Random.Range(0, coloresPrimarios.Length);
        btn.image.sprite = colores[valorColor];


    }


    // Start is called before the first frame update
    void Start()
    {
        Aleatorio();
        ImaAleatorias();


    }


    // Update is called once per frame
    void Update()
    {

    }


}
