// Stand-in for Unity's objects, game objects and components: the scene is the list of every
// game object made.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject original works here; Unity also accepts a component and clones its
			// game object.
			GameObject clone = ((GameObject)original).Clone(null);
			clone.name += "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static Object[] FindObjectsOfType(Type type) =>
			GameObject.scene.SelectMany(go => go.components.Prepend<Object>(go)).Where(type.IsInstanceOfType).ToArray();

		public static Object[] FindSceneObjectsOfType(Type type) => FindObjectsOfType(type);

		// No scene is ever loaded here, so there is nothing to survive.
		public static void DontDestroyOnLoad(Object target)
		{
		}
	}

	public class GameObject : Object
	{
		public static readonly List<GameObject> scene = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
			transform = (Transform)AddComponent(typeof(Transform));
		}

		public static GameObject Find(string name) => scene.Find(go => go.name == name);

		/// <summary>
		/// An undefined tag just gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => scene.Find(go => go.tag == tag);

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component AddComponent(string className) =>
			AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null));

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

		/// <summary>
		/// includeInactive is ignored; nothing here is ever inactive.
		/// </summary>
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) =>
			components.Where(type.IsInstanceOfType).Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren(type))).ToArray();

		// A copy of this object, its components and its children, with the same local pose under parent.
		internal GameObject Clone(Transform parent)
		{
			GameObject clone = new GameObject(name) { tag = tag };
			clone.transform.Attach(parent);
			clone.transform.localPosition = transform.localPosition;
			clone.transform.localRotation = transform.localRotation;
			clone.transform.localScale = transform.localScale;
			foreach (Component component in components.Where(c => !(c is Transform)))
			{
				Component copy = component.Copy();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			foreach (Transform child in transform)
				child.gameObject.Clone(clone.transform);
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public AudioSource audio => (AudioSource)gameObject.GetComponent(typeof(AudioSource));

		public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren(typeof(T)).Cast<T>().ToArray();

		internal Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		bool on = true;

		// Turning a behaviour off calls its OnDisable.
		public bool enabled
		{
			get => on;
			set
			{
				// Turning a behaviour back on calls nothing here, while Unity calls OnEnable.
				if (on && !value)
					Engine.Send(this, "OnDisable");
				on = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);

		public static void print(object message) => Debug.Log(message);
	}
}
