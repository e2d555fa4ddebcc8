/*
 * Collects one report line per finished game in a static list and writes them to a text file named
 * after the player. guardarDatos and NombreJuego must run first, because GuardarLista reads
 * NameGame and GetLista takes the file name from nombreN.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GuardarInforme : MonoBehaviour
{
    public InputField nombre;

    /// <summary>
    /// Static, so every instance, including those the games create with new, adds to one list that
    /// lasts across scene loads.
    /// </summary>
    static List<string> lista = new List<string>();
    

    StreamWriter escribir;
    public Button guardarD;

    public static string nombreN;
    public static string NameGame;

    int v = 0;
    public void guardarDatos()
    {



        nombreN = nombre.text;
        nombre.text = "";


    }

    public void GuardarLista(int correctos, int error)
    {
       
            lista.Add("|Juego: " + NameGame + "          |cantidad de aciertos: " + correctos + "           |cantidad de incorrectos: " + error);
       
      
      
    }

   

    



    public void NombreJuego(Button btn)
    {
       
        NameGame = btn.GetComponentInChildren<Text>().text;
        Debug.Log(NameGame);
    }

    public void GetLista()
    {

        // The file under persistentDataPath is overwritten on each call. The list is not cleared
        // afterwards, so every call writes all entries again.
        escribir = new StreamWriter(Application.persistentDataPath + "/"+nombreN+".txt");

        escribir.WriteLine("Nombre: "+nombreN+" Curso: Inicial 2 ");


        foreach (string i in lista)
        {
            Debug.Log(i);
            escribir.Write(i + "\n");


        }
        escribir.Close();


    }

    public void cargarE(string escena)
    {
        SceneManager.LoadScene(escena);
    }

    public void salir()
    {

        Application.Quit();
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


    }
}
