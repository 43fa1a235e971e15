// Stand-in for the Unity engine (not Unity itself): the object model the scripts run on,
// GameObjects holding components, with only the members the project calls.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		/// <summary>
		/// Removal happens at once here, unlike Unity, which destroys objects only after the
		/// current frame's updates.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Component component = obj as Component;
			if (component != null)
				component.gameObject.components.Remove(component);
			else
				Engine.objects.Remove((GameObject)obj);
		}

		// Finds a method by name, private ones too, as Unity does for its messages.
		internal void Call(string method, object arg = null)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { arg });
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// No Awake or OnEnable runs here, unlike Unity, which calls them inside AddComponent.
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

		/// <summary>
		/// A missing receiver is ignored silently here, unlike Unity's default, which logs an
		/// error.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour)
					component.Call(methodName, value);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(go => go.activeInHierarchy && go.name == name);
		}

		/// <summary>
		/// An unknown tag gives null here, unlike Unity, which throws for a tag that is not
		/// defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(go => go.activeInHierarchy && go.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
		internal bool started;

		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour {
		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(new Engine.Timer { owner = this, method = methodName }, time);
		}

		// Runs to the first yield now; the rest resumes in the frames that Engine runs.
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(new Engine.Timer { owner = this, routine = routine });
		}
	}

	// No rotation: position is the parent's position plus localPosition.
	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 forward = new Vector3(0, 0, 1);

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
	}
}
