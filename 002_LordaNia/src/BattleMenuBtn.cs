/*
 * Turns clicks on the attached UIButtonOnClick into calls of onMenuAct, subscribing only while
 * enabled, and forwards activation switches to that button.
 */
using UnityEngine;
using System;
using SydeRel;

public class BattleMenuBtn : MonoBehaviour {
	
	public Action onMenuAct;
	
	private UIButtonOnClick mBtnEvent;
	
	// Use this for initialization
	void Awake () {
		mBtnEvent = GetComponent<UIButtonOnClick>();
	}
	
	void OnEnable()
	{
		mBtnEvent.onClickEvent += OpenMenu;
	}
	
	void OnDisable()
	{
		mBtnEvent.onClickEvent -= OpenMenu;
	}
	
	// メニューを出現させる
	public void OpenMenu(GameObject obj)
	{
		onMenuAct.Call();
	}

	public void SetActive(bool flg)
	{
		mBtnEvent.SetActive(flg);
	}

	public void SetOnClickActive(bool flg)
	{
		mBtnEvent.SetOnClickActive(flg);
	}
}
