// Stand-in for the Unity engine's scene types (UnityEngine namespace): Object, GameObject, Component,
// Transform, MonoBehaviour. Own code written from what the scripts call; Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		private string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be copied here: a Component argument fails the cast and
			// throws, whereas Unity clones the component's whole object and returns the copied
			// component.
			return Engine.Copy((GameObject)original, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Copy((GameObject)original, new KeyValuePair<Vector3, Quaternion>(position, rotation));
		}

		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) Engine.Root(go).kept = true;
		}

		public override string ToString() { return name; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public bool active = true;
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab, destroyed, kept;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.scene.Add(this);
		}

		public Transform transform { get; private set; }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		internal bool live { get { return active && !prefab && !destroyed; } }

		internal void Attach(Component component)
		{
			component.owner = this;
			components.Add(component);
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponent(need.type) == null) AddComponent(need.type);
			}
			Component component = (Component)Activator.CreateInstance(type);
			Attach(component);
			return component;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
		}

		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour script) Engine.Call(script, methodName);
			}
		}

		public static GameObject Find(string name) { return Engine.scene.Find(g => g.active && g.name == name); }

		/// <summary>
		/// A tag set on no active object gives null here, unlike Unity, which throws for a tag that
		/// is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.scene.Find(g => g.active && g.tag == tag); }
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal bool destroyed;

		public GameObject gameObject { get { return owner; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public bool active { get { return owner.active; } set { owner.active = value; } }
		public Transform transform { get { return owner.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>Setting the parent keeps the local values, so the child moves with its new parent.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				// Unity's parent setter keeps the world position instead.
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position
		{
			// The parent's localScale is ignored here, whereas Unity scales the local position by
			// the parent's scale.
			get { return parent == null ? localPosition : parent.rotation * localPosition + parent.position; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo);
		}

		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion turn = Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
			if (relativeTo == Space.Self) localRotation = localRotation * turn;
			else rotation = turn * rotation;
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		public void StartCoroutine(string methodName)
		{
			if (Engine.Call(this, methodName) is IEnumerator routine) StartCoroutine(routine);
		}

		public void StartCoroutine(string methodName, object value)
		{
			if (Engine.Call(this, methodName, value) is IEnumerator routine) StartCoroutine(routine);
		}
	}
}
