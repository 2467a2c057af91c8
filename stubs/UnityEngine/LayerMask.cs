// Stand-in for the engine (UnityEngine): layer names and numbers from the project settings.
namespace UnityEngine
{
	public struct LayerMask
	{
		public static int NameToLayer(string layerName)
		{
			return ProjectSettings.NameToLayer(layerName);
		}

		public static string LayerToName(int layer)
		{
			return ProjectSettings.LayerToName(layer);
		}
	}
}
