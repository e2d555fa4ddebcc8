/*
 * Runs a four-round counting quiz. Each round shows one picture and puts three number labels on
 * buttons, one of which is the leading digit of the picture's sprite name. Start draws the first
 * round. Each answer through VerificaValor scores it, advances terminar and draws the next round
 * via ImaAleatorias, which passes the correct number and an upper bound to NumerosAletorios. After
 * the fourth answer it shows the result canvas, stars and a sound, and appends the scores to the
 * shared report list in GuardarInforme.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActividadContador : MonoBehaviour
{
    public Sprite[] imagenes;
    public Text correcto;
    public Text incorrecto;
    

    private int correctos;
    private int incorrectos;
    /// <summary>
    /// Rounds answered so far. It also picks which of the five drawn indices becomes the shown
    /// picture, so it must stay below 5 whenever ImaAleatorias runs.
    /// </summary>
    private int terminar;
    public Canvas canvas;

    public Image[] estrellas;
    public Image enunciado;
    public Button[] botones;

    public AudioSource tipo;
    public AudioClip[] starResult;

    public void ImaAleatorias()
    {
        // Five distinct picture indices; imagenes needs at least five sprites or this loop never
        // finishes.
        int[] numAlea = new int[5];

        int aux;
        int comprobar;

        for (int i = 0; i < numAlea.Length; i++)
        {
            aux = Random.Range(0, imagenes.Length);
            comprobar = 0;

            for (int j = 0; j < i; j++)
            {
                if (aux == numAlea[j])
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
                numAlea[i] = aux;
            }

        }

        // The picture at position terminar of the fresh draw becomes the statement. Its sprite
        // name must start with a digit, because both int.Parse calls below read the first
        // character.
        enunciado.sprite = imagenes[numAlea[terminar]];

        // Highest sprite index among numAlea[terminar] and entries 1 to 4. The leading digit of
        // that sprite's name becomes the exclusive upper limit for the wrong answers.
        int valorMayor = numAlea[terminar];

        for (int i = 1; i < numAlea.Length; i++)
        {

            if (numAlea[i] > valorMayor)
            {
                valorMayor = numAlea[i];

            }


        }
        int numero = int.Parse(imagenes[valorMayor].name.Substring(0, 1));

        int buscar = int.Parse(imagenes[numAlea[terminar]].name.Substring(0,1));
        NumerosAletorios(numero, buscar);


    }


    public void NumerosAletorios(int valor, int buscar)
    {

        // Slot 0 holds the right answer, so the duplicate check keeps both wrong answers different
        // from it and from each other. The range 0 to valor-1 must hold at least two values other
        // than buscar, or this loop never ends.
        int[] numa = new int[3];
        numa[0] = buscar;

        for (int i = 1; i < numa.Length; i++)
        {
            int aux = Random.Range(0, valor);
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

        // The right answer in numa[0] always lands on the middle button, botones[1].
        botones[0].GetComponentInChildren<Text>().text = numa[1].ToString();
        botones[1].GetComponentInChildren<Text>().text = numa[0].ToString();
        botones[2].GetComponentInChildren<Text>().text = numa[2].ToString();

    }


    public void VerificaValor(Button btn)
    {


        // The check compares text, so a right answer needs the button label to equal the first
        // character of the statement sprite's name exactly.
        string verificar = btn.GetComponentInChildren<Text>().text;
        string enuncia = enunciado.sprite.name.Substring(0, 1);


        if (verificar == enuncia)
        {
            correctos++;
            correcto.text = correctos.ToString();
        }
        else
        {
            // A miss takes a point back as well as counting an error, so correctos can drop below
            // zero.
            correctos--;
            incorrectos++;
            incorrecto.text = incorrectos.ToString();
            correcto.text = correctos.ToString();
        }


        // A new board is drawn before the end check, so the last answer also refreshes the picture
        // behind the result canvas.
        terminar++;
        ImaAleatorias();

        Debug.Log(terminar);
        if (terminar == 4)
        {
            canvas.gameObject.SetActive(true);
            botones[0].enabled = false;
            botones[1].enabled = false;
            botones[2].enabled = false;

            // Example: right, wrong, right, right gives correctos 1, 0, 1, 2, so it shows two
            // stars (all but the last) and plays starResult[1].
            if (correctos >= 3)
            {
                for (int i = 0; i < estrellas.Length; i++)
                {

                    estrellas[i].enabled = true;
                }

                AudioClip starOne = starResult[0];
                tipo.PlayOneShot(starOne);
            }
            else if (correctos >= 2 && correctos < 3)
            {
                for (int i = 0; i < estrellas.Length - 1; i++)
                {

                    estrellas[i].enabled = true;
                }

                AudioClip starTwo = starResult[1];
                tipo.PlayOneShot(starTwo);
            }
            else
            {
                estrellas[0].enabled = true;

                AudioClip starThree = starResult[2];
                tipo.PlayOneShot(starThree);
            }

            GuardarInforme obj = new GuardarInforme();
            obj.GuardarLista(correctos, incorrectos);
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        ImaAleatorias();

    }
    // Update is called once per frame
    void Update()
    {

    }

}
