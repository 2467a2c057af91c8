// Stand-in for the engine (UnityEngine): renderers and materials, as state only (nothing is drawn).
namespace UnityEngine
{
	public class Material : Object
	{
		public int renderQueue = 2000;

		public Material()
		{
		}
	}

	public class Renderer : Component
	{
		[SerializeField] private bool m_Enabled = true;
		[SerializeField] private Material m_SharedMaterial;
		public string sortingLayerName = "Default";
		public int sortingOrder;

		public bool enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}

		/// <summary>A renderer given no material draws with a blank default one.</summary>
		public Material sharedMaterial
		{
			get
			{
				if (m_SharedMaterial == null)
				{
					m_SharedMaterial = new Material();
					m_SharedMaterial.name = "Default-Material";
				}
				return m_SharedMaterial;
			}
			set { m_SharedMaterial = value; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class ParticleSystemRenderer : Renderer
	{
	}
}
