// Stand-in for the engine (UnityEngine): orthographic cameras and their world/screen conversions.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// The game's cameras are never rotated, so the view is the camera's position looking along +z:
	/// it shows world y in [p.y - size, p.y + size] and x in [p.x - size * aspect, p.x + size * aspect],
	/// with screen (0, 0) at the bottom left.
	/// </summary>
	public class Camera : Behaviour
	{
		private static readonly List<Camera> s_cameras = new List<Camera>();

		public bool orthographic = true;
		public float orthographicSize = 5f;

		static Camera()
		{
			EngineLoop.WorldReset += () => s_cameras.Clear();
		}

		public Camera()
		{
			s_cameras.Add(this);
		}

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public static Camera main
		{
			get
			{
				s_cameras.RemoveAll(c => c == null);
				foreach (Camera c in s_cameras)
				{
					if (c.isActiveAndEnabled && c.gameObject.tag == "MainCamera")
					{
						return c;
					}
				}
				return null;
			}
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = transform.position;
			float halfW = orthographicSize * aspect;
			return new Vector3((position.x - p.x + halfW) / (2f * halfW) * Screen.width,
				(position.y - p.y + orthographicSize) / (2f * orthographicSize) * Screen.height,
				position.z - p.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 p = transform.position;
			float halfW = orthographicSize * aspect;
			return new Vector3(p.x - halfW + position.x / Screen.width * 2f * halfW,
				p.y - orthographicSize + position.y / Screen.height * 2f * orthographicSize,
				p.z + position.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 origin = ScreenToWorldPoint(new Vector3(position.x, position.y, 0f));
			return new Ray(origin, new Vector3(0f, 0f, 1f));
		}
	}
}
