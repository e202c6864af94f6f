// Stand-in for the Unity engine's scene objects, the host that loads the game's scripts.
// It keeps the scene and its components; there is no rendering and no physics.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {

		internal bool destroyed;
		string object_name;

		public virtual string name { get => object_name; set => object_name = value; }

		// A destroyed object equals null and tests false, as in Unity.
		public static implicit operator bool (Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator == (Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object other) => other is Object o && this == o;
		public override int GetHashCode () => base.GetHashCode();

		public static Object Instantiate (Object original) => Engine.Copy(original);
		public static T Instantiate<T> (T original) where T : Object => (T)Engine.Copy(original);

		// Takes effect at the end of the frame.
		public static void Destroy (Object obj) {
			// Destroying a component does nothing in this stub, unlike Unity, which removes that
			// component from its object.
			if (obj is GameObject go) Engine.destroy_queue.Add(go);
		}

		public static void DontDestroyOnLoad (Object obj) {
			if (obj is GameObject go) go.kept = true;
		}
	}

	public class GameObject : Object {

		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool active_self = true;
		internal bool kept;
		internal bool prefab;

		public GameObject (string name = "New Game Object") : this(name, new Transform()) {}

		internal GameObject (string name, Transform transform) {
			this.name = name;
			if (transform != null) Attach(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf => active_self;
		public bool activeInHierarchy => active_self && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Only sets the flag. No OnEnable or OnDisable is sent, unlike Unity.
		/// </summary>
		public void SetActive (bool value) { active_self = value; }

		public static GameObject Find (string name) => Engine.Live().FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public T AddComponent<T> () where T : Component, new() {
			var component = new T();
			// A RectTransform takes the place of the plain Transform, as on a UI object.
			if (component is Transform rect) {
				rect.parent = transform.parent;
				components.Remove(transform);
			}
			Attach(component);
			return component;
		}

		internal void Attach (Component component) {
			component.gameObject = this;
			components.Add(component);
			if (component is Transform t) transform = t;
		}

		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

		public void SendMessage (string method, SendMessageOptions options) => SendMessage(method, null, options);

		// Calls the method of that name, public or not, on every script of this object.
		public void SendMessage (string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				received |= Engine.Call(script, method, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				throw new System.MissingMethodException("SendMessage " + method + " has no receiver!");
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public T GetComponent<T> () => gameObject.GetComponent<T>();
		public void SendMessage (string method, SendMessageOptions options) => gameObject.SendMessage(method, options);
		public void SendMessage (string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => gameObject.SendMessage(method, value, options);
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {

		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine) => Engine.StartCoroutine(this, routine);

		public static void print (object message) { System.Console.WriteLine(message); }
	}

	public class Transform : Component {

		Transform parent_transform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>
		/// Setting the parent keeps localPosition, so the world position changes. Unity's parent
		/// setter keeps the world position instead.
		/// </summary>
		public Transform parent { get => parent_transform; set => parent_transform = value; }
		public Transform root => parent_transform is null ? this : parent_transform.root;

		public Vector3 position {
			get => parent is null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent is null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation {
			get => parent is null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent is null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

		public void Translate (float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }

		public void Rotate (Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }

		public void Rotate (float x, float y, float z, Space relativeTo) {
			if (relativeTo == Space.Self) Rotate(new Vector3(x, y, z));
			else rotation = Quaternion.Euler(new Vector3(x, y, z)) * rotation;
		}

		public void LookAt (Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}

	public class RectTransform : Transform {}
}
