// Stands in for the Unity engine: a camera, with the projection maths between screen and world (nothing is rendered).
using System;
using System.Collections.Generic;
using UnityEngine.Hosting;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		float m_aspect = -1f;

		public float fieldOfView { get; set; } = 60f;
		float m_nearClipPlane = float.NaN;

		/// <summary>A camera of a scene or prefab that has no file here is the game's usual one, a 2D camera: orthographic, one
		/// unit half the screen high (a map's, and a UI root's, whose root scales the UI's pixels to that).</summary>
		public float orthographicSize { get; set; } = 1f;
		public bool orthographic { get; set; } = true;

		/// <summary>Such a camera under a UI root is NGUI's, which sees from ten units behind it, so its rays meet the UI in front of it.</summary>
		public float nearClipPlane
		{
			get
			{
				if (!float.IsNaN(m_nearClipPlane)) return m_nearClipPlane;
				for (Transform t = transform.parent; t != null; t = t.parent) {
					if (t.name.EndsWith("UIRoot")) return -10f;
				}
				return 0.3f;
			}
			set { m_nearClipPlane = value; }
		}
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		/// <summary>The viewport, as fractions of the screen.</summary>
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

		Rect pixelRect
		{
			get { Rect r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); }
		}

		public float aspect
		{
			get { Rect r = pixelRect; return m_aspect > 0f ? m_aspect : (r.height > 0f ? r.width / r.height : 1f); }
			set { m_aspect = value; }
		}

		public static Camera main
		{
			get
			{
				foreach (Camera c in Enabled()) {
					if (c.tag == "MainCamera") return c;
				}
				return null;
			}
		}

		public static Camera[] allCameras { get { return Enabled().ToArray(); } }

		static List<Camera> Enabled()
		{
			List<Camera> list = new List<Camera>();
			foreach (Object o in EngineCore.FindAll(typeof(Camera), false)) {
				Camera c = (Camera)o;
				if (c.enabled) list.Add(c);
			}
			return list;
		}

		/// <summary>Half the view's height at the distance along the view direction.</summary>
		float HalfHeight(float distance)
		{
			return orthographic ? orthographicSize : (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * distance;
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Rect r = pixelRect;
			float nx = (position.x - r.x) / r.width * 2f - 1f;
			float ny = (position.y - r.y) / r.height * 2f - 1f;
			float half = HalfHeight(position.z);
			Vector3 local = new Vector3(nx * half * aspect, ny * half, position.z);
			return transform.position + transform.rotation * local;
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float half = HalfHeight(local.z);
			float nx = half == 0f ? 0f : local.x / (half * aspect);
			float ny = half == 0f ? 0f : local.y / half;
			Rect r = pixelRect;
			return new Vector3(r.x + (nx + 1f) * 0.5f * r.width, r.y + (ny + 1f) * 0.5f * r.height, local.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 origin = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			Vector3 direction = orthographic ? transform.rotation * Vector3.forward : origin - transform.position;
			return new Ray(origin, direction);
		}
	}
}
