/*
 * Routes the help menu's inherited close click to CloseBtnAct, which starts as an empty action.
 */
using UnityEngine;
using System;
using SydeRel;

public class BattleMenuHelp : SubMenuHelp {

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
}
