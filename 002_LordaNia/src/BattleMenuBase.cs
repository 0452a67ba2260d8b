/*
 * Wraps the battle menu in a dimming fade. OpenBaseMenu darkens the screen to half-opaque black
 * and then opens the menu. The menu's back button leads to CloseBaseMenu, which slides the menu
 * out, fades the screen back and runs mEndAct. The menu object is built on the first open and
 * reused afterwards.
 */
using UnityEngine;
using System;
using SydeRel;

public class BattleMenuBase : MonoBehaviour {
	
	private FadeBg mFade;

	private BattleMenu mBattleMenu;

	// 終了時アクション
	public Action mEndAct;
	
	void Awake () {
		// フェード用
		{
			// Created in Awake, so the fade exists before any open or close call.
			mFade = new FadeBg();
		}
	}
	
	// 開く
	public void OpenBaseMenu() {
		Color orgColor = Color.black;
		orgColor.a = 0.0f;

		Color endColor = Color.black;
		endColor.a = 0.5f;
		
		mFade.SetActive(true);
		
		// Black goes from alpha 0 to 0.5 over 0.25 s across the full screen; the menu opens only
		// when the fade completes.
		mFade.StartFadeTexture( gameObject,
		                       orgColor,
		                       endColor,
		                       -1,
		                       0.25f ,
		                       FadeManager.FADE_DISP_TYPE.FULL_SCREEN, 
		                       null, 
		                       () => {
			
			OpenMenu();
		}, Easing.TYPE.LINER);
	}
	
	// 閉じる
	public void CloseBaseMenu() {
		
		// Order: menu slide-out, menu deactivation, fade from 0.5 back to 0, fade hidden, then
		// mEndAct.
		mBattleMenu.CloseMenu(() => {
			mBattleMenu.SetActive(false);
		
			Color orgColor = Color.black;
			orgColor.a = 0.5f;
			
			Color endColor = Color.black;
			endColor.a = 0.0f;
			
			mFade.SetActive(true);
			
			mFade.StartFadeTexture(gameObject,
			                       orgColor,
			                       endColor,
			                       -1,
			                       0.25f ,
			                       FadeManager.FADE_DISP_TYPE.FULL_SCREEN,  
			                       null, 
			                       () => {
				mFade.SetActive(false);
			
				mEndAct.Call();
			}, Easing.TYPE.LINER);
		});
		
	}
	
	
	// メニュー開く
	public void OpenMenu(){

		// 初回だけ生成する
		if(mBattleMenu == null){
			// メニュー出現
			GameObject battleMenuUI = gameObject.createUIGameObject("AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleMenuUI.prefab");
			mBattleMenu = battleMenuUI.AddComponent<BattleMenu>();
			mBattleMenu.CloseBtnAct = () => {
				CloseBaseMenu();
			};
		}
		
		
		mBattleMenu.SetActive(true);
		mBattleMenu.OpenMenu();
	}
	
	// メニュー閉じる
	public void CloseMenu(){
		// Expects OpenMenu to have run first, since mBattleMenu is only created there.
		mBattleMenu.CloseMenu();
	}

}
