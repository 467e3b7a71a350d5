// A stand-in for the game engine's API (UnityEngine), written for the scripts in src/: the engine
// is not on this machine. It holds only what those scripts call, and what example/ needs to drive
// them. This file: objects and their components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>Set by Destroy; the example takes the object out of the scene at the end of the step.</summary>
        public bool destroyed { get; private set; }

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform { get; private set; }

        /// <summary>There are no parents here, so this is the object's own flag.</summary>
        public bool activeInHierarchy => active;

        public void SetActive(bool value)
        {
            active = value;
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            if (component is Transform replacement)
            {
                components.Remove(transform);
                transform = replacement;
            }
            components.Add(component);
            // A text needs a RectTransform, which the engine adds with it.
            if (component is UI.Text && !(transform is RectTransform))
                AddComponent<RectTransform>();
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public Component GetComponent(string type)
        {
            return components.Find(component => component.GetType().Name == type);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component[] GetComponents(Type type)
        {
            return components.FindAll(type.IsInstanceOfType).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public Component GetComponent(string type) => gameObject.GetComponent(type);

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    public enum Space
    {
        World,
        Self
    }

    public class Transform : Component
    {
        private Vector3 angles;

        public Vector3 position { get; set; }

        /// <summary>In degrees from 0 to 360, as the engine gives them.</summary>
        public Vector3 eulerAngles
        {
            get => new Vector3(Mathf.Repeat(angles.x, 360), Mathf.Repeat(angles.y, 360), Mathf.Repeat(angles.z, 360));
            set => angles = value;
        }

        /// <summary>There are no parents here, so the same as eulerAngles.</summary>
        public Vector3 localEulerAngles
        {
            get => eulerAngles;
            set => eulerAngles = value;
        }

        public Quaternion rotation => Quaternion.Euler(angles.x, angles.y, angles.z);

        public Vector3 up => rotation * Vector3.up;

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle));
        }

        /// <summary>
        /// Adds the turn to the angles. The scripts turn about one axis of an object that has no tilt
        /// about z, and there the engine's turn, in its own space or the world's, comes to the same.
        /// </summary>
        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            angles = angles + eulers;
        }

        /// <summary>Turns so that forward points at the target, with no roll.</summary>
        public void LookAt(Transform target)
        {
            Vector3 direction = target.position - position;
            float across = (float)Math.Sqrt(direction.x * direction.x + direction.z * direction.z);
            angles = new Vector3(-(float)Math.Atan2(direction.y, across) * Mathf.Rad2Deg, (float)Math.Atan2(direction.x, direction.z) * Mathf.Rad2Deg, 0);
        }

        public Vector3 InverseTransformDirection(Vector3 direction)
        {
            return Quaternion.Inverse(rotation) * direction;
        }
    }

    public class RectTransform : Transform
    {
    }

    public class Texture : Object
    {
    }

    /// <summary>Only a name: the art is a blank placeholder.</summary>
    public class Texture2D : Texture
    {
    }

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1, 1);
        public Texture mainTexture;
    }

    /// <summary>A picture on the screen, laid out in screen pixels from the bottom left.</summary>
    public class GUITexture : Component
    {
        public Texture texture;
        public Rect pixelInset;

        public bool HitTest(Vector3 screenPosition)
        {
            return pixelInset.Contains(screenPosition);
        }
    }

    /// <summary>No sound is made; it remembers that it played.</summary>
    public class AudioSource : Component
    {
        public bool isPlaying;
        public float volume = 1;
        public float pitch = 1;

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class Light : Component
    {
        public float intensity = 1;
    }

    public class Camera : Component
    {
        public float fieldOfView = 60;
    }

    /// <summary>The physics engine is not here: the example sets the velocity.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public struct WheelFrictionCurve
    {
        public float stiffness;
    }

    /// <summary>The physics engine is not here: it keeps what the scripts set, and the example sets rpm.</summary>
    public class WheelCollider : Component
    {
        public float motorTorque;
        public float brakeTorque;
        public float steerAngle;
        public float rpm;
        public float radius = 0.5f;
        public float suspensionDistance = 0.3f;
        public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { stiffness = 1 };
        public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { stiffness = 1 };
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public int fontSize;

        public RectTransform rectTransform => (RectTransform)transform;
    }
}
