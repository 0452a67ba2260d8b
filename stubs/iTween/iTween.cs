// Stands in for the iTween tweening library: MoveBy and RotateBy, moving the object linearly over game time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	private bool mRotate;
	private Vector3 mAmount;
	private Vector3 mStart;
	private float mTime = 1f;
	private float mDelay;
	private string mLoopType = "none";
	private float mElapsed;

	/// <summary>Pairs the arguments as name, value, name, value...</summary>
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	/// <summary>Moves the object by x, y, z (local units) over time seconds after delay.</summary>
	public static void MoveBy(GameObject target, Hashtable args)
	{
		Launch(target, args, false);
	}

	/// <summary>Turns the object by x, y, z whole turns over time seconds after delay.</summary>
	public static void RotateBy(GameObject target, Hashtable args)
	{
		Launch(target, args, true);
	}

	private static void Launch(GameObject target, Hashtable args, bool rotate)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.mRotate = rotate;
		tween.mAmount = new Vector3(Number(args, "x", 0f), Number(args, "y", 0f), Number(args, "z", 0f)) * (rotate ? 360f : 1f);
		tween.mTime = Number(args, "time", 1f);
		tween.mDelay = Number(args, "delay", 0f);
		tween.mLoopType = args.ContainsKey("loopType") ? args["loopType"].ToString() : "none";
		tween.mStart = rotate ? target.transform.localEulerAngles : target.transform.localPosition;
	}

	private static float Number(Hashtable args, string name, float otherwise)
	{
		return args.ContainsKey(name) ? Convert.ToSingle(args[name]) : otherwise;
	}

	void Update()
	{
		mElapsed += Time.deltaTime;
		float t = Mathf.Max(0f, mElapsed - mDelay) / mTime;
		float f;
		if (mLoopType == "loop") {
			f = t % 1f;
		}
		else if (mLoopType == "pingPong") {
			f = 1f - Mathf.Abs(t % 2f - 1f);
		}
		else {
			f = Mathf.Min(t, 1f);
		}
		if (mRotate) {
			transform.localEulerAngles = mStart + mAmount * f;
		}
		else {
			transform.localPosition = mStart + mAmount * f;
		}
		if (mLoopType == "none" && t >= 1f) {
			Destroy(this);
		}
	}
}
