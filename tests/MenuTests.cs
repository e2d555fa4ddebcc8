/*
 * Checks the start menu by playing commands through the host and reading back the screen text, a
 * button's enabled flag, the scene, the report's first line and whether the application closed.
 * Each test starts from a fresh menu in a new temporary data folder.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Partida
{
    [Fact]
    public void ComenzarSoloConNombreYLosPanelesBloqueanElMenu()
    {
        // Before any name is typed, Comenzar cannot be tapped.
        Assert.False(De<Button>("comenzar").enabled);
        string pantalla = Jugar("creditos");
        Assert.Contains("Créditos del juego", pantalla);
        // While the credits panel is open, the other menu buttons show as disabled.
        Assert.Contains("creditos: \"Créditos\" (botón desactivado)", pantalla);
        Assert.Contains("instrucciones: \"Instrucciones\" (botón desactivado)", pantalla);
        pantalla = Jugar("cerrar", "escribir Ana");
        Assert.DoesNotContain("Créditos del juego", pantalla);
        Assert.Contains("creditos: \"Créditos\" (botón)", pantalla);
        Assert.Contains("comenzar: \"Comenzar\" (botón)", pantalla);
    }

    [Fact]
    public void UnNombreBorradoDesactivaComenzarOtraVez()
    {
        // A bare "escribir" clears the name, so the following tap on comenzar leaves the scene on
        // Menu.
        Jugar("escribir Ana", "escribir", "comenzar");
        Assert.False(De<Button>("comenzar").enabled);
        Assert.Equal("Menu", anfitrion.escena);
    }

    [Fact]
    public void ComenzarLlevaALaListaYElInformeLlevaElNombre()
    {
        Jugar("escribir Ana", "comenzar");
        Assert.Equal("Juegos", anfitrion.escena);
        // The report's first line begins with the name typed on the menu.
        Assert.StartsWith("Nombre: Ana Curso: Inicial 2", Informe()[0]);
        Jugar("salir");
        Assert.True(Application.cerrada);
    }
}
