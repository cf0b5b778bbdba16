// A stand-in for the Unity engine, not the engine: the objects of a scene and their components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>A copy named NAME(Clone), with the same tag, put into the scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            // Only the name, tag, position and rotation are copied, whereas Unity's Instantiate
            // also clones every component and child.
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0);
        }

        /// <summary>The GameObject leaves the scene once t seconds of game time have passed.</summary>
        public static void Destroy(Object obj, float t)
        {
            GameObject gameObject = (GameObject)obj;
            // A zero delay removes the object at once here, whereas Unity always waits until after
            // the current Update loop; a component or asset fails the cast here, though Unity
            // destroys those too.
            Engine.After(t, gameObject, () => Engine.objects.Remove(gameObject));
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();

        /// <summary>The new object joins the scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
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

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }
        public Collider collider { get { return gameObject.GetComponent<Collider>(); } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message)
        {
            // Writes to standard error, unlike Unity, where print logs to the console through
            // Debug.Log.
            Console.Error.WriteLine(message);
        }

        /// <summary>Calls the named method once that much game time has passed.</summary>
        public void Invoke(string methodName, float time)
        {
            Engine.After(time, gameObject, () => Engine.Send(this, methodName));
        }

        /// <summary>Runs the coroutine to its end at once.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // Unity instead resumes a coroutine frame by frame, honoring its yields.
            while (routine.MoveNext())
            {
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public enum RigidbodyConstraints
    {
        None = 0,
        FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }

    public class Animation : Behaviour
    {
        /// <summary>The clip playing, or null.</summary>
        public string playing;

        public void Play(string animation)
        {
            playing = animation;
        }

        public void Stop(string name)
        {
            if (playing == name)
            {
                playing = null;
            }
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public float minDistance = 1;

        public void Play()
        {
            Engine.output.WriteLine("sound " + clip.name);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Engine.output.WriteLine("sound " + clip.name);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AnimationClip : Object
    {
    }

    public class Texture : Object
    {
        public int width;
    }

    public class TextMesh : Component
    {
        public string text;
        public Color color = new Color(1, 1, 1, 1);
    }
}
