// The host's scenes: what Unity's scene files hold, built in code. Art and sounds are blank
// placeholders, a sprite or clip being just its name.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class Anfitrion
{
    Dictionary<string, Action> escenas => new Dictionary<string, Action>
    {
        ["Menu"] = Menu,
        ["Juegos"] = Juegos,
    };

    static GameObject Objeto(string nombre, GameObject padre = null) => new GameObject(nombre, padre);

    static T Con<T>(string nombre, GameObject padre = null) where T : Component =>
        Objeto(nombre, padre).AddComponent<T>();

    static Sprite[] Sprites(params string[] nombres) => nombres.Select(n => new Sprite(n)).ToArray();

    static AudioClip[] Clips(params string[] nombres) => nombres.Select(n => new AudioClip(n)).ToArray();

    static Text Texto(string nombre, GameObject padre, string texto)
    {
        Text t = Con<Text>(nombre, padre);
        t.text = texto;
        return t;
    }

    static Image Imagen(string nombre, GameObject padre, string sprite)
    {
        Image imagen = Con<Image>(nombre, padre);
        imagen.sprite = sprite == null ? null : new Sprite(sprite);
        return imagen;
    }

    /// <summary>A button with its Image, a child Text when it has a caption, and its onClick.</summary>
    Button Boton(string nombre, GameObject padre, string texto, Action<Button> alPulsar, string sprite = null)
    {
        Button boton = Imagen(nombre, padre, sprite).gameObject.AddComponent<Button>();
        if (texto != null) Texto("texto", boton.gameObject, texto);
        clics[boton.gameObject] = alPulsar;
        return boton;
    }

    void Menu()
    {
        Creditos menu = Con<Creditos>("menu");
        GuardarInforme guardar = menu.gameObject.AddComponent<GuardarInforme>();
        menu.input = guardar.nombre = Con<InputField>("nombre");
        menu.comenzar = guardar.guardarD = Boton("comenzar", null, "Comenzar", b =>
        {
            guardar.guardarDatos();
            guardar.cargarE("Juegos");
        });
        menu.botones = new[] { Panel(menu, "creditos", "Créditos"), Panel(menu, "instrucciones", "Instrucciones") };
    }

    /// <summary>A menu button that opens its panel (hidden at start), which its close button closes.</summary>
    Button Panel(Creditos menu, string nombre, string titulo)
    {
        GameObject panel = Objeto("panel " + nombre);
        Texto("contenido", panel, titulo + " del juego");
        Boton("cerrar", panel, "Cerrar", b => menu.Cerrarpanel(panel));
        panel.SetActive(false);
        return Boton(nombre, null, titulo, b => menu.Abrirpanel(panel));
    }

    /// <summary>The game list: each game's button keeps its name, then loads its scene.</summary>
    static readonly (string boton, string nombre, string escena)[] juegos =
    {
    };

    void Juegos()
    {
        GuardarInforme guardar = Con<GuardarInforme>("juegos");
        foreach (var juego in juegos)
        {
            Boton(juego.boton, null, juego.nombre, b =>
            {
                guardar.NombreJuego(b);
                guardar.cargarE(juego.escena);
            });
        }
        Boton("informe", null, "Informe", b => guardar.GetLista());
        Boton("salir", null, "Salir", b => guardar.salir());
    }
}
