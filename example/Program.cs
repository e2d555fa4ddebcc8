// The host's start: the "Menu" scene, then one command a line from standard input.
using System;
using UnityEngine;

Anfitrion anfitrion = new Anfitrion();
Console.WriteLine(anfitrion.Pantalla());
string linea;
while (!Application.cerrada && (linea = Console.ReadLine()) != null)
{
    anfitrion.Ejecutar(linea);
    Console.WriteLine(anfitrion.Pantalla());
}
