/*
 * xUnit tests that play every game through the host, using the Partida base class. Entrar is given
 * a game-list button name and Jugar a list of host commands. Each test ends by passing a star
 * count to Estrellas, and the game's list name with hit and miss counts to Linea. The tests assume
 * no board: they read sprite names and captions from the scene to decide which button is a right
 * or a wrong answer. Waits are "esperar" commands at ten frames a second of game time. The
 * expected hit counts carry each game's scoring: in some games a miss also takes a point from the
 * hits, and in Secuencias it takes two.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ContarTests : Partida
{
    /// <summary>
    /// Picks a number button whose caption equals the first character of the prompt sprite's name
    /// ("3pelotas" gives "3"), or, with correcto false, one whose caption differs; the comparisons
    /// chain as (caption == digit) == correcto, and First throws if no button fits.
    /// </summary>
    string Numero(bool correcto) => new[] { "numero1", "numero2", "numero3" }.First(b =>
        De<Button>(b).GetComponentInChildren<Text>().text == De<Image>("enunciado").sprite.name.Substring(0, 1) == correcto);

    [Fact]
    public void CuatroRespuestasBienDanTresEstrellasYUnaLinea()
    {
        Entrar("contar");
        // Four right answers in a row.
        for (int i = 0; i < 4; i++) Jugar(Numero(true));
        Estrellas(3);
        Linea("Contar", 4, 0);
    }

    [Fact]
    public void UnErrorCuentaComoIncorrectoYQuitaUnPunto()
    {
        Entrar("contar");
        Jugar(Numero(false), Numero(true), Numero(true), Numero(true));
        Estrellas(2);
        // Three right answers, less the point the miss takes, give 2 hits and 1 miss.
        Linea("Contar", 2, 1);
    }
}

public class AsociarTests : Partida
{
    /// <summary>
    /// Four letters tell perro, gato and vaca apart and match the start of option sprites such as
    /// "perrohueso".
    /// </summary>
    string Prompt => De<Image>("imagen").sprite.name.Substring(0, 4);

    [Fact]
    public void SeisEleccionesBienDanTresEstrellasDosSegundosDespues()
    {
        Entrar("asociar");
        // Each animal has two matching options, so three rounds make the six right choices.
        for (int i = 0; i < 3; i++) Jugar(Botones("opcion", Prompt));
        Jugar("esperar 1.5");
        Estrellas(0, false);
        Jugar("esperar 0.5");
        Estrellas(3);
        Linea("Asociar", 6, 0);
    }

    [Fact]
    public void LasEleccionesEquivocadasCuentanYElEnunciadoAvanzaCadaDos()
    {
        Entrar("asociar");
        // The prompt starts at perro: opcion2 "perrohueso" is right and opcion1 "gatoleche" wrong,
        // and after two choices gato comes up.
        Jugar("opcion2", "opcion1");
        Assert.Equal("gato", Prompt);
        // gatoraton is right and perrocollar wrong for gato, then vacapasto and vacaestablo are
        // right for vaca: 4 hits and 2 misses.
        Jugar("opcion6", "opcion4", "opcion3", "opcion5", "esperar 2");
        Estrellas(2);
        Linea("Asociar", 4, 2);
    }
}

/// <summary>Both colour games: five boards, the target colour's tiles tapped on each.</summary>
public class ColoresTests : Partida
{
    /// <summary>
    /// Five boards, each tapping every tile of the target colour and then "siguiente"; with
    /// conError the first board gets one wrong tile first; the result is the number of target tiles
    /// tapped.
    /// </summary>
    int Tableros(int letras, bool conError)
    {
        int aciertos = 0;
        for (int i = 0; i < 5; i++)
        {
            // The first letters of the colour button's sprite name, "mora" for "morado" with 4,
            // are matched against tile sprites such as "morado2".
            string color = De<Image>("color").sprite.name.Substring(0, letras);
            if (conError && i == 0) Jugar(Botones("ficha", color, false)[0]);
            string[] fichas = Botones("ficha", color);
            aciertos += fichas.Length;
            Jugar(fichas);
            Jugar("siguiente");
        }
        return aciertos;
    }

    [Theory]
    [InlineData("colores1", "Colores 1", 4)]
    [InlineData("colores2", "Colores 2", 3)]
    public void CincoTablerosBienDanTresEstrellas(string boton, string juego, int letras)
    {
        Entrar(boton);
        string color = De<Image>("color").sprite.name;
        Jugar("color");
        Assert.Contains("[sonido] " + color, salida.ToString());
        int aciertos = Tableros(letras, false);
        Estrellas(3);
        Linea(juego, aciertos, 0);
    }

    [Theory]
    [InlineData("colores1", "Colores 1", 4)]
    [InlineData("colores2", "Colores 2", 3)]
    public void UnaFichaDeOtroColorCuentaComoIncorrectaYQuitaUnPunto(string boton, string juego, int letras)
    {
        Entrar(boton);
        int aciertos = Tableros(letras, true);
        Assert.Contains("[sonido] mal", salida.ToString());
        Assert.DoesNotContain("[sonido] tresEstrellas", salida.ToString());
        // Every target is tapped, less one point for the single miss.
        Linea(juego, aciertos - 1, 1);
    }
}

public class NombresTests : Partida
{
    string Animal => De<Image>("imagen").sprite.name;

    [Theory]
    [InlineData(0, 3)]
    [InlineData(1, 2)]
    public void SieteRespuestasPorNombre(int errores, int estrellas)
    {
        Entrar("nombres");
        // A wrong answer taps "vaca", or "pato" when the vaca is shown.
        for (int i = 0; i < 7; i++) Jugar(i < errores ? (Animal == "vaca" ? "pato" : "vaca") : Animal);
        Estrellas(estrellas);
        Linea("Nombres", 7 - errores, errores);
    }
}

public class PosicionesTests : Partida
{
    string Objetivo => De<Image>("objetivo").sprite.name;

    [Theory]
    [InlineData(0, 3)]
    [InlineData(1, 2)]
    [InlineData(3, 1)]
    public void CincoRespuestasBuscandoElDibujo(int errores, int estrellas)
    {
        Entrar("posiciones");
        Jugar("objetivo");
        Assert.Contains("[sonido] " + Objetivo, salida.ToString());
        // The first errores rounds tap a cell without the target picture.
        for (int i = 0; i < 5; i++) Jugar(Botones("casilla", Objetivo, i >= errores)[0]);
        Estrellas(estrellas);
        Linea("Posiciones", 5 - errores, errores);
    }
}

/// <summary>The boards are drawn from all the pictures, the first one too.</summary>
public class SorteosTests : Partida
{
    [Theory]
    [InlineData("colores1", "ficha\\d: morado1 ")]
    [InlineData("colores2", "ficha\\d: amarillo1 ")]
    [InlineData("posiciones", "casilla\\d: atras ")]
    [InlineData("figuras", "ficha\\d: cuadrado1 ")]
    [InlineData("secuencias", "secuencia\\d: sol")]
    public void LaPrimeraImagenTambienSale(string juego, string imagen)
    {
        // Enters and leaves up to 20 times until a board has shown its list's first picture; the
        // patterns follow Pantalla's "name: sprite " layout, with a space after a button's sprite
        // and none after a bare image, as in "secuencia1: sol".
        for (int vez = 0; vez < 20 && !Regex.IsMatch(salida.ToString(), imagen); vez++)
        {
            Entrar(juego);
            Jugar("volver");
        }
        Assert.Matches(imagen, salida.ToString());
    }
}

public class PiezasTests : Partida
{
    /// <summary>
    /// A piece listed in errores is first dropped on the next piece's place and then on its own;
    /// after all pieces, 3 s pass.
    /// </summary>
    void Arrastrar(int piezas, params int[] errores)
    {
        for (int n = 0; n < piezas; n++)
        {
            if (errores.Contains(n)) Jugar("arrastrar objeto" + n + " lugar" + (n + 1));
            Jugar("arrastrar objeto" + n + " lugar" + n);
        }
        Jugar("esperar 3");
    }

    [Fact]
    public void ParejasYDespuesTriosDanTresEstrellasCadaUno()
    {
        Entrar("parejas");
        Arrastrar(10);
        Estrellas(3);
        Linea("Parejas", 10, 0);
        Entrar("trios");
        Arrastrar(15);
        Estrellas(3);
        Linea("Tríos", 15, 0);
    }

    [Theory]
    [InlineData("parejas", "Parejas", 10)]
    [InlineData("trios", "Tríos", 15)]
    public void UnaPiezaFueraDeSuLugarVuelveYCuentaUnFallo(string boton, string juego, int piezas)
    {
        Entrar(boton);
        // lugar1 is piece 1's place, at (3, 4), not piece 0's.
        string pantalla = Jugar("arrastrar objeto0 lugar1");
        Assert.Contains("objeto0: pieza en (0, 0)", pantalla);
        Assert.Contains("objeto1: pieza en (3, 0)", pantalla);
        Arrastrar(piezas, 4);
        Estrellas(2);
        // Two misses, pieces 0 and 4, each take a point from the pieces placed.
        Linea(juego, piezas - 2, 2);
    }
}

public class FigurasTests : Partida
{
    /// <summary>
    /// The shape word, lowercased and cut to five letters, is matched against tile sprites such as
    /// "cuadrado1".
    /// </summary>
    string Palabra => De<Text>("palabra").text.ToLower().Substring(0, 5);

    /// <summary>Taps one target tile at a time until the result shows; gives the targets drawn.</summary>
    int Tableros(bool conError)
    {
        int objetivos = 0;
        for (int i = 0; i < 60 && anfitrion.Buscar("resultado") == null; i++)
        {
            string[] fichas = Botones("ficha", Palabra);
            if (Botones("ficha", "").Length == 6) objetivos += fichas.Length;
            if (conError && fichas.Length > 0)
            {
                conError = false;
                Jugar(Botones("ficha", Palabra, false)[0]);
            }
            else Jugar(fichas.Length > 0 ? fichas[0] : "esperar 0.1");
        }
        return objetivos;
    }

    [Fact]
    public void CincoTablerosBienDanTresEstrellasTambienLaSegundaVez()
    {
        for (int vez = 0; vez < 2; vez++)
        {
            Entrar("figuras");
            Jugar("forma");
            Assert.Equal(De<Text>("palabra").text.ToLower(), UltimoSonido);
            int objetivos = Tableros(false);
            Estrellas(3);
            Linea("Figuras", objetivos, 0);
        }
    }

    [Fact]
    public void UnaFiguraEquivocadaCuentaComoIncorrectaYQuitaUnPunto()
    {
        Entrar("figuras");
        int objetivos = Tableros(true);
        Assert.DoesNotContain("[sonido] tresEstrellas", salida.ToString());
        Linea("Figuras", objetivos - 2, 1);
    }

    [Fact]
    public void MezclarDaOtroTableroSinGastarUnoYSeGanaConTresEstrellas()
    {
        Entrar("figuras");
        Jugar(Botones("ficha", Palabra)[0], "mezclar");
        int objetivos = Tableros(false);
        Estrellas(3);
        // The tile tapped before mixing is a hit that Tableros does not see.
        Linea("Figuras", objetivos + 1, 0);
    }
}

public class MayorMenorTests : Partida
{
    string Respuesta(bool bien)
    {
        string dicho = UltimoSonido;
        int uno = De<Image>("primero").sprite.name[0], dos = De<Image>("segundo").sprite.name[0];
        // Compares the leading digits as chars, which order like the digits: with "mayor" said,
        // "5robot" against "2robot" makes "primero" right.
        return (dicho == "mayor" ? uno > dos : uno < dos) == bien ? "primero" : "segundo";
    }

    void Comparaciones(int errores)
    {
        Entrar("mayormenor");
        Jugar("primero");
        Assert.Contains("(no responde: primero)", salida.ToString());
        Jugar("esperar 4");
        // One second passes after each answer.
        for (int i = 0; i < 5; i++) Jugar(Respuesta(i >= errores), "esperar 1");
    }

    [Fact]
    public void CincoComparacionesBienDanTresEstrellasTambienLaSegundaVez()
    {
        for (int vez = 0; vez < 2; vez++)
        {
            Comparaciones(0);
            Estrellas(3);
            Linea("Mayor y menor", 5, 0);
        }
    }

    [Fact]
    public void UnaComparacionEquivocadaCuentaComoIncorrecta()
    {
        Comparaciones(1);
        Estrellas(2);
        Linea("Mayor y menor", 4, 1);
    }

    [Fact]
    public void UnSegundoToqueEsperaALaSiguienteComparacion()
    {
        Entrar("mayormenor");
        Jugar("esperar 4", "primero", "primero", "esperar 1");
        Assert.Equal(1, int.Parse(De<Text>("aciertos").text) + int.Parse(De<Text>("errores").text));
    }
}

public class SecuenciasTests : Partida
{
    void Responder(int respuesta, bool bien)
    {
        // Even answers use the first slot and check button, odd ones the second: answer 3 uses
        // "segundo", secuencia2 and comprobar2.
        string hueco = respuesta % 2 == 0 ? "primero" : "segundo";
        string objetivo = De<Image>("secuencia" + (respuesta % 2 + 1)).sprite.name;
        // Taps the slot at most three times, until whether its picture equals the sequence image
        // agrees with bien.
        for (int i = 0; i < 3 && (De<Image>(hueco).sprite.name == objetivo) != bien; i++) Jugar(hueco);
        Jugar("comprobar" + (respuesta % 2 + 1));
    }

    [Theory]
    [InlineData(0, 3)]
    [InlineData(1, 2)]
    public void SeisRespuestasEnLosHuecos(int errores, int estrellas)
    {
        Entrar("secuencias");
        for (int i = 0; i < 6; i++) Responder(i, i >= errores);
        Estrellas(estrellas, false);
        // Each miss takes two of the six hits: one miss leaves 4.
        Linea("Secuencias", 6 - 2 * errores, errores);
    }
}
