/*
 * Test driver: Start creates and initializes the effect manager, which registers ids "1" to "4",
 * and each arrow key plays one of those ids at the origin. Init must run first, since Play looks
 * ids up in the table it creates.
 */
using UnityEngine;
using SydeRel;

#pragma warning disable 0649

public class EffectTest : MonoBehaviour
{
	void Start ()
    {
        EffectManager.Create();
        CSingletonMonoBehaviour<EffectManager>.Instance.Init();
	}

	void Update ()
    {
        if (Input.GetKeyDown(KeyCode.LeftArrow)) {
            CSingletonMonoBehaviour<EffectManager>.Instance.Play("1", new Vector3(0, 0, 0), new Quaternion(0.0f, 0.0f, 0.0f, 0.0f));
        }
        if (Input.GetKeyDown(KeyCode.UpArrow)) {
            CSingletonMonoBehaviour<EffectManager>.Instance.Play("2", new Vector3(0, 0, 0), new Quaternion(0.0f, 0.0f, 0.0f, 0.0f));
        }
        if (Input.GetKeyDown(KeyCode.RightArrow)) {
            CSingletonMonoBehaviour<EffectManager>.Instance.Play("3", new Vector3(0, 0, 0), new Quaternion(0.0f, 0.0f, 0.0f, 0.0f));
        }
        if (Input.GetKeyDown(KeyCode.DownArrow)) {
            CSingletonMonoBehaviour<EffectManager>.Instance.Play("4", new Vector3(0, 0, 0), new Quaternion(0.0f, 0.0f, 0.0f, 0.0f));
        }
	}
}
