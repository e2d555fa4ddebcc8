using System;
using System.IO;
using System.Linq;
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
}
