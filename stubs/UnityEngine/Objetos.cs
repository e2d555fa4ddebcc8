// Stand-in for the Unity engine (Unity is not on these machines): objects, components and the
// frame loop that the host (example/) drives in place of Unity's player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string nombre;
        public virtual string name { get => nombre; set => nombre = value; }
    }

    /// <summary>Placeholder art: a sprite is just its name.</summary>
    public class Sprite : Object
    {
        public Sprite(string nombre) { name = nombre; }
    }

    public class AudioClip : Object
    {
        public AudioClip(string nombre) { name = nombre; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class GameObject : Object
    {
        readonly List<Component> componentes = new List<Component>();
        internal readonly List<GameObject> hijos = new List<GameObject>();
        public GameObject padre { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (padre == null || padre.activeInHierarchy);
        public Transform transform { get; }

        /// <summary>Each new object belongs to the loaded scene.</summary>
        public GameObject(string nombre, GameObject padre = null)
        {
            name = nombre;
            this.padre = padre;
            padre?.hijos.Add(this);
            transform = AddComponent<Transform>();
            Motor.objetos.Add(this);
        }

        /// <summary>
        /// Only sets the flag; Unity would also call OnEnable or OnDisable on the object's scripts.
        /// </summary>
        public void SetActive(bool valor) { activeSelf = valor; }

        public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();

        /// <summary>
        /// No Awake or OnEnable runs here, unlike Unity, which calls them as a script is added to
        /// an active object.
        /// </summary>
        public Component AddComponent(Type tipo)
        {
            Component componente = (Component)Activator.CreateInstance(tipo);
            componente.gameObject = this;
            componentes.Add(componente);
            return componente;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal IEnumerable<Component> Componentes => componentes;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>Looks at the object, then its children, depth first.</summary>
        public T GetComponentInChildren<T>() => EnHijos<T>(gameObject);

        /// <summary>
        /// Searches inactive children too, unlike Unity's GetComponentInChildren, which skips
        /// inactive objects by default.
        /// </summary>
        static T EnHijos<T>(GameObject objeto)
        {
            T propio = objeto.GetComponent<T>();
            if (propio != null) return propio;
            return objeto.hijos.Select(EnHijos<T>).FirstOrDefault(c => c != null);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// A plain field with no link to the parent: moving a parent leaves its children where they
        /// were, unlike Unity.
        /// </summary>
        public Vector3 position;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool iniciado;

        /// <summary>Runs the routine at once up to its first yield; the frame loop resumes it.</summary>
        public void StartCoroutine(IEnumerator rutina) => Motor.Seguir(rutina);

        internal void Llamar(string metodo)
        {
            for (Type tipo = GetType(); tipo != null; tipo = tipo.BaseType)
            {
                MethodInfo info = tipo.GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public
                    | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (info != null) { info.Invoke(this, null); return; }
            }
        }
    }

    public class WaitForSeconds
    {
        public readonly float segundos;
        public WaitForSeconds(float segundos) { this.segundos = segundos; }
    }

    /// <summary>What the host drives: the loaded scene's objects and one frame at a time.</summary>
    public static class Motor
    {
        public const int porSegundo = 10;
        public const float paso = 1f / porSegundo;
        public static readonly List<GameObject> objetos = new List<GameObject>();
        static readonly List<(IEnumerator rutina, float hasta)> rutinas = new List<(IEnumerator, float)>();
        static int fotogramas;

        public static void Vaciar()
        {
            objetos.Clear();
            rutinas.Clear();
        }

        internal static void Seguir(IEnumerator rutina)
        {
            if (rutina.MoveNext())
            {
                float espera = rutina.Current is WaitForSeconds w ? w.segundos : 0;
                rutinas.Add((rutina, Time.time + espera));
            }
        }

        static IEnumerable<MonoBehaviour> Activos() => objetos.ToList()
            .SelectMany(o => o.Componentes.OfType<MonoBehaviour>());

        /// <summary>Time moves one step; then pending Start, Update, and the routines now due.</summary>
        public static void Fotograma()
        {
            // Game time moves exactly 0.1 s a frame, whereas Unity's Time.time follows real time.
            Time.time = ++fotogramas / (float)porSegundo;
            foreach (MonoBehaviour m in Activos().ToList())
            {
                if (!m.iniciado && m.enabled && m.gameObject.activeInHierarchy)
                {
                    m.iniciado = true;
                    m.Llamar("Start");
                }
            }
            foreach (MonoBehaviour m in Activos().ToList())
            {
                if (m.iniciado && m.enabled && m.gameObject.activeInHierarchy) m.Llamar("Update");
            }
            foreach (var r in rutinas.ToList())
            {
                if (r.hasta <= Time.time + paso / 100)
                {
                    rutinas.Remove(r);
                    Seguir(r.rutina);
                }
            }
        }
    }
}
