// Stand-in for the Unity engine, which is not rebuilt here: only the members that the game's scripts and the example's host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Copies the top object's components only, not its children, and sets local position and
        /// rotation; Unity clones the whole hierarchy at a world pose.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name);
            foreach (Component component in source.components.Where(c => !(c is Transform)))
            {
                copy.components.Add(component.Clone(copy));
            }
            copy.transform.localPosition = position;
            copy.transform.localRotation = rotation;
            return copy;
        }

        /// <summary>
        /// Only detaches the object from its parent, at once; Unity destroys it after the current
        /// frame's updates, and it then compares equal to null.
        /// </summary>
        public static void Destroy(Object obj)
        {
            ((GameObject)obj).transform.parent = null;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        internal virtual Component Clone(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component, IEnumerable
    {
        private Transform parentTransform;
        private List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation;
        public Vector3 localScale;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public float volume = 1;

        public void PlayOneShot(AudioClip clip)
        {
            if (volume > 0)
            {
                Console.WriteLine("(sound) " + clip.name);
            }
        }
    }

    public static class PlayerPrefs
    {
        private const string path = "PlayerPrefs.txt";

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Load().TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Load();
            prefs[key] = value;
            File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
        }

        private static Dictionary<string, int> Load()
        {
            if (!File.Exists(path))
            {
                return new Dictionary<string, int>();
            }
            return File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
        }
    }

    public static class Input
    {
        public static bool mouseDown;

        /// <summary>
        /// True for as long as the flag is set; Unity's is true only in the frame the button went
        /// down.
        /// </summary>
        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
    }
}
