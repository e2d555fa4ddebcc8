/*
 * Moves a drag-and-match game through five sections of two pieces each, then scores it. Each
 * frame, Update checks the static locked flags of objeto0 through objeto9 in pairs. When a pair is
 * locked, it hides that section, shows the next one, and folds the pair's static correctos and
 * incorrectos into resultado and resultadoer. Once the last pair locks, MostrarResultado waits two
 * seconds and opens the final canvas. It then shows one, all but one, or all of estrellas with a
 * matching clip from starResult, and hands both totals to GuardarInforme.GuardarLista.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ControlObjetos : MonoBehaviour
{
    public GameObject[] secciones;
    public Canvas final;
    /// <summary>
    /// Static, so every ControlObjetos shares these totals. The first pair's check assigns them and
    /// each later section adds onto them.
    /// </summary>
    static int resultado;
    static int resultadoer;
    public Image[] estrellas;
    public AudioSource tipo;
    public AudioClip[] starResult;
    private bool _isPlaying;
    private bool terminado;

    /// <summary>
    /// Leaves secciones[0] as it was and hides the rest. Update reaches secciones[4], so at least
    /// five sections are needed.
    /// </summary>
    void Start()
    {

        for (int i = 1; i < secciones.Length; i++)
        {
            secciones[i].SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Assigning here, rather than adding, replaces whatever resultado and resultadoer held
        // before.
        if (objeto0.locked && Objeto1.locked)
        {

            secciones[0].SetActive(false);
            secciones[1].SetActive(true);
            resultado = objeto0.correctos + Objeto1.correctos;
            resultadoer = objeto0.incorrectos + Objeto1.incorrectos;
        }

        if (objeto2.locked && objeto3.locked)
        {
            secciones[1].SetActive(false);
            secciones[2].SetActive(true);
            resultado = resultado + objeto2.correctos + objeto3.correctos;
            resultadoer = resultadoer + objeto2.incorrectos + objeto3.incorrectos;
        }

        if (objeto4.locked && objeto5.locked)
        {
            secciones[2].SetActive(false);
            secciones[3].SetActive(true);
            resultado = resultado + objeto4.correctos + objeto5.correctos;
            resultadoer = resultadoer + objeto4.incorrectos + objeto5.incorrectos;

        }

        if (objeto6.locked && objeto7.locked)
        {
            secciones[3].SetActive(false);
            secciones[4].SetActive(true);
            resultado = resultado + objeto6.correctos + objeto7.correctos;
            resultadoer = resultadoer + objeto6.incorrectos + objeto7.incorrectos;
        }

        if (objeto8.locked && objeto9.locked)
        {

            resultado = resultado + objeto8.correctos + objeto9.correctos;
            resultadoer = resultadoer + objeto8.incorrectos + objeto9.incorrectos;

            // The result is given once, however long the last section stays locked.
            if (!terminado)
            {
                terminado = true;
                StartCoroutine(MostrarResultado());
            }



        }
    }
    IEnumerator MostrarResultado()
    {
        yield return new WaitForSeconds(2);
        final.gameObject.SetActive(true);
        // There are three bands on resultado. Above 8 shows every star with starResult[0]. From 4
        // to 8 shows all but the last star with starResult[1], so with three stars and resultado 6
        // the first two light. Below 4 shows only estrellas[0] with starResult[2].
        if (resultado > 8)
        {
            for (int i = 0; i < estrellas.Length; i++)
            {

                estrellas[i].enabled = true;
            }
            // _isPlaying lets the result sound play only once.
            if (!_isPlaying)
            {
                _isPlaying = true;

                AudioClip clip = starResult[0];
                tipo.PlayOneShot(clip);
            }
        }

        else if (resultado >= 4 && resultado <= 8)
        {
            for (int i = 0; i < estrellas.Length - 1; i++)
            {
                estrellas[i].enabled = true;
            }
            if (!_isPlaying)
            {
                _isPlaying = true;

                AudioClip clip = starResult[1];
                tipo.PlayOneShot(clip);

            }
        }

        else if (resultado < 4)
        {
            estrellas[0].enabled = true;
            if (!_isPlaying)
            {
                _isPlaying = true;

                AudioClip clip = starResult[2];
                tipo.PlayOneShot(clip);

            }
        }
        GuardarInforme informacion = new GuardarInforme();

        informacion.GuardarLista(resultado, resultadoer);
    }
}
