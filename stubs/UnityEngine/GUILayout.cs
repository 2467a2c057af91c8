// Stand-in for the engine (UnityEngine): immediate-mode GUI layout, with nothing drawn and no button ever pressed.
namespace UnityEngine
{
	public sealed class GUILayoutOption
	{
		internal readonly float height;

		internal GUILayoutOption(float height)
		{
			this.height = height;
		}
	}

	public static class GUILayout
	{
		public static GUILayoutOption Height(float height)
		{
			return new GUILayoutOption(height);
		}

		public static void BeginArea(Rect screenRect)
		{
		}

		public static void EndArea()
		{
		}

		public static void FlexibleSpace()
		{
		}

		public static void Space(float pixels)
		{
		}

		public static void Label(string text, params GUILayoutOption[] options)
		{
		}

		public static bool Button(string text, params GUILayoutOption[] options)
		{
			return false;
		}
	}
}
