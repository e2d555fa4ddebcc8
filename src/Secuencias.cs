/*
 * Runs a six-answer sequence game with two slots. SecuenciasAleatorias fills the secuencias images
 * with two different random sprites. Resultados lets the player cycle a button through
 * resultadosI. Verificar compares that button's sprite with its slot, redraws the slot and counts
 * the answer. After six answers it swaps canvases, lights stars by positivo and passes the counts
 * to GuardarInforme.GuardarLista.
 */
using UnityEngine;
using UnityEngine.UI;

public class Secuencias : MonoBehaviour
{
    public Image[] secuencias;
    public Sprite[] imagenes;
    int valor;
    int v;
    public Button[] imaBotones;
    public Sprite[] resultadosI;
    public Text correcto, incorrect;
    int positivo;
    int negativo;
    int val;
    int terminar;
    public Canvas[] canvas;
    public Image[] estrellas;
    public void SecuenciasAleatorias()
    {
        // Draws two distinct indices, so secuencias may hold at most two images and imagenes needs
        // at least two sprites.
        int[] valores = new int[2];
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
        for (int z = 0; z < secuencias.Length; z++)
        {

            valor = Random.Range(0, imagenes.Length);
            secuencias[z].sprite = imagenes[valores[z]];
        }
    }



    public void Resultados(Button boton)
    {



        // v wraps at imagenes.Length, so resultadosI needs at least that many entries. With three
        // images, a button shows resultadosI[0], [1], [2], then [0] again.
        if (v == imagenes.Length)
        {
            v = 0;

        }



        Sprite valor = resultadosI[v];
        boton.image.sprite = valor;

        v++;
    }
    public void Verificar(Button btn)
    {
        // The GameObject name picks the slot, and the slot is judged by sprite name. A wrong
        // answer also takes one from positivo.
        if (btn.name.Equals("primero"))
        {
            if (btn.image.sprite.name.Equals(secuencias[0].sprite.name))
            {
                positivo++;
                correcto.text = "" + positivo;
            }
            else
            {
                negativo++;
                positivo--;
                incorrect.text = "" + negativo;
            }
            // The new sprite is drawn without the distinctness check, so a slot may repeat its old
            // sprite or match the other slot.
            val = Random.Range(0, imagenes.Length);
            secuencias[0].sprite = imagenes[val];
        }
        else if (btn.name.Equals("segundo"))
        {
            if (btn.image.sprite.name.Equals(secuencias[1].sprite.name))
            {
                positivo++;
                correcto.text = "" + positivo;
            }
            else
            {
                negativo++;
                positivo--;
                incorrect.text = "" + negativo;

            }
            val = Random.Range(0, imagenes.Length);
            secuencias[1].sprite = imagenes[val];



        }
        terminar++;
        if (terminar == 6)
        {
            canvas[0].gameObject.SetActive(false);
            canvas[1].gameObject.SetActive(true);
            Debug.Log(positivo);
            // positivo == 6 needs six right answers. A positivo of 3 or more with fewer than six
            // wrong gives all but the last star, and below 3 gives only the first. No clip plays
            // here.
            if (positivo == 6)
            {
                for (int i = 0; i < estrellas.Length; i++)
                {
                    estrellas[i].enabled = true;
                }
            }
            else if (positivo >= 3 && negativo < 6)
            {
                for (int i = 0; i < estrellas.Length - 1; i++)
                {
                    estrellas[i].enabled = true;
                }
            }
            else if (positivo < 3)
            {
                estrellas[0].enabled = true;
            }
            else if (negativo == 5)
            {
                for (int i = 0; i < estrellas.Length; i++)
                {
                    estrellas[i].enabled = false;
                }
            }

            GuardarInforme informacion = new GuardarInforme();

            informacion.GuardarLista(positivo, negativo);
        }
    }

    void Start()
    {
        SecuenciasAleatorias();
    }


    void Update()
    {

    }
}
