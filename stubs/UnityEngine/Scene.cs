// Stand-in for the Unity engine: the scene of GameObjects and their components, with the
// lifecycle calls (Awake, OnEnable, OnDisable) the engine makes on the scripts' private methods.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Deferred to the end of the frame, as in the engine.</summary>
		public static void Destroy(Object obj)
		{
			if (!(obj is null)) EngineHost.pendingDestroy.Add(obj);
		}

		public static Object FindObjectOfType(Type type)
		{
			return EngineHost.objects.Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c));
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			EngineHost.objects.Add(this);
			AddComponent<Transform>();
		}

		public Transform transform { get; internal set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parentTransform is null || transform.parentTransform.gameObject.activeInHierarchy); } }

		public T AddComponent<T>() where T : Component
		{
			T component = (T)Activator.CreateInstance(typeof(T), true);
			component.gameObject = this;
			if (component is Transform t)
			{
				if (transform is null) { transform = t; components.Add(t); return component; }
				t.TakeOver(transform);
				components[components.IndexOf(transform)] = t;
				transform = t;
				return component;
			}
			components.Add(component);
			Serialize(component);
			if (component is EventSystems.UIBehaviour && !(transform is RectTransform)) AddComponent<RectTransform>();
			if (component is MonoBehaviour b && activeInHierarchy) Activate(b);
			return component;
		}

		// The engine fills a script's serialized arrays and strings, so they are empty, never null.
		static void Serialize(Component component)
		{
			foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (f.GetValue(component) != null || !(f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
				if (f.FieldType == typeof(string)) f.SetValue(component, "");
				else if (f.FieldType.IsArray) f.SetValue(component, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			}
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>();
			Collect(this, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject g, List<T> found)
		{
			found.AddRange(g.components.OfType<T>());
			foreach (Transform child in g.transform.children.ToList())
				if (child.gameObject.active) Collect(child.gameObject, found);
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) ActivationChanged(this, value);
		}

		static void ActivationChanged(GameObject g, bool activating)
		{
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
			{
				if (activating) Activate(b);
				else if (b.enabled && b.awoken) EngineHost.Call(b, "OnDisable");
			}
			foreach (Transform child in g.transform.children.ToList())
				if (child.gameObject.active) ActivationChanged(child.gameObject, activating);
		}

		static void Activate(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				EngineHost.Call(b, "Awake");
			}
			if (b.enabled) EngineHost.Call(b, "OnEnable");
		}

		/// <summary>Calls the named method on every script of this object, with the value when the
		/// method takes one; how the host delivers what physics, cameras and the OS would send.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy) return;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				EngineHost.Call(b, methodName, value);
		}

		public static GameObject Find(string name)
		{
			string[] parts = name.Split('/');
			if (parts.Length == 1) return EngineHost.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
			foreach (GameObject root in EngineHost.objects.Where(g => g.transform.parentTransform is null && g.active && g.name == parts[0]).ToList())
			{
				GameObject current = root;
				for (int i = 1; i < parts.Length && !(current is null); i++)
					current = current.transform.children.Select(c => c.gameObject).FirstOrDefault(c => c.active && c.name == parts[i]);
				if (!(current is null)) return current;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			return EngineHost.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (this is MonoBehaviour b && b.awoken && gameObject.activeInHierarchy)
					EngineHost.Call(b, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public static void print(object message) { Debug.Log(message); }

		/// <summary>Calls the named method after the given seconds of game time.</summary>
		public void Invoke(string methodName, float time)
		{
			EngineHost.invokes.Add(new EngineHost.Invocation { owner = this, method = methodName, due = Time.time + time });
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var coroutine = new Coroutine { owner = this, routine = routine };
			EngineHost.coroutines.Add(coroutine);
			EngineHost.Resume(coroutine);
			return coroutine;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)EngineHost.Call(this, methodName));
		}
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		Quaternion rot = Quaternion.identity;
		Vector3 euler;

		public Vector3 position { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;

		public Quaternion rotation
		{
			get { return rot; }
			set { rot = value; euler = value.eulerAngles; }
		}

		/// <summary>Each angle is kept between 0 and 360, as the engine reports them.</summary>
		public Vector3 eulerAngles
		{
			get { return euler; }
			set { euler = new Vector3(Quaternion.Wrap(value.x), Quaternion.Wrap(value.y), Quaternion.Wrap(value.z)); rot = Quaternion.Euler(euler.x, euler.y, euler.z); }
		}

		public Vector3 forward { get { return rot * Vector3.forward; } }
		public Vector3 right { get { return rot * Vector3.right; } }

		public Transform parent { get { return parentTransform; } set { SetParent(value); } }

		public Transform root { get { return parentTransform is null ? this : parentTransform.root; } }

		public void SetParent(Transform newParent)
		{
			parentTransform?.children.Remove(this);
			parentTransform = newParent;
			newParent?.children.Add(this);
		}

		/// <summary>Finds a child by name or "A/B" path, active or not.</summary>
		public Transform Find(string path)
		{
			Transform current = this;
			foreach (string part in path.Split('/'))
			{
				current = current.children.FirstOrDefault(c => c.name == part);
				if (current is null) return null;
			}
			return current;
		}

		public void Rotate(Vector3 eulers)
		{
			rotation = rot * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}

		internal void TakeOver(Transform old)
		{
			position = old.position; localScale = old.localScale; rot = old.rot; euler = old.euler;
			children = old.children;
			foreach (Transform child in children) child.parentTransform = this;
			parentTransform = old.parentTransform;
			if (!(parentTransform is null)) parentTransform.children[parentTransform.children.IndexOf(old)] = this;
		}
	}

	public class RectTransform : Transform
	{
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object waitingFor;
		internal int resumeFrame;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}
