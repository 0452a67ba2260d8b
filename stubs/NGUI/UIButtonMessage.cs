// Stands in for NGUI: UIButtonMessage, which sends a named message to a target object when clicked.
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
	/// <summary>The receiver; the button's own object when none is set.</summary>
	public GameObject target;

	/// <summary>The message sent, with the button's object as its argument.</summary>
	public string functionName;

	void OnClick()
	{
		if (!enabled || string.IsNullOrEmpty(functionName)) return;
		GameObject go = target != null ? target : gameObject;
		go.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}
