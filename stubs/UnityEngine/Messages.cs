// Stand-in for the engine (UnityEngine): script messages found by name by reflection, any visibility.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal enum Msg
	{
		Awake,
		OnEnable,
		Start,
		Update,
		LateUpdate,
		FixedUpdate,
		OnDisable,
		OnDestroy,
		OnLevelWasLoaded,
		OnApplicationQuit
	}

	internal static class Messages
	{
		private const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		private static readonly Dictionary<Type, MethodInfo[]> s_tables = new Dictionary<Type, MethodInfo[]>();
		private static readonly Dictionary<(Type, string, int), MethodInfo> s_found = new Dictionary<(Type, string, int), MethodInfo>();

		// The method of that name on the most derived type that declares one, taking at most one
		// parameter; one with `parameters` parameters is preferred.
		internal static MethodInfo Find(Type type, string name, int parameters)
		{
			MethodInfo found;
			if (s_found.TryGetValue((type, name, parameters), out found))
			{
				return found;
			}
			for (Type t = type; found == null && t != null && t != typeof(Object); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(Declared))
				{
					int count = m.GetParameters().Length;
					if (m.Name == name && count <= 1 && !m.IsGenericMethodDefinition && (found == null || count == parameters))
					{
						found = m;
					}
				}
			}
			s_found[(type, name, parameters)] = found;
			return found;
		}

		private static MethodInfo[] Table(Type type)
		{
			MethodInfo[] table;
			if (!s_tables.TryGetValue(type, out table))
			{
				string[] names = Enum.GetNames(typeof(Msg));
				table = new MethodInfo[names.Length];
				for (int i = 0; i < names.Length; i++)
				{
					MethodInfo m = Find(type, names[i], 0);
					bool takesLevel = (Msg)i == Msg.OnLevelWasLoaded;
					if (m != null && (m.GetParameters().Length == 0 || takesLevel))
					{
						table[i] = m;
					}
				}
				s_tables[type] = table;
			}
			return table;
		}

		internal static void Send(Component c, Msg msg, object arg = null)
		{
			MethodInfo m = Table(c.GetType())[(int)msg];
			if (m == null)
			{
				return;
			}
			object result = Call(c, m, arg);
			if (msg == Msg.Start && result is IEnumerator routine && c is MonoBehaviour mb)
			{
				Coroutine.Start(mb, routine, "Start");
			}
		}

		internal static bool SendByName(Component c, string name, object arg)
		{
			MethodInfo m = Find(c.GetType(), name, arg == null ? 0 : 1);
			if (m == null)
			{
				return false;
			}
			Call(c, m, arg);
			return true;
		}

		internal static object Call(object target, MethodInfo m, object arg)
		{
			try
			{
				return m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
			catch (ArgumentException e)
			{
				Report(e);
			}
			return null;
		}

		// As the engine does, an exception from a script is printed and the frame goes on.
		internal static void Report(Exception e)
		{
			List<string> lines = new List<string> { e.GetType().Name + ": " + e.Message };
			foreach (string line in (e.StackTrace ?? "").Split('\n'))
			{
				if (line.Contains(" System.Reflection.") || line.Contains(" InvokeStub_"))
				{
					break;
				}
				lines.Add(line.TrimEnd());
			}
			Console.Error.WriteLine(string.Join(Environment.NewLine, lines));
		}
	}
}
