/*
 * Fills one character slot with a unit's icon, name, attack and HP. It also hooks the slot's OkBtn
 * so that a click passes the slot index to the callback it was given.
 */
using UnityEngine;
using System;
using SydeRel;

public class Tutorial_CharaSelectSceneItem : MonoBehaviour
{

	private int mIndex;

	void Awake()
	{

	}

	public void SetData(UnitData data, int index, Action<int> btnAct)
	{
		mIndex = index;

		GameObject icon  = FTBSUtility.FindObject(gameObject, "CharaIcon");
		UnitDataManager.SetupIcon(data.Id, icon, null);

		UILabelCustom name = FTBSUtility.FindObject(gameObject, "CharaNameLabel").GetComponent<UILabelCustom>();
		name.text = data.Name;

		UILabelCustom atk = FTBSUtility.FindObject(gameObject, "CharaAtkNumLabel").GetComponent<UILabelCustom>();
		atk.text = data.AtkValue.ToString();

		UILabelCustom hp = FTBSUtility.FindObject(gameObject, "CharaHpNumLabel").GetComponent<UILabelCustom>();
		hp.text = data.HpValue.ToString();

		UIButtonOnClick okBtn = FTBSUtility.FindObject(gameObject, "OkBtn").GetComponent<UIButtonOnClick>();
		// The handler reads mIndex when the button is clicked, so a later SetData call changes
		// which index a click reports.
		okBtn.onClickEvent = (GameObject obj) =>
		{
			btnAct.Call(mIndex);
		};
	}

}
