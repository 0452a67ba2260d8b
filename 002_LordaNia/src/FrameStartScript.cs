/*
 * Each Update stores real time since startup in a shared static field.
 */
using UnityEngine;

/// <summary>
/// フレームスタート用
/// </summary>
public class FrameStartScript : MonoBehaviour
{
	void Update ()
	{
		FramerateCheckScript.updateStartTime = Time.realtimeSinceStartup;  
	}
}
