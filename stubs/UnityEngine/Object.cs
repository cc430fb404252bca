// Stand-in for the Unity engine's UnityEngine.Object: liveness, Destroy, and Instantiate copying an object tree with its serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool m_destroyed;
		private string m_name = "";

		public virtual string name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public static implicit operator bool(Object exists)
		{
			return !(exists is null) && !exists.m_destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (a is null || b is null)
			{
				return (a is null || a.m_destroyed) && (b is null || b.m_destroyed);
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other is null && m_destroyed;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Empty in this stub, so the target gets no special handling, unlike Unity, which keeps it
		/// alive when a new scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
			{
				go.DestroyTree();
			}
			else if (obj is Component component)
			{
				component.DestroyComponent();
			}
			else if (!(obj is null))
			{
				obj.m_destroyed = true;
			}
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source is null)
			{
				return (T)original.MemberwiseClone();
			}
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject clone = CloneTree(source, null, map);
			clone.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map.ToArray())
			{
				if (pair.Key is Component)
				{
					CopyFields(pair.Key, pair.Value, map);
				}
			}
			if (clone.activeInHierarchy)
			{
				clone.Activate(true);
			}
			return (T)map[original];
		}

		private static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source.name) { tag = source.tag, m_activeSelf = source.m_activeSelf };
			go.transform.m_parent = parent;
			parent?.m_children.Add(go.transform);
			map[source] = go;
			foreach (Component c in source.m_components)
			{
				map[c] = c is Transform ? go.transform : go.Attach((Component)Activator.CreateInstance(c.GetType(), true));
			}
			foreach (Transform child in source.transform.m_children)
			{
				CloneTree(child.gameObject, go.transform, map);
			}
			return go;
		}

		internal static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField))))
					{
						yield return f;
					}
				}
			}
		}

		private static void CopyFields(object from, object to, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in SerializedFields(from.GetType()))
			{
				if (IsSerializable(f.FieldType))
				{
					f.SetValue(to, Copy(f.GetValue(from), map));
				}
			}
		}

		private static bool IsSerializable(Type t)
		{
			if (t.IsArray)
			{
				return IsSerializable(t.GetElementType());
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				return IsSerializable(t.GetGenericArguments()[0]);
			}
			return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
				|| (t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t) && !(t.Namespace ?? "").StartsWith("System"));
		}

		private static object Copy(object value, Dictionary<Object, Object> map)
		{
			switch (value)
			{
				case null:
				case string _:
				case ValueType _:
					return value;
				case Object o:
					return map.TryGetValue(o, out Object clone) ? clone : o;
				case Array source:
					Array array = Array.CreateInstance(source.GetType().GetElementType(), source.Length);
					for (int i = 0; i < source.Length; ++i)
					{
						array.SetValue(Copy(source.GetValue(i), map), i);
					}
					return array;
				case IList source:
					var list = (IList)Activator.CreateInstance(source.GetType());
					foreach (object item in source)
					{
						list.Add(Copy(item, map));
					}
					return list;
			}
			object copy = Activator.CreateInstance(value.GetType(), true);
			CopyFields(value, copy, map);
			return copy;
		}
	}
}
