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
        ["Contador"] = Contador,
        ["Asociar"] = Asociar,
        ["ColoresS"] = () => Colores(Con<ControlColoresS>("colores"), 6,
            "morado1 morado2 morado3 tomate1 tomate2 tomate3 verde1 verde2 verde3", "morado tomate verde", "morado tomate verde"),
        ["Colores"] = () => Colores(Con<ImagenesAleatorias>("colores"), 4,
            "amarillo1 amarillo2 amarillo3 azul1 azul2 azul3 rojo1 rojo2 rojo3", "amarillo azul rojo", "amarillo rojo azul"),
        ["Nombres"] = Nombres,
        ["Posiciones"] = Posiciones,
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
        ("contar", "Contar", "Contador"),
        ("asociar", "Asociar", "Asociar"),
        ("colores1", "Colores 1", "ColoresS"),
        ("colores2", "Colores 2", "Colores"),
        ("nombres", "Nombres", "Nombres"),
        ("posiciones", "Posiciones", "Posiciones"),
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

    static AudioSource Altavoz() => Con<AudioSource>("altavoz");

    static AudioClip[] Estrellas() => Clips("tresEstrellas", "dosEstrellas", "unaEstrella");

    /// <summary>The result screen, hidden at start, with its three stars, hidden too.</summary>
    static Canvas Final(out Image[] estrellas)
    {
        Canvas final = Con<Canvas>("resultado");
        estrellas = new[] { 1, 2, 3 }.Select(i => Imagen("estrella" + i, final.gameObject, "estrella")).ToArray();
        foreach (Image estrella in estrellas) estrella.enabled = false;
        final.gameObject.SetActive(false);
        return final;
    }

    /// <summary>Every game scene keeps the report and has a button back to the game list.</summary>
    void Volver()
    {
        GuardarInforme guardar = Con<GuardarInforme>("guardar");
        Boton("volver", null, "Volver", b => guardar.cargarE("Juegos"));
    }

    void Contador()
    {
        ActividadContador juego = Con<ActividadContador>("contador");
        juego.imagenes = Sprites("1pelota", "2pelotas", "3pelotas", "4pelotas", "5pelotas", "6pelotas", "7pelotas", "8pelotas", "9pelotas");
        juego.enunciado = Imagen("enunciado", null, null);
        juego.botones = new[] { 1, 2, 3 }.Select(i => Boton("numero" + i, null, "", juego.VerificaValor)).ToArray();
        juego.correcto = Texto("aciertos", null, "0");
        juego.incorrecto = Texto("errores", null, "0");
        juego.canvas = Final(out juego.estrellas);
        juego.tipo = Altavoz();
        juego.starResult = Estrellas();
        Volver();
    }

    void Asociar()
    {
        AsociarCosas juego = Con<AsociarCosas>("asociar");
        juego.imagenes = Sprites("perro", "gato", "vaca");
        juego.imagen = Imagen("imagen", null, null);
        juego.imagen.sprite = juego.imagenes[0];
        AudioClip clic = new AudioClip("clic");
        string[] opciones = { "gatoleche", "perrohueso", "vacapasto", "perrocollar", "vacaestablo", "gatoraton" };
        for (int i = 0; i < opciones.Length; i++)
        {
            Boton("opcion" + (i + 1), null, null, b =>
            {
                juego.Verificar(b);
                juego.Sonido(clic);
            }, opciones[i]);
        }
        juego.aciertos = Texto("aciertos", null, "0");
        juego.incorrectos = Texto("errores", null, "0");
        juego.canvas = Final(out juego.estrellas);
        juego.clickSource = juego.tipo = Altavoz();
        juego.starResult = Estrellas();
        Volver();
    }

    /// <summary>Both colour games: the target colour, its voice, the tiles and `siguiente`.</summary>
    void Colores(dynamic juego, int fichas, string imagenes, string colores, string voces)
    {
        ControlSonido sonido = Con<ControlSonido>("voz");
        GameObject pantalla = Con<Canvas>("juego").gameObject;
        juego.imagenes = Sprites(imagenes.Split(' '));
        juego.colores = Sprites(colores.Split(' '));
        juego.btn = sonido.boton = Boton("color", pantalla, null, b => sonido.ColoresSonido());
        juego.botones = Enumerable.Range(1, fichas).Select(i => Boton("ficha" + i, pantalla, null, b =>
        {
            juego.Verificar(b);
            sonido.clickSound(b);
        })).ToArray();
        Boton("siguiente", pantalla, "Siguiente", b => juego.ImaAleatorias());
        juego.positivo = Texto("aciertos", pantalla, "0");
        juego.negativo = Texto("errores", pantalla, "0");
        juego.canvas = new[] { pantalla.GetComponent<Canvas>(), Final(out Image[] estrellas) };
        juego.estrellas = estrellas;
        juego.Positive = new AudioClip("bien");
        juego.Negative = new AudioClip("mal");
        juego.clickSource = juego.tipo = sonido.tipo = sonido.clickSource = Altavoz();
        sonido.SoundClick = new AudioClip("clic");
        sonido.color = Clips(voces.Split(' '));
        juego.starResult = Estrellas();
        Volver();
    }

    void Nombres()
    {
        DTN juego = Con<DTN>("nombres");
        GameObject pantalla = Con<Canvas>("juego").gameObject;
        string[] animales = { "gato", "perro", "vaca", "pato", "oveja", "caballo", "cerdo" };
        juego.imagen = Imagen("imagen", pantalla, animales[0]);
        juego.imagenes = Sprites(animales.Skip(1).ToArray());
        AudioClip clic = new AudioClip("clic");
        foreach (string animal in animales.OrderBy(a => a))
        {
            Boton(animal, pantalla, animal, b =>
            {
                juego.Verificar(b);
                juego.Sonido(clic);
            });
        }
        juego.aciertos = Texto("aciertos", pantalla, "0");
        juego.incorrectos = Texto("errores", pantalla, "0");
        juego.canvas = new[] { pantalla.GetComponent<Canvas>(), Final(out juego.estrellas) };
        juego.clickSource = juego.tipo = Altavoz();
        juego.starResult = Estrellas();
        Volver();
    }

    void Posiciones()
    {
        MatrizAleatorios juego = Con<MatrizAleatorios>("posiciones");
        GameObject pantalla = Con<Canvas>("juego").gameObject;
        string[] palabras = { "atras", "debajo", "delante", "encima", "arriba", "abajo" };
        juego.imagenes = Sprites(palabras);
        juego.posiciones = Clips(palabras);
        juego.boton = juego.btn = Boton("objetivo", pantalla, null, b => juego.ControlSonidos());
        juego.botones = new[] { 1, 2, 3, 4, 5 }.Select(i => Boton("casilla" + i, pantalla, null, juego.Resultado)).ToArray();
        juego.correcto = Texto("aciertos", pantalla, "0");
        juego.incorrecto = Texto("errores", pantalla, "0");
        juego.canvas = new[] { pantalla.GetComponent<Canvas>(), Final(out juego.estrellas) };
        juego.Positive = new AudioClip("bien");
        juego.Negative = new AudioClip("mal");
        juego.clickSource = juego.tipo = Altavoz();
        juego.starResult = Estrellas();
        Volver();
    }
}
