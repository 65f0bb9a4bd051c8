// A plain stand-in for the Unity engine's built-in components, written from their callers in src/ and
// example/. There is no collision detection: the host delivers OnCollisionEnter itself.
using System;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public float mass = 1f;
        public Vector3 velocity;

        public void MovePosition(Vector3 position)
        {
            transform.position = position;
        }

        public void AddForce(Vector3 force)
        {
            velocity = velocity + force * ((float)Engine.step / mass);
        }

        /// <summary>
        /// No gravity acts here, unlike Unity, where a Rigidbody has gravity on by default.
        /// </summary>
        void FixedUpdate()
        {
            transform.position = transform.position + velocity * (float)Engine.step;
        }
    }

    public class Collision
    {
        public readonly GameObject gameObject;
        public readonly Vector3 relativeVelocity;

        public Collision(GameObject other, Vector3 relativeVelocity)
        {
            gameObject = other;
            this.relativeVelocity = relativeVelocity;
        }

        public Transform transform => gameObject.transform;
    }

    // The sound device's stand-in: a sound that plays is a line on the console.
    public class AudioSource : Component
    {
        public bool playOnAwake = true;

        public void Play()
        {
            Console.WriteLine("sound: " + gameObject.name);
        }

        void Start()
        {
            if(playOnAwake){
                Play();
            }
        }
    }

    public class Light : Component
    {
        public Color color;
        public float intensity = 1f;
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        Action calls;

        public void AddListener(Action call)
        {
            calls += call;
        }

        public void Invoke()
        {
            calls?.Invoke();
        }
    }

    public class UnityEvent<T0>
    {
        Action<T0> calls;

        public void AddListener(Action<T0> call)
        {
            calls += call;
        }

        public void Invoke(T0 arg0)
        {
            calls?.Invoke(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
        public readonly UnityEvent onClick = new UnityEvent();
    }

    public class Slider : Component
    {
        public bool interactable = true;
        public readonly UnityEvent<float> onValueChanged = new UnityEvent<float>();
        float current;

        // As in the engine, a new value runs onValueChanged.
        public float value
        {
            get => current;
            // The value is not clamped here, unlike Unity, which keeps a Slider's value between
            // minValue and maxValue, 0 and 1 by default.
            set
            {
                if(current != value){
                    current = value;
                    onValueChanged.Invoke(value);
                }
            }
        }
    }

    public class Text : Component
    {
        public string text = "";
    }
}
