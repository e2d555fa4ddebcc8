using System.Linq;
using UnityEngine.UI;
using Xunit;

public class PiezasTests : Partida
{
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
        string pantalla = Jugar("arrastrar objeto0 lugar1");
        Assert.Contains("objeto0: pieza en (0, 0)", pantalla);
        Assert.Contains("objeto1: pieza en (3, 0)", pantalla);
        Arrastrar(piezas, 4);
        Estrellas(2);
        Linea(juego, piezas - 2, 2);
    }
}

public class FigurasTests : Partida
{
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
        Linea("Figuras", objetivos + 1, 0);
    }
}

public class MayorMenorTests : Partida
{
    string Respuesta(bool bien)
    {
        string dicho = UltimoSonido;
        int uno = De<Image>("primero").sprite.name[0], dos = De<Image>("segundo").sprite.name[0];
        return (dicho == "mayor" ? uno > dos : uno < dos) == bien ? "primero" : "segundo";
    }

    void Comparaciones(int errores)
    {
        Entrar("mayormenor");
        Jugar("primero");
        Assert.Contains("(no responde: primero)", salida.ToString());
        Jugar("esperar 4");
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
        string hueco = respuesta % 2 == 0 ? "primero" : "segundo";
        string objetivo = De<Image>("secuencia" + (respuesta % 2 + 1)).sprite.name;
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
        Linea("Secuencias", 6 - 2 * errores, errores);
    }
}
