/*
 * Option menu whose close click runs CloseBtnAct and whose OpenMenu marks it as opened during
 * battle.
 */
using UnityEngine;
using System;
using SydeRel;

public class BattleMenuOption : SubMenuOption {
	public Action CloseBtnAct{
		get{
			return mCloseBtnAct;
		}
		set{
			mCloseBtnAct = value;
		}
	}
	private Action mCloseBtnAct = () => {};

	protected override void _Click()
    {
		mCloseBtnAct.Call();
    }

	// バトル中のオプションを行うか
	public void OpenMenu(Action endAct = null){
		// Set before the base class opens the menu, so it already holds during opening.
		mIsBattleOpend = true;
		base.OpenMenu(endAct);
	}
}
