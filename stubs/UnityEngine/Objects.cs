// Stand-in for the Unity engine's objects and components: only the members the scripts, the
// example and the tests call. Physics is not simulated beyond AddForce changing the velocity.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class Texture : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class Font : Object
    {
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        /// <summary>Creates the object in the scene that is being built or run.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.Objects.Add(this);
        }

        public Transform transform { get; }
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            // Only sets the flag; Unity also calls OnDisable or OnEnable on the object's scripts
            // when it changes.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Host.Added(behaviour);
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        /// <summary>Calls the method, public or not, on every script of this object that has it.</summary>
        public void SendMessage(string methodName, object value)
        {
            // An object with no matching method is passed over silently; Unity's default
            // SendMessage logs an error that there is no receiver.
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                {
                    Host.Call(behaviour, methodName, value);
                }
            }
        }

        public static GameObject Find(string name)
        {
            // Matches the whole name only; Unity's Find also takes a slash-separated path through
            // the hierarchy.
            return Host.Objects.Find(o => o.activeSelf && o.name == name);
        }

        public static GameObject FindWithTag(string tag)
        {
            // An undefined tag gives null here; Unity throws when the tag is not defined in its
            // tag list.
            return Host.Objects.Find(o => o.activeSelf && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public AudioSource audio => gameObject.GetComponent<AudioSource>();
        public Rigidbody rigidbody => gameObject.rigidbody;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        Quaternion rotation = Quaternion.identity;

        public Vector3 position { get; set; }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        /// <summary>Turns both the position about the point and the heading.</summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }

        /// <summary>Faces the target with no roll.</summary>
        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            double flat = System.Math.Sqrt(d.x * d.x + d.z * d.z);
            float pitch = (float)(System.Math.Atan2(-d.y, flat) * 180 / System.Math.PI);
            float yaw = (float)(System.Math.Atan2(d.x, d.z) * 180 / System.Math.PI);
            rotation = Quaternion.Euler(pitch, yaw, 0);
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;

        /// <summary>A mass of 1 pushed for one physics step of 0.02 s.</summary>
        public void AddForce(Vector3 force)
        {
            velocity += force * 0.02f;
        }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Host.Say("play " + clip.name + (loop ? " loop" : ""));
        }

        public void Stop()
        {
            if (isPlaying)
            {
                Host.Say("stop " + clip.name);
            }
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            Host.Say("play " + oneShot.name);
        }
    }

    public class Collider : Component
    {
        public Collider(GameObject owner)
        {
            gameObject = owner;
        }
    }

    public class Collision
    {
        public Collision(Collider collider)
        {
            this.collider = collider;
        }

        public Collider collider { get; }
    }
}
