// Stands in for the Unity engine: the objects, components and transforms that the scripts use.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

    public class Object {

        public string name;

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();

        // The object goes at the end of the frame.
        public static void Destroy(Object obj) {
            // A component passed here is ignored in this stub, unlike Unity, which removes that
            // component.
            if (obj is GameObject go) Engine.destroyed.Add(go);
        }

        // Copies the object and its components into the scene at the parent's position.
        public static Object Instantiate(Object original, Transform parent) {
            var from = (GameObject)original;
            var copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
            copy.components.Clear();
            copy.components.AddRange(from.components.Select(c => c.CopyTo(copy)));
            copy.transform = (Transform)copy.components[0];
            // The copy is not made the parent's child here, unlike Unity, which parents it.
            copy.transform.position = parent.position;
            return copy;
        }
    }

    public class GameObject : Object {

        public string tag = "Untagged";

        public Transform transform;

        internal readonly List<Component> components = new List<Component>();

        // As in Unity, a new object joins the loaded scene.
        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object {

        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public bool CompareTag(string tag) => gameObject.tag == tag;

        internal Component CopyTo(GameObject copy) {
            var component = (Component)MemberwiseClone();
            component.gameObject = copy;
            return component;
        }
    }

    public class MonoBehaviour : Component {

        internal bool started;
    }

    public class Transform : Component {

        public Vector3 position;

        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class AddComponentMenu : System.Attribute {

        public AddComponentMenu(string menuName) { }
    }
}
