// A plain stand-in for the Unity engine's objects and components, written from their callers in src/
// and example/.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.SetActive(original.activeSelf);
            copy.transform.position = original.transform.position;
            copy.transform.eulerAngles = original.transform.eulerAngles;
            copy.transform.localScale = original.transform.localScale;
            // Child objects are not copied here, unlike Unity, which clones the whole hierarchy
            // under the original.
            foreach(Component component in original.components){
                Component clone = component.Copy();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return copy;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Instantiate(original);
            copy.transform.position = position;
            copy.transform.eulerAngles = rotation.eulerAngles;
            return copy;
        }

        public static void Destroy(GameObject obj, float t = 0f)
        {
            obj.destroyAt = Math.Min(obj.destroyAt, Engine.time + t);
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();
        internal double destroyAt = double.PositiveInfinity;
        bool active = true;

        // A new object joins the loaded scene.
        public GameObject(string name)
        {
            this.name = name;
            transform.gameObject = this;
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// The Transform is not in the component list here, so GetComponent&lt;Transform&gt;()
        /// gives null, unlike Unity, which returns the transform.
        /// </summary>
        public T GetComponent<T>() where T : Component
        {
            foreach(Component component in components){
                if(component is T found){
                    return found;
                }
            }
            return null;
        }

        public bool TryGetComponent<T>(out T component) where T : Component
        {
            component = GetComponent<T>();
            return component != null;
        }

        public void SendMessage(string methodName, object value)
        {
            // A message that no component handles passes silently here, unlike Unity, whose
            // default SendMessage requires a receiver and logs an error.
            foreach(Component component in components.ToArray()){
                Engine.Send(component, methodName, value);
            }
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public bool CompareTag(string tag)
        {
            return gameObject.tag == tag;
        }

        internal Component Copy()
        {
            Component copy = (Component)MemberwiseClone();
            copy.started = false;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;
        Vector3 angles;

        // As in the engine, each angle reads back between 0 and 360.
        public Vector3 eulerAngles
        {
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        static float Wrap(float angle)
        {
            return ((angle % 360) + 360) % 360;
        }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }
    }
}
