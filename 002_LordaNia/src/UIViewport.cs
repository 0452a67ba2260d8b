using UnityEngine;

/// <summary>
/// Attaching this script to a camera will base its viewport rectangle on 2 transforms seen by a source camera.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera	sourceCamera;
	public Transform	topLeft;
	public Transform	bottomRight;
	public float	fullSize = 1f;
	Camera	mCam;

	void Start()
	{
		mCam = camera;

		if ( sourceCamera == null )
			sourceCamera = Camera.main;
	}

	void LateUpdate()
	{
		if ( topLeft != null && bottomRight != null )
		{
			Vector3	tl = sourceCamera.WorldToScreenPoint( topLeft.position );
			Vector3	br = sourceCamera.WorldToScreenPoint( bottomRight.position );

			// Screen y grows upward, so the bottom edge comes from br. On 1000x500 with tl
			// (100,400) and br (300,100), rect is (0.1, 0.2, 0.2, 0.6).
			Rect	rect = new Rect( tl.x / Screen.width, br.y / Screen.height, ( br.x - tl.x ) / Screen.width, ( tl.y - br.y ) / Screen.height );
			// Orthographic size follows viewport height: fullSize 1 at height 0.6 gives 0.6.
			float	size = fullSize * rect.height;

			if ( rect != mCam.rect )	mCam.rect = rect;
			if ( mCam.orthographicSize != size )	mCam.orthographicSize = size;
		}
	}
}
