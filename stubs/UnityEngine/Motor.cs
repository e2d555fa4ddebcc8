// Stand-in for the Unity engine (Unity is not on these machines): maths, time, input, sound,
// physics and the player's services, as far as the scripts in src/ call them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public static class Random
    {
        static readonly System.Random azar = new System.Random();
        /// <summary>The top is exclusive.</summary>
        public static int Range(int desde, int hasta) => azar.Next(desde, hasta);
    }

    public static class Debug
    {
        public static void Log(object mensaje) => Console.WriteLine("[log] " + mensaje);
    }

    public static class Mathf
    {
        public static float Ceil(float valor) => MathF.Ceiling(valor);
        public static float Abs(float valor) => Math.Abs(valor);
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class Application
    {
        /// <summary>The host points it where the reports go.</summary>
        public static string persistentDataPath { get; set; } = Directory.GetCurrentDirectory();
        public static bool cerrada { get; set; }
        public static void Quit() { cerrada = true; }
    }

    public enum TouchPhase { Began, Moved, Ended }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        /// <summary>The touches of the current frame, set by the host.</summary>
        public static readonly List<Touch> toques = new List<Touch>();
        public static int touchCount => toques.Count;
        public static Touch GetTouch(int indice) => toques[indice];
    }

    /// <summary>Maps screen to world one to one.</summary>
    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();
        public Vector3 ScreenToWorldPoint(Vector3 punto) => punto;
    }

    /// <summary>A box of the given size around its object's position.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 tamano = new Vector2(1, 1);

        internal bool Contiene(Vector2 punto)
        {
            Vector3 centro = transform.position;
            return Math.Abs(punto.x - centro.x) <= tamano.x / 2 && Math.Abs(punto.y - centro.y) <= tamano.y / 2;
        }
    }

    public static class Physics2D
    {
        public static Collider2D OverlapPoint(Vector2 punto) => Motor.objetos
            .Where(o => o.activeInHierarchy)
            .Select(o => o.GetComponent<Collider2D>())
            .FirstOrDefault(c => c != null && c.enabled && c.Contiene(punto));
    }

    public class Animator : Behaviour
    {
        public void Play(string animacion) => Console.WriteLine("[animación] " + animacion);
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("[sonido] " + clip.name);
    }

    public class Canvas : Behaviour { }
}
