/*
 * Shows a frame-rate readout in a child label created by SetFpsLabel. Update rewrites it each
 * frame as 1 / deltaTime, so a 0.02 s frame shows 50.
 */
using UnityEngine;
using SydeRel;

public class FPSLabelObject : MonoBehaviour 
{
	UILabelCustom mLabel;

	void Awake()
	{
		mLabel = null;
	}

	public void SetFpsLabel(Vector3 pos)
	{
		GameObject obj = new GameObject("FPSLabel");
		obj.transform.parent = gameObject.transform;
		obj.SetLocalScale (Vector3.one);
		obj.SetLocalPosition (Vector3.zero);
		obj.layer = gameObject.layer;

		mLabel = obj.AddComponent<UILabelCustom>();

		mLabel.pivot = UIWidget.Pivot.TopLeft;
		(mLabel.gameObject).SetLocalPosition(pos);

	}

	void Update()
	{
		// Nothing shows until SetFpsLabel has run.
		if (mLabel != null)
			mLabel.text = (1.0f / Time.deltaTime).ToString();
	}
}
