// The host's scenes: what Unity's scene files hold, built in code. Art and sounds are blank
// placeholders, a sprite or clip being just its name.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class Anfitrion
{
    /// <summary>
    /// Keys are the names that LoadScene and cargarE requests must match. Being expression-bodied,
    /// it builds a new dictionary on each read; the builders run on this host, so their buttons go
    /// into its clics. ColoresS and Colores share one builder with a different controller, tile
    /// count and names, just as Parejas and Trios share Piezas with two or three pieces a section.
    /// </summary>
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
        ["Parejas"] = () => Piezas(Con<ControlObjetos>("control"), 2),
        ["Trios"] = () => Piezas(Con<ControlObjetos1>("control"), 3),
        ["Figuras"] = Figuras,
        ["MayorMenor"] = Comparar,
        ["Secuencias"] = Ordenar,
    };

    /// <summary>
    /// Each new GameObject adds itself to Motor.objetos and to its parent's children, so this call
    /// is all it takes to put an object in the scene.
    /// </summary>
    static GameObject Objeto(string nombre, GameObject padre = null) => new GameObject(nombre, padre);

    static T Con<T>(string nombre, GameObject padre = null) where T : Component =>
        Objeto(nombre, padre).AddComponent<T>();

    /// <summary>
    /// Index i of the result holds the i-th name, which Asociar counts on when it shows imagenes[0]
    /// first.
    /// </summary>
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
        // A null sprite leaves the Image blank, and Pantalla prints nothing for it.
        imagen.sprite = sprite == null ? null : new Sprite(sprite);
        return imagen;
    }

    /// <summary>A button with its Image, a child Text when it has a caption, and its onClick.</summary>
    Button Boton(string nombre, GameObject padre, string texto, Action<Button> alPulsar, string sprite = null)
    {
        Button boton = Imagen(nombre, padre, sprite).gameObject.AddComponent<Button>();
        // The caption is a child named "texto": an empty string still makes one, as for Contador's
        // number buttons, while null makes none.
        if (texto != null) Texto("texto", boton.gameObject, texto);
        clics[boton.gameObject] = alPulsar;
        return boton;
    }

    void Menu()
    {
        // Creditos and GuardarInforme share one object and get the same InputField and the same
        // start button.
        Creditos menu = Con<Creditos>("menu");
        GuardarInforme guardar = menu.gameObject.AddComponent<GuardarInforme>();
        menu.input = guardar.nombre = Con<InputField>("nombre");
        // The start button calls guardarDatos, then cargarE with "Juegos", the key of the
        // game-list scene.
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
        // The panel is top-level and its close button is its child, so while the panel is hidden
        // its button is too and Tocar can't reach it; with one panel open, "cerrar" can only hit
        // that panel's button.
        GameObject panel = Objeto("panel " + nombre);
        Texto("contenido", panel, titulo + " del juego");
        Boton("cerrar", panel, "Cerrar", b => menu.Cerrarpanel(panel));
        panel.SetActive(false);
        // The opening button is top-level, so it stays on screen whether or not its panel is open.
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
        ("parejas", "Parejas", "Parejas"),
        ("trios", "Tríos", "Trios"),
        ("figuras", "Figuras", "Figuras"),
        ("mayormenor", "Mayor y menor", "MayorMenor"),
        ("secuencias", "Secuencias", "Secuencias"),
    };

    void Juegos()
    {
        GuardarInforme guardar = Con<GuardarInforme>("juegos");
        foreach (var juego in juegos)
        {
            // Each iteration has its own juego, so each lambda loads its own scene, after handing
            // the tapped button to NombreJuego.
            Boton(juego.boton, null, juego.nombre, b =>
            {
                guardar.NombreJuego(b);
                guardar.cargarE(juego.escena);
            });
        }
        Boton("informe", null, "Informe", b => guardar.GetLista());
        Boton("salir", null, "Salir", b => guardar.salir());
    }

    /// <summary>
    /// A new object named "altavoz" is made on each call; a scene that stores it in several fields
    /// shares the one source.
    /// </summary>
    static AudioSource Altavoz() => Con<AudioSource>("altavoz");

    static AudioClip[] Estrellas() => Clips("tresEstrellas", "dosEstrellas", "unaEstrella");

    /// <summary>The result screen, hidden at start, with its three stars, hidden too.</summary>
    static Canvas Final(out Image[] estrellas)
    {
        // Buscar finds no "resultado" while it is hidden, which FigurasTests wait on.
        Canvas final = Con<Canvas>("resultado");
        // Three child images, estrella1 to estrella3, all with the sprite "estrella"; being
        // disabled too, they stay out of Pantalla even once the canvas shows, until enabled.
        estrellas = new[] { 1, 2, 3 }.Select(i => Imagen("estrella" + i, final.gameObject, "estrella")).ToArray();
        foreach (Image estrella in estrellas) estrella.enabled = false;
        final.gameObject.SetActive(false);
        return final;
    }

    /// <summary>Every game scene keeps the report and has a button back to the game list.</summary>
    void Volver()
    {
        // Each game scene has its own GuardarInforme on an object named "guardar", apart from the
        // controller.
        GuardarInforme guardar = Con<GuardarInforme>("guardar");
        Boton("volver", null, "Volver", b => guardar.cargarE("Juegos"));
    }

    void Contador()
    {
        ActividadContador juego = Con<ActividadContador>("contador");
        // Each name starts with its count, "1pelota" to "9pelotas", which ContarTests compare with
        // the button captions.
        juego.imagenes = Sprites("1pelota", "2pelotas", "3pelotas", "4pelotas", "5pelotas", "6pelotas", "7pelotas", "8pelotas", "9pelotas");
        juego.enunciado = Imagen("enunciado", null, null);
        // Three number buttons with empty captions, each handing itself to VerificaValor.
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
        // Sprite-only buttons opcion1 to opcion6 follow this order: opcion2 is "perrohueso" and
        // opcion6 is "gatoraton".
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
        // The tiles, the colour button and "siguiente" are children of the "juego" canvas, so
        // hiding that canvas hides them all.
        GameObject pantalla = Con<Canvas>("juego").gameObject;
        // juego is dynamic, so each member is looked up at run time, and one that either
        // controller type lacks throws RuntimeBinderException when its line runs.
        juego.imagenes = Sprites(imagenes.Split(' '));
        juego.colores = Sprites(colores.Split(' '));
        juego.btn = sonido.boton = Boton("color", pantalla, null, b => sonido.ColoresSonido());
        // Enumerable.Range(1, fichas) names the tiles ficha1 to ficha6 for ColoresS and ficha1 to
        // ficha4 for Colores.
        juego.botones = Enumerable.Range(1, fichas).Select(i => Boton("ficha" + i, pantalla, null, b =>
        {
            juego.Verificar(b);
            sonido.clickSound(b);
        })).ToArray();
        Boton("siguiente", pantalla, "Siguiente", b => juego.ImaAleatorias());
        juego.positivo = Texto("aciertos", pantalla, "0");
        juego.negativo = Texto("errores", pantalla, "0");
        // The game screen comes first and the result second; the stars go through a local because
        // a member of a dynamic value can't be passed as out.
        juego.canvas = new[] { pantalla.GetComponent<Canvas>(), Final(out Image[] estrellas) };
        juego.estrellas = estrellas;
        juego.Positive = new AudioClip("bien");
        juego.Negative = new AudioClip("mal");
        juego.clickSource = juego.tipo = sonido.tipo = sonido.clickSource = Altavoz();
        sonido.SoundClick = new AudioClip("clic");
        // The voice clips follow the voces string, which for "Colores" is not the order of
        // colores.
        sonido.color = Clips(voces.Split(' '));
        juego.starResult = Estrellas();
        Volver();
    }

    void Nombres()
    {
        DTN juego = Con<DTN>("nombres");
        GameObject pantalla = Con<Canvas>("juego").gameObject;
        string[] animales = { "gato", "perro", "vaca", "pato", "oveja", "caballo", "cerdo" };
        // The first animal, "gato", shows at start; the game's list holds the six others, perro to
        // cerdo.
        juego.imagen = Imagen("imagen", pantalla, animales[0]);
        juego.imagenes = Sprites(animales.Skip(1).ToArray());
        AudioClip clic = new AudioClip("clic");
        // Named and captioned by animal, the buttons are made in alphabetical order: caballo,
        // cerdo, gato, oveja, pato, perro, vaca.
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
        // Pictures and words come from one list, so a picture and its clip share name and index:
        // index 0 is "atras" in both.
        juego.imagenes = Sprites(palabras);
        juego.posiciones = Clips(palabras);
        // The target button fills both boton and btn, and tapping it calls ControlSonidos.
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

    /// <summary>Both drag games: five sections of pieces, each piece with its place above it.</summary>
    void Piezas(MonoBehaviour control, int porSeccion)
    {
        // control is typed as MonoBehaviour so that ControlObjetos and ControlObjetos1 both fit;
        // juego, the same object as dynamic, reaches their members at run time.
        dynamic juego = control;
        control.gameObject.AddComponent<ControladorGame>();
        GameObject recompensa = Con<Animator>("recompensa").gameObject;
        GameObject[] secciones = new GameObject[5];
        for (int s = 0; s < secciones.Length; s++)
        {
            secciones[s] = Objeto("seccion" + (s + 1));
            for (int k = 0; k < porSeccion; k++)
            {
                // Pieces are numbered across sections: with three a section, s = 2 and k = 1 give
                // n = 7, so "objeto7" sits in "seccion3" with "lugar7".
                int n = s * porSeccion + k;
                Transform lugar = Objeto("lugar" + n, secciones[s]).transform;
                // Piece k starts at (3k, 0) and its place is (3k, 4), 4 units above; every section
                // repeats these coordinates.
                lugar.position = new Vector2(3 * k, 4);
                GameObject pieza = Objeto("objeto" + n, secciones[s]);
                pieza.transform.position = new Vector2(3 * k, 0);
                pieza.AddComponent<Collider2D>();
                // The class is found by name in the assembly that defines Objeto1: piece 1 gets
                // "Objeto1", and each other piece gets "objeto" plus its number, up to objeto14.
                MonoBehaviour script = (MonoBehaviour)pieza.AddComponent(typeof(Objeto1).Assembly.GetType(n == 1 ? "Objeto1" : "objeto" + n));
                ((dynamic)script).objeto = recompensa;
                // The private serialized field, set as the engine's deserialiser would.
                CampoLugar(script).SetValue(script, lugar);
            }
        }
        juego.secciones = secciones;
        juego.final = Final(out Image[] estrellas);
        juego.estrellas = estrellas;
        juego.tipo = Altavoz();
        juego.starResult = Estrellas();
        Volver();
    }

    void Figuras()
    {
        FigurasGeometricas juego = Con<FigurasGeometricas>("figuras");
        // Tile names are a shape and a number; the shapes go cuadrado, triangulo, circulo in
        // figurasg and in the clips alike.
        juego.imagenes = Sprites("cuadrado1", "cuadrado2", "cuadrado3", "triangulo1", "triangulo2", "triangulo3", "circulo1", "circulo2", "circulo3");
        juego.figurasg = Sprites("cuadrado", "triangulo", "circulo");
        juego.posiciones = Clips("cuadrado", "triangulo", "circulo");
        juego.figura = Texto("palabra", null, "");
        juego.enunciado = Boton("forma", null, null, b => juego.ControlSonidos());
        // Six tiles, each handing itself to Verificar; mezclar takes its button the same way.
        juego.botones = new[] { 1, 2, 3, 4, 5, 6 }.Select(i => Boton("ficha" + i, null, null, juego.Verificar)).ToArray();
        Boton("mezclar", null, "Mezclar", juego.mezclar);
        juego.positivo = Texto("aciertos", null, "0");
        juego.negativo = Texto("errores", null, "0");
        juego.canvas = Final(out juego.estrellas);
        juego.tipo = Altavoz();
        juego.starResult = Estrellas();
        Volver();
    }

    void Comparar()
    {
        MayorMenor juego = Con<MayorMenor>("mayormenor");
        // Six sprites whose names start with their digit, "1robot" to "6robot"; MayorMenorTests
        // compare those first characters.
        Sprite[] Serie(string cosa) => Sprites(new[] { 1, 2, 3, 4, 5, 6 }.Select(i => i + cosa).ToArray());
        juego.robot = Serie("robot");
        juego.mariposa = Serie("mariposa");
        juego.caracol = Serie("caracol");
        juego.comparadores = new[] { Boton("primero", null, null, juego.ValidarSeleccion), Boton("segundo", null, null, juego.ValidarSeleccion) };
        juego.Enunciado = Clips("menor", "mayor");
        juego.positivo = Texto("aciertos", null, "0");
        juego.negativo = Texto("errores", null, "0");
        juego.final = Final(out juego.estrellas);
        juego.AudioSource = juego.tipo = Altavoz();
        juego.starResult = Estrellas();
        Volver();
    }

    void Ordenar()
    {
        Secuencias juego = Con<Secuencias>("secuencias");
        GameObject pantalla = Con<Canvas>("juego").gameObject;
        juego.imagenes = juego.resultadosI = Sprites("sol", "luna", "nube");
        juego.secuencias = new[] { Imagen("secuencia1", pantalla, null), Imagen("secuencia2", pantalla, null) };
        juego.imaBotones = new[] { Boton("primero", pantalla, null, juego.Resultados, "pregunta"), Boton("segundo", pantalla, null, juego.Resultados, "pregunta") };
        // Each check button passes its own answer button, read from imaBotones when tapped.
        Boton("comprobar1", pantalla, "Comprobar", b => juego.Verificar(juego.imaBotones[0]));
        Boton("comprobar2", pantalla, "Comprobar", b => juego.Verificar(juego.imaBotones[1]));
        juego.correcto = Texto("aciertos", pantalla, "0");
        juego.incorrect = Texto("errores", pantalla, "0");
        juego.canvas = new[] { pantalla.GetComponent<Canvas>(), Final(out juego.estrellas) };
        Volver();
    }
}
