// Unity engine stand-in (the engine itself can't be had here and is not rebuilt): the scene objects,
// components and frame loop that the game's scripts call, with only the members they use. The host
// (example/) builds the scene and drives it through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Purchasing
{
}

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Instantiate(original, position, rotation, null);
        }

        /// <summary>
        /// Copies a GameObject with its children and components into the scene.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            // Only a GameObject can be copied in this stub; passing a component makes the cast
            // give null and the copy throws, unlike Unity, which clones the component's GameObject
            // and returns the matching component.
            var copy = (original as GameObject).Copy();
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.roots.Add(copy);
            copy.transform.parent = parent;
            return copy as T;
        }

        /// <summary>
        /// Takes the object out of the scene at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Only GameObjects are removed at the end of the frame in this stub; a destroyed
            // component stays on its object, unlike Unity, which removes it.
            Engine.destroyed.Add(obj);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        internal Component CopyTo(GameObject owner)
        {
            // MemberwiseClone is shallow, so fields that point at the original's own objects still
            // point there in the copy, unlike Unity, which redirects such references into the
            // clone.
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Call { owner = this, method = methodName, at = Engine.clock + time });
        }

        /// <summary>
        /// Runs the coroutine up to its first yield now, and the rest in later frames.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Engine.Coroutine { body = routine };
            Engine.coroutines.Add(coroutine);
            Engine.Step(coroutine);
        }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)Engine.Run(this, methodName));
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform = new Transform();
        internal List<Component> components = new List<Component>();

        /// <summary>
        /// A new object stands at the scene's root, as in Unity.
        /// </summary>
        public GameObject(string name) : this(name, true)
        {
        }

        GameObject(string name, bool inScene)
        {
            this.name = name;
            transform.gameObject = this;
            if (inScene)
            {
                Engine.roots.Add(this);
            }
        }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes in this stub; Unity also calls OnEnable and OnDisable on the
            // object's behaviours.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (var component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public static GameObject Find(string name)
        {
            return Engine.Active().Find(item => item.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag nothing uses gives an empty array here, unlike Unity, which throws for a tag
            // that is not defined.
            return Engine.Active().FindAll(item => item.tag == tag).ToArray();
        }

        internal GameObject Copy()
        {
            var copy = new GameObject(name, false);
            copy.tag = tag;
            copy.activeSelf = activeSelf;
            copy.transform.localScale = transform.localScale;
            foreach (var component in components)
            {
                copy.components.Add(component.CopyTo(copy));
            }
            foreach (Transform child in transform)
            {
                child.gameObject.Copy().transform.parent = copy.transform;
            }
            return copy;
        }
    }

    public class Transform : Component, IEnumerable
    {
        /// <summary>
        /// Position is a plain field in this stub, so moving a parent leaves its children where
        /// they were, unlike Unity, where children move with the parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = Vector3.one;
        internal List<Transform> children = new List<Transform>();
        Transform _parent;

        /// <summary>
        /// Setting it moves the object under the new parent, or to the scene's root for null.
        /// </summary>
        public Transform parent
        {
            get { return _parent; }
            set
            {
                if (_parent != null)
                {
                    _parent.children.Remove(this);
                }
                else
                {
                    Engine.roots.Remove(gameObject);
                }
                _parent = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
                else
                {
                    Engine.roots.Add(gameObject);
                }
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Transform>(children).GetEnumerator();
        }
    }

    public struct Vector2
    {
        public float x, y;

        public static Vector2 zero
        {
            get { return new Vector2(); }
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 one
        {
            get { return new Vector3(1, 1, 1); }
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }
    }

    public class Font : Object
    {
        public Font(string name)
        {
            this.name = name;
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        /// <summary>
        /// max is exclusive.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public class HideInInspector : Attribute
    {
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForEndOfFrame
    {
    }

    /// <summary>
    /// The stand-in's own frame loop, for the host: Unity's part of running a scene.
    /// </summary>
    public static class Engine
    {
        internal class Call
        {
            public MonoBehaviour owner;
            public string method;
            public float at;
        }

        internal class Coroutine
        {
            public IEnumerator body;
            public int frame;
            public float at;
            public bool endOfFrame;
        }

        internal static List<GameObject> roots = new List<GameObject>();
        internal static List<Object> destroyed = new List<Object>();
        internal static List<Call> invokes = new List<Call>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static float clock;
        static int frameCount;

        /// <summary>
        /// Takes a built object out of the scene, to serve as a prefab that Instantiate copies.
        /// </summary>
        public static void Prefab(GameObject prefab)
        {
            roots.Remove(prefab);
        }

        /// <summary>
        /// Empties the scene, its timers and the sign-in, for a new load.
        /// </summary>
        public static void Clear()
        {
            roots.Clear();
            destroyed.Clear();
            invokes.Clear();
            coroutines.Clear();
            clock = 0;
            Social.Clear();
        }

        /// <summary>
        /// Runs one frame of the given length: Start, Update, due Invokes, coroutines, then the
        /// pending Destroys.
        /// </summary>
        public static void Frame(float seconds)
        {
            frameCount++;
            clock += seconds;
            Time.deltaTime = seconds;
            var behaviours = new List<MonoBehaviour>();
            foreach (var item in Active())
            {
                foreach (var component in item.components)
                {
                    if (component is MonoBehaviour behaviour && behaviour.enabled)
                    {
                        behaviours.Add(behaviour);
                    }
                }
            }
            foreach (var behaviour in behaviours)
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    // Only Start and Update are called in this stub; Unity also calls Awake and
                    // OnEnable before Start.
                    Run(behaviour, "Start");
                }
            }
            foreach (var behaviour in behaviours)
            {
                Run(behaviour, "Update");
            }
            foreach (var call in invokes.ToArray())
            {
                if (call.at <= clock)
                {
                    invokes.Remove(call);
                    Run(call.owner, call.method);
                }
            }
            foreach (var coroutine in coroutines.ToArray())
            {
                if (!coroutine.endOfFrame && coroutine.frame < frameCount && coroutine.at <= clock)
                {
                    Step(coroutine);
                }
            }
            foreach (var coroutine in coroutines.ToArray())
            {
                if (coroutine.endOfFrame)
                {
                    Step(coroutine);
                }
            }
            foreach (var item in destroyed)
            {
                if (item is GameObject gameObject)
                {
                    if (gameObject.transform.parent != null)
                    {
                        gameObject.transform.parent.children.Remove(gameObject.transform);
                    }
                    roots.Remove(gameObject);
                }
            }
            destroyed.Clear();
        }

        internal static object Run(MonoBehaviour owner, string methodName)
        {
            var method = owner.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A Start that returns IEnumerator is called, but its result is dropped in this stub,
            // unlike Unity, which runs it as a coroutine.
            return method == null ? null : method.Invoke(owner, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        internal static void Step(Coroutine coroutine)
        {
            coroutine.frame = frameCount;
            coroutine.at = 0;
            coroutine.endOfFrame = false;
            if (!coroutine.body.MoveNext())
            {
                coroutines.Remove(coroutine);
            }
            else if (coroutine.body.Current is WaitForSeconds wait)
            {
                coroutine.at = clock + wait.seconds;
            }
            else
            {
                coroutine.endOfFrame = coroutine.body.Current is WaitForEndOfFrame;
            }
        }

        /// <summary>
        /// The active objects in the scene: those whose own and parents' activeSelf is true.
        /// </summary>
        internal static List<GameObject> Active()
        {
            var found = new List<GameObject>();
            foreach (var root in roots.ToArray())
            {
                Walk(root, found);
            }
            return found;
        }

        static void Walk(GameObject item, List<GameObject> found)
        {
            if (item.activeSelf)
            {
                found.Add(item);
                foreach (var child in item.transform.children)
                {
                    Walk(child.gameObject, found);
                }
            }
        }
    }
}
