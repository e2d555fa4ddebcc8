/*
 * Runs a shape-finding game over five boards. Each board names a random shape, shows its figure on
 * enunciado, and fills the buttons with six distinct random pictures, counting how many show that
 * shape. Verificar scores clicks while targets remain, Update deals a new board when that count
 * reaches zero, and mezclar redeals the current board. After the fifth board, Update shows stars
 * by comparing correct clicks with auxiliar, the total of targets, and appends the scores to the
 * GuardarInforme list.
 */
using UnityEngine;
using UnityEngine.UI;

public class FigurasGeometricas : MonoBehaviour
{
    public Button[] botones;
    public Sprite[] imagenes;
    private int correctos;
    private int incorrectos;
    public Text positivo;
    public Text negativo;
    public Text figura;
    public Canvas canvas;
    public Image[] estrellas;
    /// <summary>
    /// Targets still unanswered on the current board; Update treats zero as the board being
    /// finished.
    /// </summary>
    private int respuesta = 0;
    /// <summary>
    /// Total of target tiles over every board kept, used as the full score.
    /// </summary>
    private int auxiliar = 0;
    int[] numAlea;
    /// <summary>
    /// Boards finished so far; 5 ends the game and 6 marks the result as given.
    /// </summary>
    private int contador = 0;
    public Button enunciado;
    public Sprite[] figurasg;
    string[] figuras = { "CUADRADO", "TRIANGULO", "CIRCULO" };
    public AudioClip[] posiciones;
    private static string palabra = "";

    public AudioSource tipo;
    public AudioClip[] starResult;
    private bool _isPlaying = false;

    public void ControlSonidos()
    {
        Debug.Log(enunciado.image.sprite.name.Substring(0, 4));
        // Names are compared on their first five lower-case letters, so "cuadr", "trian" and
        // "circu" select posiciones 0 to 2. A sprite name shorter than five characters throws.
        if (enunciado.image.sprite.name.ToLower().Substring(0, 5).Equals(figuras[0].ToLower().Substring(0, 5)))
        {

            tipo.PlayOneShot(posiciones[0]);

        }

        if (enunciado.image.sprite.name.ToLower().Substring(0, 5).Equals(figuras[1].ToLower().Substring(0, 5)))
        {

            tipo.PlayOneShot(posiciones[1]);

        }

        if (enunciado.image.sprite.name.ToLower().Substring(0, 5).Equals(figuras[2].ToLower().Substring(0, 5)))
        {

            tipo.PlayOneShot(posiciones[2]);

        }
    }


    private void ImagenesAleatorias()
    {

        // imagenes needs at least six sprites.
        numAlea = new int[6];
        for (int i = 0; i < numAlea.Length; i++)
        {
            int aux = Random.Range(0, imagenes.Length);
            int comprobar = 0;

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



        palabra = figuras[Random.Range(0, figuras.Length)];

        figura.text = palabra;

        if (palabra.ToLower().Equals("cuadrado"))
        {
            enunciado.image.sprite = figurasg[0];
        }
        else if (palabra.ToLower().Equals("triangulo"))
        {
            enunciado.image.sprite = figurasg[1];
        }
        else
        {
            enunciado.image.sprite = figurasg[2];
        }

        // Buttons are re-enabled here because Verificar turns each clicked one off; botones may
        // hold at most six.
        for (int i = 0; i < botones.Length; i++)
        {

            botones[i].interactable = true;
            Sprite aux = imagenes[numAlea[i]];
            botones[i].image.sprite = aux;


            if (imagenes[numAlea[i]].name.Substring(0, 5).ToUpper().Equals(palabra.Substring(0, 5)))
            {


                // respuesta is zero whenever Start, mezclar or Update call this, so it ends as
                // this board's target count.
                respuesta++;

            }

        }

        auxiliar = auxiliar + respuesta;

        Debug.Log("valor del auxiliar=" + auxiliar);
    }

    public void Verificar(Button btn)
    {

        btn.interactable = false;

        // Once no target is left, clicks only disable the button and change no score.
        if (respuesta > 0)
        {


            if (btn.GetComponent<Image>().sprite.name.ToUpper().Substring(0, 5).Equals(palabra.Substring(0, 5)))
            {

                correctos++;
                respuesta--;
                positivo.text = correctos.ToString();
                negativo.text = incorrectos.ToString();

            }
            else
            {

                incorrectos++;
                correctos--;
                // Every scored click, right or wrong, uses up one target, so a board with three
                // targets ends after three clicks.
                respuesta--;
                positivo.text = correctos.ToString();
                negativo.text = incorrectos.ToString();

            }
        }


        Debug.Log("valor del correctos=" + correctos);

    }

    public void mezclar(Button btn)
    {
        // mezclar does not change contador, so reshuffling does not use up a board; the targets
        // still on the old board come off the full score.
        if (contador < 5)
        {

            auxiliar = auxiliar - respuesta;
            respuesta = 0;
            ImagenesAleatorias();
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        ImagenesAleatorias();
    }

    // Update is called once per frame
    void Update()
    {

        // The result is given once: contador then passes 5.
        if (contador == 5)
        {


            canvas.gameObject.SetActive(true);
            
                
                
                // Example with auxiliar 9: Mathf.Ceil(4.5) is 5, so 9 gives three stars, 6 to 8
                // give two, and 5 or less gives one.
                if (correctos == auxiliar)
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
                else if(correctos > Mathf.Ceil(auxiliar / 2f) && correctos < auxiliar)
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
                else if(correctos <= Mathf.Ceil(auxiliar / 2f))
                {
                    estrellas[0].enabled = true;

                    if (!_isPlaying)
                    {
                        _isPlaying = true;
                        AudioClip starThree = starResult[2];
                        tipo.PlayOneShot(starThree);
                    }

                    
                }
            GuardarInforme obj = new GuardarInforme();
            obj.GuardarLista(correctos, incorrectos);
            contador++;
        }
        



        // Zero targets left means the board is done and a new one is drawn, until the fifth is
        // done; a board with no target tiles is skipped the same way.
        if (respuesta == 0 && contador < 5)
        {
            // This check runs after the result block, so when it raises contador to 5 the result
            // appears on the next frame.
            contador++;
            if (contador < 5)
            {
                ImagenesAleatorias();
            }
        }


    }



}
