/*
 * Hides the inherited renderer, rigidbody and transform with properties that call GetComponent
 * once and reuse the result. Because they use new, only access through this type uses the cache. A
 * missing or destroyed component compares as null and is looked up again.
 */
using UnityEngine;

namespace Common
{
	public class CachableMonoBehaviour : MonoBehaviour
	{
		new public Renderer renderer
		{
			get
			{
				if (null == mRenderer)
				{
					mRenderer = GetComponent<Renderer>();
				}
				return mRenderer;
			}
		}

		new public Rigidbody rigidbody
		{
			get
			{
				if (null == mRigidbody)
				{
					mRigidbody = GetComponent<Rigidbody>();
				}
				return mRigidbody;
			}
		}

		new public Transform transform
		{
			get
			{
				if (null == mTransform)
				{
					mTransform = GetComponent<Transform>();
				}
				return mTransform;
			}
		}


		private Renderer mRenderer = null;
		private Rigidbody mRigidbody = null;
		private Transform mTransform = null;
	}
}
