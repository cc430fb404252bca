// Stand-in for the Unity engine's GameObject, Component and Transform: the scene tree, its components, their messages and blank placeholders for unset fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> s_scene = new List<GameObject>();
		private static readonly List<Type> s_building = new List<Type>();

		internal readonly List<Component> m_components = new List<Component>();
		internal bool m_activeSelf = true;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = Attach(new Transform());
			s_scene.Add(this);
		}

		public Transform transform { get; }
		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get { return m_activeSelf; } }
		public bool activeInHierarchy { get { return m_activeSelf && (transform.m_parent is null || transform.m_parent.gameObject.activeInHierarchy); } }

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that no active object carries gives null here, defined or not, unlike Unity,
			// which throws for a tag not defined in its tag manager.
			return s_scene.FirstOrDefault(go => go.tag == tag && go.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component component = Attach((Component)Activator.CreateInstance(componentType, true));
			s_building.Add(componentType);
			try
			{
				// Unity leaves an unassigned serialized reference null, but here a null GameObject
				// or component field, or a null array slot, gets a new child object from Blank,
				// unless Blank returns null for that type.
				foreach (FieldInfo f in SerializedFields(componentType))
				{
					Place(component, f);
				}
			}
			finally
			{
				s_building.RemoveAt(s_building.Count - 1);
			}
			if (activeInHierarchy)
			{
				component.Wake(true);
			}
			return component;
		}

		public T GetComponent<T>()
		{
			return m_components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentsInChildren<T>(false).FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var found = new List<T>();
			Collect(found, includeInactive);
			return found.ToArray();
		}

		public void SetActive(bool value)
		{
			if (m_activeSelf == value)
			{
				return;
			}
			bool was = activeInHierarchy;
			m_activeSelf = value;
			if (was != activeInHierarchy)
			{
				Activate(!was);
			}
		}

		internal T Attach<T>(T component) where T : Component
		{
			component.m_gameObject = this;
			m_components.Add(component);
			return component;
		}

		internal void Activate(bool on)
		{
			foreach (Component c in m_components.ToArray())
			{
				if (activeInHierarchy == on && !c.m_destroyed)
				{
					c.Wake(on);
				}
			}
			foreach (Transform child in transform.m_children.ToArray())
			{
				if (child.gameObject.m_activeSelf && child.gameObject.activeInHierarchy == on)
				{
					child.gameObject.Activate(on);
				}
			}
		}

		internal void DestroyTree()
		{
			if (m_destroyed)
			{
				return;
			}
			bool was = activeInHierarchy;
			m_activeSelf = false;
			if (was)
			{
				Activate(false);
			}
			Kill();
			transform.m_parent?.m_children.Remove(transform);
		}

		private void Kill()
		{
			foreach (Transform child in transform.m_children.ToArray())
			{
				child.gameObject.Kill();
			}
			foreach (Component c in m_components.ToArray())
			{
				if (c.m_awoken)
				{
					c.Send("OnDestroy");
				}
				c.m_destroyed = true;
			}
			m_destroyed = true;
			s_scene.Remove(this);
		}

		private void Collect<T>(List<T> found, bool includeInactive)
		{
			if (includeInactive || activeInHierarchy)
			{
				found.AddRange(m_components.OfType<T>());
				foreach (Transform child in transform.m_children)
				{
					child.gameObject.Collect(found, includeInactive);
				}
			}
		}

		private void Place(Component owner, FieldInfo f)
		{
			object value = f.GetValue(owner);
			if (value is Array array)
			{
				for (int i = 0; i < array.Length; ++i)
				{
					if (array.GetValue(i) == null)
					{
						array.SetValue(Blank(f.FieldType.GetElementType(), f.Name + i), i);
					}
				}
			}
			else if (value == null)
			{
				object blank = Blank(f.FieldType, f.Name);
				if (blank != null)
				{
					f.SetValue(owner, blank);
				}
			}
		}

		private object Blank(Type type, string name)
		{
			if (type != typeof(GameObject) && (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || s_building.Any(b => type.IsAssignableFrom(b))))
			{
				return null;
			}
			var child = new GameObject(name);
			child.transform.parent = transform;
			if (type == typeof(GameObject))
			{
				return child;
			}
			return type == typeof(Transform) ? child.transform : child.AddComponent(type);
		}
	}

	public class Component : Object
	{
		private static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();

		internal GameObject m_gameObject;
		internal bool m_awoken;

		public GameObject gameObject { get { return m_gameObject; } }
		public Transform transform { get { return m_gameObject.transform; } }

		public override string name
		{
			get { return m_gameObject.name; }
			set { m_gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return m_gameObject.GetComponent<T>();
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; !(t is null); t = t.m_parent)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found != null)
				{
					return found;
				}
			}
			return default;
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return m_gameObject.GetComponentsInChildren<T>(includeInactive);
		}

		internal void Wake(bool on)
		{
			if (on)
			{
				if (!m_awoken)
				{
					m_awoken = true;
					Send("Awake");
				}
				if (this is Behaviour behaviour && behaviour.m_enabled && !m_destroyed)
				{
					Send("OnEnable");
				}
			}
			else
			{
				if (this is Behaviour behaviour && behaviour.m_enabled)
				{
					Send("OnDisable");
				}
				(this as MonoBehaviour)?.StopAllCoroutines();
			}
		}

		internal void DestroyComponent()
		{
			if (m_destroyed || this is Transform)
			{
				return;
			}
			if (m_gameObject.activeInHierarchy)
			{
				Wake(false);
			}
			if (m_awoken)
			{
				Send("OnDestroy");
			}
			m_destroyed = true;
			m_gameObject.m_components.Remove(this);
		}

		internal void Send(string message)
		{
			if (Call(message) is IEnumerator routine)
			{
				((MonoBehaviour)this).Run(routine);
			}
		}

		internal object Call(string method)
		{
			Type type = GetType();
			if (!s_methods.TryGetValue((type, method), out MethodInfo m))
			{
				for (Type t = type; t != null && m == null; t = t.BaseType)
				{
					m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				s_methods[(type, method)] = m;
			}
			// An exception thrown inside the message reaches the caller unwrapped here, whereas
			// Unity logs such an exception and carries on.
			return m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class Transform : Component
	{
		internal Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();

		[field: SerializeField] public Vector3 localPosition { get; set; }
		[field: SerializeField] public Vector3 localScale { get; set; } = Vector3.one;
		[field: SerializeField] public Vector3 localEulerAngles { get; set; }

		/// <summary>
		/// Sums the parents' local positions only, while Unity also applies each parent's rotation
		/// and scale.
		/// </summary>
		public Vector3 position { get { return m_parent is null ? localPosition : m_parent.position + localPosition; } }
		/// <summary>
		/// Always world +Z here, while Unity rotates it by the transform's rotation.
		/// </summary>
		public Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

		public Transform parent
		{
			get { return m_parent; }
			set
			{
				bool was = gameObject.activeInHierarchy;
				m_parent?.m_children.Remove(this);
				m_parent = value;
				value?.m_children.Add(this);
				if (was != gameObject.activeInHierarchy)
				{
					gameObject.Activate(!was);
				}
			}
		}

		public Transform FindChild(string name)
		{
			// Matches only a direct child's exact name, while Unity's lookup also follows a
			// slash-separated path to deeper children.
			return m_children.FirstOrDefault(child => child.name == name);
		}
	}
}
