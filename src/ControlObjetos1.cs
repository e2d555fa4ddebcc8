/*
 * Runs the same section-by-section scoring as the two-piece game, but each of the five sections
 * needs three locked pieces, objeto0 through objeto14. Update watches their static locked flags in
 * triples. When a triple is locked, it hides the finished section, shows the next, and adds that
 * triple's static correctos and incorrectos to resultado and resultadoer. When the fifth triple
 * locks, MostrarResultado waits two seconds and opens the final canvas. It lights stars by band
 * and plays one clip, then passes both totals to GuardarInforme.GuardarLista.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ControlObjetos1 : MonoBehaviour
{
    public GameObject[] secciones;
    public Canvas final;
    /// <summary>
    /// Static, so shared by every ControlObjetos1. They are separate from the fields of the same
    /// name in ControlObjetos.
    /// </summary>
    static int resultado;
    static int resultadoer;
    public Image[] estrellas;
    public AudioSource tipo;
    public AudioClip[] starResult;
    private bool _isPlaying;
    private bool terminado;


    /// <summary>
    /// Hides every section from index 1 on. Update uses indices 0 to 4, so secciones must hold at
    /// least five objects.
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
        // The first triple assigns the totals instead of adding to them, so whatever resultado
        // held before is replaced here.
        if (objeto0.locked && Objeto1.locked && objeto2.locked)
        {

            secciones[0].SetActive(false);
            secciones[1].SetActive(true);
            resultado = objeto0.correctos + Objeto1.correctos + objeto2.correctos;
            resultadoer = objeto0.incorrectos + Objeto1.incorrectos + objeto2.incorrectos;
        }

        if (objeto3.locked && objeto4.locked && objeto5.locked)
        {
            secciones[1].SetActive(false);
            secciones[2].SetActive(true);
            resultado = resultado + objeto3.correctos + objeto4.correctos + objeto5.correctos;
            resultadoer = resultadoer + objeto3.incorrectos + objeto4.incorrectos + objeto5.incorrectos;
        }

        if (objeto6.locked && objeto7.locked && objeto8.locked)
        {
            secciones[2].SetActive(false);
            secciones[3].SetActive(true);
            resultado = resultado + objeto6.correctos + objeto7.correctos + objeto8.correctos;
            resultadoer = resultadoer + objeto6.incorrectos + objeto7.incorrectos + objeto8.incorrectos;

        }

        if (objeto9.locked && objeto10.locked && objeto11.locked)
        {
            secciones[3].SetActive(false);
            secciones[4].SetActive(true);
            resultado = resultado + objeto9.correctos + objeto10.correctos + objeto11.correctos;
            resultadoer = resultadoer + objeto9.incorrectos + objeto10.incorrectos + objeto11.incorrectos;
        }

        if (objeto12.locked && objeto13.locked && objeto14.locked)
        {

            resultado = resultado + objeto12.correctos + objeto13.correctos + objeto14.correctos;
            resultadoer = resultadoer + objeto12.incorrectos + objeto13.incorrectos + objeto14.incorrectos;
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
        // The bands are wider than in the two-piece game because fifteen pieces can score. Above
        // 13 lights all stars, 7 to 13 all but the last, and below 7 only the first. For example,
        // resultado 10 with three stars lights estrellas[0] and [1] and plays starResult[1].
        if (resultado > 13)
        {
            for (int i = 0; i < estrellas.Length; i++)
            {

                estrellas[i].enabled = true;
            }
            if (!_isPlaying)
            {
                _isPlaying = true;
                AudioClip clip = starResult[0];
                tipo.PlayOneShot(clip);
            }
        }

        else if (resultado >= 7 && resultado <= 13)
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

        else if (resultado < 7)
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
