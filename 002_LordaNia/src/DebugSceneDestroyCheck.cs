/*
 * Each frame, a touch release loads the scene named by AppManager.NextSceneName.
 */
using UnityEngine;
using SydeRel;

public class DebugSceneDestroyCheck : MonoBehaviour
{
	void Update()
	{
		if( CTouch.isTouchRelease() )
		{
			Application.LoadLevel( AppManager.NextSceneName );
		}
	}
}
