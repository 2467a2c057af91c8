// Stand-in for the engine (UnityEngine): which fields the engine serialises, and Instantiate's copy of an
// object tree through them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	internal static class Serial
	{
		private const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		private static readonly Dictionary<Type, FieldInfo[]> s_fields = new Dictionary<Type, FieldInfo[]>();

		// Public or [SerializeField] instance fields, not readonly or [NonSerialized], of a serialisable
		// type; private ones of base classes too.
		internal static FieldInfo[] Fields(Type type)
		{
			FieldInfo[] fields;
			if (!s_fields.TryGetValue(type, out fields))
			{
				List<FieldInfo> found = new List<FieldInfo>();
				for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(Declared))
					{
						if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && IsSerialisable(f.FieldType))
						{
							found.Add(f);
						}
					}
				}
				fields = found.ToArray();
				s_fields[type] = fields;
			}
			return fields;
		}

		internal static bool IsSerialisable(Type t)
		{
			if (t.IsArray)
			{
				return t.GetArrayRank() == 1 && IsElement(t.GetElementType());
			}
			if (IsList(t))
			{
				return IsElement(t.GetGenericArguments()[0]);
			}
			return IsElement(t);
		}

		internal static bool IsList(Type t)
		{
			return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
		}

		private static bool IsElement(Type t)
		{
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || IsPlain(t);
		}

		// A [Serializable] class or struct of the game or a stand-in, or an engine value type (Vector3...).
		internal static bool IsPlain(Type t)
		{
			if (t.IsArray || t.IsGenericType || t.IsAbstract || t.IsInterface || t.IsPrimitive || t.IsEnum
				|| typeof(Object).IsAssignableFrom(t) || typeof(Delegate).IsAssignableFrom(t) || t.Assembly == typeof(object).Assembly)
			{
				return false;
			}
			return t.IsDefined(typeof(SerializableAttribute), false) || (t.IsValueType && t.Namespace == "UnityEngine");
		}

		internal static object New(Type t)
		{
			if (t.IsValueType || t.GetConstructor(Declared & ~BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null) != null)
			{
				return Activator.CreateInstance(t, true);
			}
			return RuntimeHelpers.GetUninitializedObject(t);
		}

		// As the engine's deserialisation leaves them: no null strings, arrays, lists or plain class
		// instances in serialised fields.
		internal static void Normalise(object target, int depth)
		{
			foreach (FieldInfo f in Fields(target.GetType()))
			{
				Type t = f.FieldType;
				object value = f.GetValue(target);
				if (value == null)
				{
					if (t == typeof(string))
					{
						value = "";
					}
					else if (t.IsArray)
					{
						value = Array.CreateInstance(t.GetElementType(), 0);
					}
					else if (IsList(t))
					{
						value = Activator.CreateInstance(t);
					}
					else if (IsPlain(t) && depth < 7)
					{
						value = New(t);
					}
					f.SetValue(target, value);
				}
				if (value != null && !t.IsValueType && IsPlain(t) && depth < 7)
				{
					Normalise(value, depth + 1);
				}
			}
		}
	}

	internal static class Cloner
	{
		// A copy of the object's tree (a component's object for a component); fields are copied by the
		// serialisation rules and references into the tree point into the copy.
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject;
			if (original is Component component)
			{
				source = component.gameObject;
			}
			if (source == null)
			{
				Object asset = original.CloneAsset();
				asset.name = original.name + "(Clone)";
				return asset;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<Component> components = new List<Component>();
			GameObject root = Build(source, null, map, components);
			root.name = source.name + "(Clone)";
			if (position.HasValue)
			{
				root.transform.m_localPosition = position.Value;
				root.transform.m_localRotation = rotation.Value;
			}
			foreach (Component c in components)
			{
				Component copy = (Component)map[c];
				Copy(c, copy, map);
				Serial.Normalise(copy, 0);
			}
			if (root.activeInHierarchy)
			{
				EngineLoop.Activate(root);
			}
			return map[original];
		}

		private static GameObject Build(GameObject source, Transform parent, Dictionary<Object, Object> map, List<Component> components)
		{
			GameObject go = new GameObject(source.name);
			go.SetActiveRaw(source.activeSelf);
			go.m_tag = source.m_tag;
			go.layer = source.layer;
			Transform from = source.transform;
			Transform to = go.transform;
			to.AttachTo(parent);
			to.m_localPosition = from.m_localPosition;
			to.m_localRotation = from.m_localRotation;
			to.m_localScale = from.m_localScale;
			map[source] = go;
			map[from] = to;
			foreach (Component c in source.m_components)
			{
				if (!(c is Transform))
				{
					Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
					EngineLoop.Attach(go, copy);
					map[c] = copy;
					components.Add(c);
				}
			}
			foreach (Transform child in from.m_children)
			{
				Build(child.m_gameObject, to, map, components);
			}
			return go;
		}

		private static void Copy(object source, object target, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in Serial.Fields(source.GetType()))
			{
				f.SetValue(target, Value(f.GetValue(source), f.FieldType, map));
			}
		}

		private static object Value(object value, Type type, Dictionary<Object, Object> map)
		{
			if (value == null || value is string || type.IsPrimitive || type.IsEnum)
			{
				return value;
			}
			if (value is Object o)
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			if (value is Array array)
			{
				Type element = type.GetElementType();
				Array copy = Array.CreateInstance(element, array.Length);
				for (int i = 0; i < array.Length; i++)
				{
					copy.SetValue(Value(array.GetValue(i), element, map), i);
				}
				return copy;
			}
			if (value is IList list)
			{
				Type element = type.GetGenericArguments()[0];
				IList copy = (IList)Activator.CreateInstance(type);
				foreach (object item in list)
				{
					copy.Add(Value(item, element, map));
				}
				return copy;
			}
			if (type.IsValueType && type.Namespace == "UnityEngine")
			{
				return value;
			}
			// Each copy takes the instance's own runtime type, so a derived object held in a field
			// of a base class type stays derived, while Unity serialises such a field by its
			// declared type and the copy becomes a base instance.
			object plain = Serial.New(value.GetType());
			Copy(value, plain, map);
			return plain;
		}
	}
}
