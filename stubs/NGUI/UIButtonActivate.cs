// Stands in for NGUI: UIButtonActivate, which shows or hides a target object when clicked.
using UnityEngine;

public class UIButtonActivate : MonoBehaviour
{
	public GameObject target;

	/// <summary>The active state a click gives the target.</summary>
	public bool state = true;

	void OnClick()
	{
		if (target != null) target.SetActive(state);
	}
}
