using UnityEngine;

/// <summary>
/// Keeps an object at its designed size on screen while the camera that draws it zooms: its scale
/// follows the camera's orthographic size (1 is the designed size), so a badge on the home map
/// stays readable at every zoom.
/// </summary>
public class UISameScale : MonoBehaviour
{
	private Camera mCamera;
	private Vector3 mBaseScale;

	void Start()
	{
		mCamera = NGUITools.FindCameraForLayer(gameObject.layer);
		mBaseScale = transform.localScale;
	}

	void LateUpdate()
	{
		if (mCamera == null) { return; }
		transform.localScale = mBaseScale * mCamera.orthographicSize;
	}
}
