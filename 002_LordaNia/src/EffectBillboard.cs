using UnityEngine;

/// <summary>
/// Turns the mesh toward the main camera each frame after movement has run.
/// </summary>
public class EffectBillboard : MonoBehaviour
{

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void LateUpdate () {
		if(Camera.main != null)
		{
            // LookAt points the local Z axis at the camera; the -90 degree X turn then makes the
            // mesh face it. Skipped while there is no main camera.
            transform.LookAt(Camera.main.transform.position);
            transform.Rotate(-90, 0, 0);
		}
	}
}
