/*
 * Extension methods that let any component stand in for its GameObject or Transform, each reading
 * or writing through self.gameObject or self.transform. GameObjectExtensions forwards its
 * shortcuts to these through the object's transform, so a change here applies to both kinds of
 * receiver. The single-axis setters read the whole vector, change one field and write the vector
 * back.
 */
using UnityEngine;

namespace SydeRel
{
	/// <summary>
	/// Shortcuts on a component for its GameObject and Transform. "Position" is the world position,
	/// "LocalPosition" the position in the parent.
	/// </summary>
	public static class ComponentExtensions
	{
		public static void SetActive(this Component self, bool value)
		{
			// Deactivating affects the whole GameObject, so every other component on it is
			// switched off too.
			self.gameObject.SetActive(value);
		}

		/// <summary>
		/// The component of type T on the same GameObject, added when there is none.
		/// </summary>
		public static T SafeGetComponent<T>(this Component self) where T : Component
		{
			// Delegates to the GameObject version, so the find-or-add rule lives in one place.
			return self.gameObject.SafeGetComponent<T>();
		}

		public static T AddComponent<T>(this Component self) where T : Component
		{
			return self.gameObject.AddComponent<T>();
		}

		public static T GetComponentWithLog<T>(this Component self) where T : Component
		{
			// Unity's GetComponent returns null when no component of type T sits on this
			// GameObject.
			return self.GetComponent<T>();
		}

		public static T GetComponentInChildrenWithLog<T>(this Component self) where T : Component
		{
			// Unity searches this GameObject first and then its descendants, skipping inactive
			// ones by default.
			return self.GetComponentInChildren<T>();
		}

		public static Vector3 GetLocalPosition(this Component self)		{ return self.transform.localPosition; }
		public static float GetLocalPositionX(this Component self)		{ return self.transform.localPosition.x; }
		public static float GetLocalPositionY(this Component self)		{ return self.transform.localPosition.y; }
		public static float GetLocalPositionZ(this Component self)		{ return self.transform.localPosition.z; }
		public static void SetLocalPosition(this Component self, Vector3 pos)	{ self.transform.localPosition = pos; }

		public static void SetLocalPositionX(this Component self, float x)
		{
			// Transform.localPosition hands back a Vector3 copy, so assigning localPosition.x
			// directly would not compile. The axis is changed on the copy and the whole vector is
			// written back.
			Vector3 pos = self.transform.localPosition;
			pos.x = x;
			self.transform.localPosition = pos;
		}

		public static void SetLocalPositionY(this Component self, float y)
		{
			Vector3 pos = self.transform.localPosition;
			pos.y = y;
			self.transform.localPosition = pos;
		}

		/// <summary>
		/// Read, add, then set: a local x of 2 with x of 0.5 ends at 2.5. The other axes are
		/// untouched.
		/// </summary>
		public static void AddLocalPositionX(this Component self, float x)	{ self.SetLocalPositionX(self.GetLocalPositionX() + x); }
		public static void AddLocalPositionY(this Component self, float y)	{ self.SetLocalPositionY(self.GetLocalPositionY() + y); }

		public static Vector3 GetPosition(this Component self)	{ return self.transform.position; }
		public static float GetPositionX(this Component self)	{ return self.transform.position.x; }
		public static float GetPositionY(this Component self)	{ return self.transform.position.y; }
		public static void SetPosition(this Component self, Vector3 pos)	{ self.transform.position = pos; }

		public static void SetPositionY(this Component self, float y)
		{
			Vector3 pos = self.transform.position;
			pos.y = y;
			self.transform.position = pos;
		}

		public static void SetLocalScale(this Component self, Vector3 scale)	{ self.transform.localScale = scale; }

		public static void SetLocalScaleX(this Component self, float x)
		{
			Vector3 scale = self.transform.localScale;
			scale.x = x;
			self.transform.localScale = scale;
		}

		public static void SetLocalScaleY(this Component self, float y)
		{
			Vector3 scale = self.transform.localScale;
			scale.y = y;
			self.transform.localScale = scale;
		}

		public static void SetLocalEulerAngleX(this Component self, float x)
		{
			Vector3 angles = self.transform.localEulerAngles;
			angles.x = x;
			self.transform.localEulerAngles = angles;
		}

		public static void SetLocalEulerAngleY(this Component self, float y)
		{
			Vector3 angles = self.transform.localEulerAngles;
			angles.y = y;
			self.transform.localEulerAngles = angles;
		}

		public static void AddEulerAngleY(this Component self, float y)
		{
			// Works on world angles, unlike the Local setters. Unity stores the result as a
			// rotation, so a y of 350 plus 20 reads back as 10.
			Vector3 angles = self.transform.eulerAngles;
			angles.y += y;
			self.transform.eulerAngles = angles;
		}

		/// <summary>
		/// Destroys every child GameObject, keeping this one.
		/// </summary>
		public static void DestroyAllChild(this Component self)
		{
			// Unity delays Destroy until after the current update loop, so the children can be
			// enumerated safely while each is queued. They are still present, and still counted,
			// until then.
			foreach (Transform child in self.transform)
			{
				Object.Destroy(child.gameObject);
			}
		}
	}
}
