// Stand-in for the engine (UnityEngine), which cannot run here: its objects, components and
// transforms, with only the members that src/ and the example call. Nothing is rendered.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		internal virtual bool alive => !destroyed;

		// False for null and for a destroyed object, as the engine's objects test.
		public static implicit operator bool(Object o) => o != null && o.alive;

		// Clones the original's GameObject with its components, puts it in the scene and wakes it.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var from = original as GameObject ?? ((Component)original).gameObject;
			var clone = new GameObject(from.name + "(Clone)") { tag = from.tag };
			foreach (var c in from.components.Skip(1)) clone.Add(c.Copy());
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (var c in clone.components.ToArray()) Engine.Send(c, "Awake");
			return original is Component k ? clone.components[from.components.IndexOf(k)] : clone;
		}

		// Gone at the end of the frame, or after the delay.
		public static void Destroy(Object obj, float t = 0) {
			if (obj) Engine.doomed.Add((obj, Time.time + t));
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		internal void Add(Component c) {
			c.gameObject = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component, new() {
			var c = new T();
			Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		// Calls the method on every component of this object; with no receiver the engine logs an error.
		public void SendMessage(string methodName, object value = null) {
			var found = false;
			foreach (var c in components.ToArray()) found |= Engine.Send(c, methodName, value);
			if (!found) System.Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);
		public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag);
	}

	public class Component : Object {
		public GameObject gameObject;
		internal override bool alive => gameObject;
		internal Component Copy() => (Component)MemberwiseClone();

		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
		public Camera camera => gameObject.GetComponent<Camera>();
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		private Transform parentTransform;
		private List<Transform> children = new List<Transform>();

		public Transform parent {
			get => parentTransform;
			set { parentTransform = value; value.children.Add(this); }
		}

		public Vector3 forward => rotation * new Vector3(0, 0, 1);

		public void LookAt(Transform target) {
			if (target) rotation = Quaternion.LookRotation(target.position - position);
		}

		public void Translate(Vector3 translation) => position += rotation * translation;

		public Transform Find(string name) => children.FirstOrDefault(c => c.gameObject.name == name);
	}
}
