using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ContarTests : Partida
{
    string Numero(bool correcto) => new[] { "numero1", "numero2", "numero3" }.First(b =>
        De<Button>(b).GetComponentInChildren<Text>().text == De<Image>("enunciado").sprite.name.Substring(0, 1) == correcto);

    [Fact]
    public void CuatroRespuestasBienDanTresEstrellasYUnaLinea()
    {
        Entrar("contar");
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
        Linea("Contar", 2, 1);
    }
}

public class AsociarTests : Partida
{
    string Prompt => De<Image>("imagen").sprite.name.Substring(0, 4);

    [Fact]
    public void SeisEleccionesBienDanTresEstrellasDosSegundosDespues()
    {
        Entrar("asociar");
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
        Jugar("opcion2", "opcion1");
        Assert.Equal("gato", Prompt);
        Jugar("opcion6", "opcion4", "opcion3", "opcion5", "esperar 2");
        Estrellas(2);
        Linea("Asociar", 4, 2);
    }
}

/// <summary>Both colour games: five boards, the target colour's tiles tapped on each.</summary>
public class ColoresTests : Partida
{
    int Tableros(int letras, bool conError)
    {
        int aciertos = 0;
        for (int i = 0; i < 5; i++)
        {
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
        for (int vez = 0; vez < 20 && !Regex.IsMatch(salida.ToString(), imagen); vez++)
        {
            Entrar(juego);
            Jugar("volver");
        }
        Assert.Matches(imagen, salida.ToString());
    }
}
