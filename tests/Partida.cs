using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps its scene in statics, so tests play one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A child's session through the host: commands in, what the screen and speakers gave out.</summary>
public abstract class Partida
{
    protected readonly Anfitrion anfitrion;
    protected readonly StringWriter salida = new StringWriter();

    protected Partida()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Console.SetOut(salida);
        anfitrion = new Anfitrion();
    }

    protected string Jugar(params string[] comandos)
    {
        foreach (string comando in comandos)
        {
            anfitrion.Ejecutar(comando);
            Console.WriteLine(anfitrion.Pantalla());
        }
        return anfitrion.Pantalla();
    }

    protected T De<T>(string nombre) => anfitrion.Buscar(nombre).GetComponent<T>();

    /// <summary>The report as GetLista writes it, for the child named Ana.</summary>
    protected string[] Informe()
    {
        Jugar("informe");
        return File.ReadAllLines(Path.Combine(Application.persistentDataPath, "Ana.txt"));
    }

    int lineasAntes;

    /// <summary>Ana starts, or is back on the list, and taps a game's button.</summary>
    protected void Entrar(string juego)
    {
        if (anfitrion.escena == "Menu") Jugar("escribir Ana", "comenzar");
        lineasAntes = Informe().Length;
        Jugar(juego);
    }

    /// <summary>Back on the list, the game's one new line in the report.</summary>
    protected void Linea(string juego, int aciertos, int incorrectos)
    {
        Jugar("volver");
        string linea = Assert.Single(Informe().Skip(lineasAntes));
        Assert.Matches("^\\|Juego: " + juego + " +\\|cantidad de aciertos: " + aciertos
            + " +\\|cantidad de incorrectos: " + incorrectos + "$", linea);
    }

    protected string UltimoSonido => Regex.Matches(salida.ToString(), @"\[sonido\] (\S+)").Last().Groups[1].Value;

    static readonly string[] sonidos = { "", "unaEstrella", "dosEstrellas", "tresEstrellas" };

    /// <summary>The result screen shows that many stars, and its clip played.</summary>
    protected void Estrellas(int estrellas, bool conSonido = true)
    {
        Assert.Equal(estrellas, Regex.Matches(anfitrion.Pantalla(), "^estrella\\d: ", RegexOptions.Multiline).Count);
        if (conSonido) Assert.Contains("[sonido] " + sonidos[estrellas], salida.ToString());
    }

    /// <summary>The names of the tappable buttons named from the prefix whose picture starts, or
    /// not, with the given letters.</summary>
    protected string[] Botones(string prefijo, string inicio, bool iguales = true) => Motor.objetos
        .Where(o => o.name.StartsWith(prefijo) && o.activeInHierarchy && o.GetComponent<Button>().enabled && o.GetComponent<Button>().interactable)
        .Where(o => o.GetComponent<Image>().sprite.name.StartsWith(inicio) == iguales)
        .Select(o => o.name).ToArray();
}
