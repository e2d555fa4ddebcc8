// The host: does what Unity's player does for the scripts in src/. It loads the scenes built in
// Escenas.cs, runs the frames, and turns typed commands into taps, typing, drags and waiting.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Anfitrion
{
    readonly Dictionary<GameObject, Action<Button>> clics = new Dictionary<GameObject, Action<Button>>();
    public string escena { get; private set; }

    public Anfitrion()
    {
        // Application.cerrada is static and outlives a host, so a Quit from an earlier host would
        // otherwise end Program's loop before the first command.
        Application.cerrada = false;
        // LoadScene only records the request; the Fotograma below builds "Menu" and runs its first
        // frame.
        SceneManager.LoadScene("Menu");
        Fotograma();
    }

    /// <summary>One frame; a scene asked for during it is built and gets its own first frame.</summary>
    void Fotograma()
    {
        Motor.Fotograma();
        // A loop, not an if: a scene that asks for another during its first frame is replaced at
        // once.
        while (SceneManager.pedida != null)
        {
            escena = SceneManager.pedida;
            SceneManager.pedida = null;
            // Old objects, routines and handlers go before the new scene is built, since each new
            // GameObject adds itself to Motor.objetos.
            Motor.Vaciar();
            clics.Clear();
            escenas[escena]();
            Motor.Fotograma();
        }
    }

    public GameObject Buscar(string nombre) =>
        Motor.objetos.FirstOrDefault(o => o.name == nombre && o.activeInHierarchy);

    public void Ejecutar(string linea)
    {
        // Splits at the first space only: "arrastrar objeto0 lugar1" gives "arrastrar" and
        // "objeto0 lugar1".
        string[] partes = linea.Trim().Split(' ', 2);
        string resto = partes.Length > 1 ? partes[1] : "";
        switch (partes[0])
        {
            case "":
                break;
            case "escribir":
                Motor.objetos.Select(o => o.GetComponent<InputField>()).First(c => c != null).text = resto;
                break;
            case "esperar":
                double segundos = double.Parse(resto, System.Globalization.CultureInfo.InvariantCulture);
                // With the frame after the switch this runs round(seconds / paso) frames: "esperar
                // 1.5" gives 15, fourteen here and one below, so Time.time moves 1.5 s.
                for (int i = 1; i < Math.Round(segundos / Motor.paso); i++)
                {
                    Fotograma();
                }
                break;
            case "arrastrar":
                string[] nombres = resto.Split(' ');
                Arrastrar(Buscar(nombres[0]), Buscar(nombres[1]));
                break;
            default:
                Tocar(partes[0]);
                break;
        }
        // Every command, a blank one too, ends with a frame, so a scene that a handler asked for
        // is built before Pantalla is read.
        Fotograma();
    }

    void Tocar(string nombre)
    {
        // The first active object of that name whose Button is enabled and interactable, so a
        // disabled twin does not block an enabled one.
        Button boton = Motor.objetos.Where(o => o.name == nombre && o.activeInHierarchy)
            .Select(o => o.GetComponent<Button>())
            .FirstOrDefault(b => b != null && b.enabled && b.interactable);
        if (boton == null)
        {
            Console.WriteLine("(no responde: " + nombre + ")");
            return;
        }
        clics[boton.gameObject](boton);
    }

    /// <summary>A Began touch on the piece, Moved touches in steps smaller than its collider, and
    /// an Ended touch on the place; one touch a frame.</summary>
    void Arrastrar(GameObject pieza, GameObject lugar)
    {
        if (pieza == null || lugar == null)
        {
            Console.WriteLine("(no hay tal pieza o lugar)");
            return;
        }
        Vector3 desde = pieza.transform.position, hasta = lugar.transform.position;
        double distancia = Math.Sqrt(Math.Pow(hasta.x - desde.x, 2) + Math.Pow(hasta.y - desde.y, 2));
        // Steps of at most 0.4 stay under half the 1 by 1 box of a default Collider2D, so the
        // touch never slips off the piece. From (0, 0) to (0, 4), pasos is 10, giving twelve
        // touches, with the last Moved and the Ended both at (0, 4).
        int pasos = (int)Math.Ceiling(distancia / 0.4);
        for (int i = 0; i <= pasos + 1; i++)
        {
            // t stops at 1 for the Ended touch; Max(pasos, 1) keeps a zero distance from dividing
            // by zero and leaves just a Began and an Ended touch.
            float t = Math.Min(i, pasos) / (float)Math.Max(pasos, 1);
            TouchPhase fase = i == 0 ? TouchPhase.Began : i <= pasos ? TouchPhase.Moved : TouchPhase.Ended;
            Input.toques.Add(new Touch
            {
                position = new Vector2(desde.x + (hasta.x - desde.x) * t, desde.y + (hasta.y - desde.y) * t),
                phase = fase,
            });
            Fotograma();
            Input.toques.Clear();
        }
    }

    /// <summary>Each object active in the hierarchy that shows something, one a line.</summary>
    public string Pantalla()
    {
        StringBuilder pantalla = new StringBuilder("== " + escena + " ==\n");
        foreach (GameObject o in Motor.objetos.Where(o => o.activeInHierarchy))
        {
            // Children of a button are skipped; its caption shows on the button's own line, found
            // through GetComponentInChildren.
            if (o.padre?.GetComponent<Button>() != null) continue;
            List<string> muestra = new List<string>();
            Image imagen = o.GetComponent<Image>();
            // The parts keep this order (sprite, "text", [input], button state, piece), which
            // tests match, as in "ficha3: morado1 (botón)".
            if (imagen != null && imagen.enabled && imagen.sprite != null) muestra.Add(imagen.sprite.name);
            Text texto = o.GetComponent<Button>() != null ? o.GetComponent<Button>().GetComponentInChildren<Text>() : o.GetComponent<Text>();
            if (texto != null && texto.enabled) muestra.Add("\"" + texto.text + "\"");
            if (o.GetComponent<InputField>() != null) muestra.Add("[" + o.GetComponent<InputField>().text + "]");
            Button boton = o.GetComponent<Button>();
            if (boton != null) muestra.Add(boton.enabled && boton.interactable ? "(botón)" : "(botón desactivado)");
            Collider2D pieza = o.GetComponent<Collider2D>();
            if (pieza != null) muestra.Add("pieza en " + Lugar(o.transform) + ", su lugar " + SuLugar(pieza));
            if (muestra.Count > 0) pantalla.Append(o.name + ": " + string.Join(" ", muestra) + "\n");
        }
        return pantalla.ToString();
    }

    static string Lugar(Transform t) => "(" + t.position.x + ", " + t.position.y + ")";

    /// <summary>A piece's private serialized field that holds its place.</summary>
    static System.Reflection.FieldInfo CampoLugar(MonoBehaviour pieza) => pieza.GetType().BaseType
        .GetField("objeto1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

    static string SuLugar(Component pieza)
    {
        // The script is the piece's only MonoBehaviour: its Transform and Collider2D are not
        // MonoBehaviours.
        MonoBehaviour script = pieza.GetComponent<MonoBehaviour>();
        Transform lugar = (Transform)CampoLugar(script).GetValue(script);
        return lugar.name + " en " + Lugar(lugar);
    }
}
