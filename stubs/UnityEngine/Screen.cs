// Stand-in for the engine (UnityEngine): the screen size, fixed by the start program or a test.
namespace UnityEngine
{
	public static class Screen
	{
		private static int s_width = 1280;
		private static int s_height = 720;

		public static int width { get { return s_width; } }
		public static int height { get { return s_height; } }

		public static void SetSize(int w, int h)
		{
			s_width = w;
			s_height = h;
		}
	}
}
