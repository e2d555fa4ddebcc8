/*
 * Runs a five-step greater-or-smaller game on two comparison buttons. Start disables both buttons,
 * shuffles numAlea, shows the first pair and starts MostrarPrimerEnunciado, which after four
 * seconds plays the spoken prompt and enables them. ValidarSeleccion scores a press, disables the
 * buttons and starts Avanzar. A second later, Avanzar either shows the next pair and prompt or,
 * after the fifth step, opens the final canvas. There it lights stars by correctos and passes both
 * counts to GuardarInforme.GuardarLista.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MayorMenor : MonoBehaviour
{
    public Sprite[] robot;
    public Sprite[] mariposa;
    public Sprite[] caracol;
    public Button[] comparadores;
    public static int[] numAlea;
    public AudioClip[] Enunciado;
    public AudioSource AudioSource;
    string enunPalabra;

    int correctos, incorrectos;
    public Text positivo, negativo;
    /// <summary>
    /// avance is the step, 1 to 5. inicial and secundario index numAlea for the left and right
    /// sprite and always stay one apart.
    /// </summary>
    int avance = 1, inicial, secundario = 1;
    public Canvas final;
    public Image[] estrellas;
    public AudioSource tipo;
    public AudioClip[] starResult;

    void GenerarPosicionImagen()
    {
        numAlea = new int[6];
        int guardarNumero;
        int numero;

        for (int i = 0; i < numAlea.Length - 1; i++)
        {
            numero = Random.Range(0, 6);
            guardarNumero = 0;

            // This scans slots 0 to 4 including unfilled ones, which hold 0, so a drawn 0 is
            // always rejected. Slots 0 to 4 end up a shuffle of 1 to 5, and slot 5 is then set to
            // 0, so each sprite array needs six entries.
            for (int j = 0; j < numAlea.Length - 1; j++)
            {
                if (numero == numAlea[j])
                {
                    guardarNumero = 1;
                    break;
                }
            }
            if (guardarNumero == 1)
            {
                i--;

            }
            else
            {
                numAlea[i] = numero;
            }
        }
        numAlea[5] = 0;

    }

    void SeleccionarEnunciado()
    {
        // Odd steps ask for the greater one and even steps for the smaller: steps 1, 3 and 5 set
        // mayor, steps 2 and 4 set menor.
        if (avance % 2 == 0)
        {
            AudioSource.PlayOneShot(Enunciado[0]);
            enunPalabra = "menor";
        }
        else
        {
            AudioSource.PlayOneShot(Enunciado[1]);
            enunPalabra = "mayor";
        }

    }
    void AsignarComparacion()
    {
        // Steps 1 and 2 use robot, 3 and 4 mariposa, and 5 caracol. The last step pairs numAlea[4]
        // with numAlea[5], which is 0.
        if (avance <= 2)
        {
            comparadores[0].GetComponent<Image>().sprite = robot[numAlea[inicial]];
            comparadores[1].GetComponent<Image>().sprite = robot[numAlea[secundario]];
        }
        else if (avance > 2 && avance <= 4)
        {
            comparadores[0].GetComponent<Image>().sprite = mariposa[numAlea[inicial]];
            comparadores[1].GetComponent<Image>().sprite = mariposa[numAlea[secundario]];

        }
        else if (avance > 4)
        {
            comparadores[0].GetComponent<Image>().sprite = caracol[numAlea[inicial]];
            comparadores[1].GetComponent<Image>().sprite = caracol[numAlea[secundario]];

        }

        Debug.Log(inicial);
        Debug.Log(secundario);
    }
    public void ValidarSeleccion(Button btn)
    {
        // The first character of each sprite name is read as its value, so names must start with a
        // digit or int.Parse throws. Only one digit is read, so values run 0 to 9.
        string comUno = comparadores[0].GetComponent<Image>().sprite.name.Substring(0, 1);
        string comDos = comparadores[1].GetComponent<Image>().sprite.name.Substring(0, 1);
        string traerBoton = btn.name;
        // The pressed button's GameObject name tells which side was chosen. Any other name scores
        // nothing but still moves to the next step.
        if (traerBoton.Equals("primero"))
        {
            if (enunPalabra.Equals("menor"))
            {
                // The comparison is strict. With comUno 3 and comDos 5 under menor, pressing
                // primero scores correct. Equal values count as incorrect on either side.
                if (int.Parse(comUno) < int.Parse(comDos))
                {
                    correctos++;
                    positivo.text = correctos.ToString();
                }
                else
                {
                    incorrectos++;
                    negativo.text = incorrectos.ToString();
                }

            }
            else if (enunPalabra.Equals("mayor"))
            {
                if (int.Parse(comUno) > int.Parse(comDos))
                {
                    correctos++;
                    positivo.text = correctos.ToString();
                }
                else
                {
                    incorrectos++;
                    negativo.text = incorrectos.ToString();
                }
            }
        }
        else if (traerBoton.Equals("segundo"))
        {
            if (enunPalabra.Equals("menor"))
            {
                if (int.Parse(comDos) < int.Parse(comUno))
                {
                    correctos++;
                    positivo.text = correctos.ToString();
                }
                else
                {
                    incorrectos++;
                    negativo.text = incorrectos.ToString();
                }

            }
            else if (enunPalabra.Equals("mayor"))
            {
                if (int.Parse(comDos) > int.Parse(comUno))
                {
                    correctos++;
                    positivo.text = correctos.ToString();
                }
                else
                {
                    incorrectos++;
                    negativo.text = incorrectos.ToString();
                }
            }
        }

        // The buttons wait with the next comparison, so one answer is scored per step.
        comparadores[0].enabled = false;
        comparadores[1].enabled = false;
        StartCoroutine(Avanzar());
    }
    IEnumerator Avanzar()
    {
        yield return new WaitForSeconds(1);

        // The check runs before avance++, so the game ends after the fifth answer. With at most
        // five answers, correctos >= 5 means every answer was right, and 3 or 4 gets all but the
        // last star.
        if (avance == 5)
        {
            final.gameObject.SetActive(true);
            if(correctos >= 5)
            {
                for (int i = 0; i < estrellas.Length; i++)
                {

                    estrellas[i].enabled = true;
                }
                AudioClip clip = starResult[0];
                tipo.PlayOneShot(clip);
            }
            else if(correctos >= 3 && correctos < 5)
            {
                for (int i = 0; i < estrellas.Length - 1; i++)
                {

                    estrellas[i].enabled = true;
                }
                AudioClip clip = starResult[1];
                tipo.PlayOneShot(clip);
            }
            else if(correctos < 3)
            {
                estrellas[0].enabled = true;
                AudioClip clip = starResult[2];
                tipo.PlayOneShot(clip);
            }

              GuardarInforme informacion = new GuardarInforme();

            informacion.GuardarLista(correctos, incorrectos);
        }
        else
        {
            avance++;
            inicial++;
            secundario++;
            AsignarComparacion();
            SeleccionarEnunciado();
            comparadores[0].enabled = true;
            comparadores[1].enabled = true;
        }
    }
    IEnumerator MostrarPrimerEnunciado()
    {
        Debug.Log("Comenzó la rutina en la marca de tiempo:" + Time.time);
        // Start has already disabled both buttons, so no press reaches ValidarSeleccion before
        // enunPalabra is set here.
        yield return new WaitForSeconds(4);
        SeleccionarEnunciado();
        comparadores[0].enabled = true;
        comparadores[1].enabled = true;

    }
    void Start()
    {        

        comparadores[0].enabled = false;
        comparadores[1].enabled = false;
        GenerarPosicionImagen();
        AsignarComparacion();
        StartCoroutine(MostrarPrimerEnunciado());



    }
}
