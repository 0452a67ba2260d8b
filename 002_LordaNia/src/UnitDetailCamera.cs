/*
 * Moves the unit-detail camera between its starting local position and a close viewer position,
 * and resets the camera zoom and the model's rotation while doing so. StartViewerMode and
 * StartDefaultMode act only when IsViewMode differs from the requested mode, so a repeated call
 * does nothing. Position is tweened through a MoveObject and rotation and field of view through
 * ScaleObject components. Buttons are disabled for the position move and re-enabled when it ends.
 * UnitDetailModel reads IsViewMode and mCameraInitFov, and gets the reset zoom target through
 * SetZoom.
 */
using UnityEngine;
using System;
using SydeRel;

public class UnitDetailCamera : MonoBehaviour
{
	public const float MOVE_TIME = 0.5f;
	
	private Vector3		mCamInitPos;
	private GameObject	mTargetObject;
	private Camera		mCamera;
	
	public GameObject TargetObject
	{
		get { return mTargetObject; }
		set { mTargetObject = value; }
	}
	
	public bool IsViewMode
	{
		get; private set;
	}
	
	public float mCameraInitFov
	{
		get; private set;
	}
	
	//
	// Main functions
	//
	
	///<summary>Use this for initialization</summary>
	void Awake()
	{
		// The initial local position and field of view are captured once here, and
		// StartDefaultMode returns to them.
		mCamInitPos = gameObject.GetLocalPosition();
		mCamera = UnitDetail.Instance.mModelRoot.FindObject("Camera").GetComponent<Camera>();
		mCameraInitFov = mCamera.fieldOfView;
	}
	
	//
	// Open functions
	//
	
	public void Init(GameObject charaUnit)
	{
		mTargetObject = charaUnit;
	}
	
	public void StartViewerMode()
	{
		if (IsViewMode) return;
		IsViewMode = true;
		Vector3 from = mCamInitPos;
		Vector3 to = Vector3.zero;
		// The viewer position is the parent's origin raised by 0.12 on y.
		to.y = 0.12f;
		ChangeCamPos(from, to, MOVE_TIME);
		ResetModelRotate(MOVE_TIME);
	}
	
	public void StartDefaultMode(float time)
	{
		if (!IsViewMode) return;
		IsViewMode = false;
		Vector3 from = Vector3.zero;
		Vector3 to = mCamInitPos;
		ChangeCamPos(from, to, time);
		ResetCamZoom(time);
		ResetModelRotate(time);
	}
	
	private void ChangeCamPos(Vector3 from, Vector3 to, float time, Action endAction = null)
	{
		UIButtonOnClick.SetAllActive(false);
		MoveObject mo = gameObject.SafeGetComponent<MoveObject>();
		mo.StartChange(from, to, time, () =>
		{
			camera.SetLocalPosition(mo.Now());
		}, () =>
		{
			UIButtonOnClick.SetAllActive(true);
			endAction.Call();
		});
	}
	
	private void ResetCamZoom(float time = 0.5f)
	{
		ScaleObject so = gameObject.SafeGetComponent<ScaleObject>();
		// ScaleObject tweens vectors, so the field of view rides in the x component while y and z
		// stay 0.
		Vector3 from = new Vector3(mCamera.fieldOfView, 0.0f, 0.0f);
		Vector3 to   = new Vector3(mCameraInitFov, 0.0f, 0.0f);
		so.StartChange(from, to, time, () => 
		{
			mCamera.fieldOfView = so.Now().x;
		}, () =>
		{
		});
		// The model's zoom target is set to the initial field of view at once, not when the tween
		// ends.
		UnitDetail.Instance.mUnitDetailModel.SetZoom(mCameraInitFov);
	}
	
	public void ResetModelRotate(float time = 0.5f)
	{
		GameObject tgt_obj = UnitDetail.Instance.mUnitDetailModel.transform.parent.gameObject;
		ScaleObject so = tgt_obj.SafeGetComponent<ScaleObject>();
		Quaternion rot_from = tgt_obj.transform.localRotation;
		Quaternion rot_to   = Quaternion.identity;
		// The 0→1 tween serves as progress t, and each quaternion component moves linearly from
		// rot_from toward identity by t; for example, at t = 0.5, w is halfway to 1. The end
		// callback then sets identity exactly.
		so.StartChange(Vector3.zero, Vector3.one, time, () => 
		{
			float x = (rot_to.x - rot_from.x) * so.Now().x;
			float y = (rot_to.y - rot_from.y) * so.Now().x;
			float z = (rot_to.z - rot_from.z) * so.Now().x;
			float w = (rot_to.w - rot_from.w) * so.Now().x;
			tgt_obj.transform.localRotation =
				new Quaternion(rot_from.x + x, rot_from.y + y, rot_from.z + z, rot_from.w + w);
		}, () =>
		{
			tgt_obj.transform.localRotation = rot_to;
		});
		UnitDetail.Instance.mUnitDetailModel.SetZoom(mCameraInitFov);
	}
}
