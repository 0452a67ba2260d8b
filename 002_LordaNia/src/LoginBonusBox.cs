/*
 * Runs the treasure-box pick. Nine boxes pass their clicks to CheckSelectBox, which records up to
 * mSelectMax picks with LoginBonusScene. On the last pick it moves the picked indexes to the front
 * of mIndexList and switches the scene to the receive-wait state. OpenReward then opens boxes one
 * at a time in mIndexList order, matching each index against the scene's content_list. The first
 * opening enables the OK button; OK stops further chained openings and slides the panel out to the
 * LOGIN_BONUS state.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using SydeRel;
using static LordaNia.CGameClientProtocol;

public class LoginBonusBox : MonoBehaviour {

	private SlideFadeObject mSlideObj;			//　箱選択オブジェクト
	private uint mSelectCount;					//　箱選択数
	private uint mSelectMax;					//　箱選択最大値
	private UIButtonOnClick mOkBtn;				//  OKボタン
	private LoginBonusBoxObject[] mLoginBoxObj; // 宝箱オブジェクト
	private UILabelCustom mLabel;				// 連続ログイン回数
	private List<int> mSelectIndexList;			// 選んだindex
	private List<int> mIndexList;				// indexのリスト。宝箱順の指定で使う
	private int mOpenCount;                     // 宝箱を開いた数
	private	bool mIsSkip;						// スキップフラグ

	void Awake()
	{
		mSlideObj = this.gameObject.AddComponent<SlideFadeObject>();
		
		mOkBtn = FTBSUtility.FindObject(this.gameObject, "OkBtn").GetComponent<UIButtonOnClick>();
		mOkBtn.onClickEvent += ClickOkBtn;
		mOkBtn.SetActive( false );
		
		mIndexList = new List<int>();
		// There are nine boxes. mIndexList starts as 0 to 8 and sets the order in which boxes
		// open.
		mLoginBoxObj = new LoginBonusBoxObject[9];
		// 宝箱オブジェクトの設定
		for(int i = 0;i < mLoginBoxObj.Length;i++){
			mLoginBoxObj[i] = FTBSUtility.FindObject(this.gameObject, LoginBonusBoxUIObjName.Get_BoxX(i)).AddComponent<LoginBonusBoxObject>();
			mLoginBoxObj[i].SetIndex(i);
			mLoginBoxObj[i].onBoxBtnAct = CheckSelectBox;
			mIndexList.Add(i);
		}
		
		mLabel = FTBSUtility.FindObject(this.gameObject, "ConsecutiveCountLabel").GetComponent<UILabelCustom>();
		
		mSelectIndexList = new List<int>();
		mIsSkip = false;
	}
	
	public void SetData(uint select_max)
	{
		uint cons_count = LoginBonusScene.Instance.login_bonus_info.consecutive_count;
		mLabel.text = string.Format(
			StringManager.Instance.GetString("LOGIN_BONUS_LABEL_CONSECUTIVE_COUNT"),
			cons_count
		);
		
		mSelectCount = 0;
		mSelectMax = select_max;
		// There are three check rows labelled 1 to 3. Only the row where i equals select_max minus
		// one turns white with its check shown. Example: select_max 2 highlights the second row,
		// while select_max 0 wraps the uint and highlights none.
		for(int i = 0;i < 3;i++)
		{
			GameObject checkObj = FTBSUtility.FindObject(this.gameObject, LoginBonusBoxUIObjName.Get_LoginDaysCheckX(i));
			UIWidget checkWidget = checkObj.GetComponent<UIWidget>();
			GameObject checkSpr = FTBSUtility.FindObject(checkObj, "Check");
			UILabelCustom checkLabel = FTBSUtility.FindObject(checkObj, "LabelCustom").GetComponent<UILabelCustom>();
			checkLabel.text = string.Format(
				StringManager.Instance.GetString("LOGIN_BONUS_LABEL_SELECT_BOX_NUM"),
				(i + 1)
			);
			if(i == (mSelectMax - 1)){
				checkSpr.SetActive(true);
				checkWidget.color = Color.white;
				checkLabel.color = Color.white;
			}else{
				checkSpr.SetActive(false);
				checkWidget.color = Color.grey;
				checkLabel.color = Color.grey;
			}
		}
	}
	
	public void OpenReward()
	{
		LoginBonusContentInfo[] list = LoginBonusScene.Instance.content_list;
		// Scans content_list for the entry whose index is next in mIndexList. Only that entry is
		// opened, and it counts as picked if its index is in mSelectIndexList.
		list.Length.Times((i)=>{
			if(mIndexList[mOpenCount] == list[i].index){
				OpenReward(
					(int)list[i].index,
					list[i].item_set_id,
					mSelectIndexList.Contains((int)list[i].index),
					()=>{
						// This runs when the box animation ends. The first finished box enables
						// OK, and then the next box opens unless OK was pressed or every content
						// entry has been opened.
						if(mOpenCount == 0){
							OkBtnActive();
						}
						mOpenCount++;
						if(mOpenCount < list.Length){
							if(!mIsSkip){
								OpenReward();
							}
						}
					}
				);
				return;
			}
		});
	}

	private void OpenReward(int index, uint item_set_id, bool isSelect, System.Action endAct)
	{
		mLoginBoxObj[index].SetReward(item_set_id, isSelect ,endAct);
	}
	
	public void OkBtnActive()
	{
		mOkBtn.SetActive( true );
	}

	/// <summary>
	/// メニューを開く
	/// </summary>
	public void OpenMenu(System.Action endAct = null)
	{
		this.gameObject.SetActive( true );
		UIButtonOnClick.SetAllActive( false );

		mSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0f, () => {
			// アニメーション終了
			UIButtonOnClick.SetAllActive( true );
			endAct.Call();
		});
	}

	/// <summary>
	/// メニューを閉じる
	/// </summary>
	private void CloseMenu(System.Action endAct = null)
	{
		UIButtonOnClick.SetAllActive( false );
		mSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, 0.4f, 0f, ()=>{
			// アニメーション終了
			this.gameObject.SetActive( false );
			UIButtonOnClick.SetAllActive( true );
			endAct.Call();
		});
	}
	
	public void ClickOkBtn( GameObject obj )
	{
		// The skip flag stops the chain in OpenReward after the box that is currently animating.
		mIsSkip = true;
		CloseMenu(()=>{
			LoginBonusScene.Instance.SetState( LoginBonusScene.STATE.LOGIN_BONUS );
		});
	}
	
	public void CheckSelectBox( int index )
	{
		// Repeat clicks on a box that is already picked, and any clicks after the limit, are
		// ignored.
		if(mSelectIndexList.Contains(index) || mSelectCount >= mSelectMax)
		{
			return;
		}
		
		mSelectIndexList.Add(index);
		mLoginBoxObj[index].SetCheckSpr(true);
		
		// The pick's position (0-based, in click order) and the box index are reported to the
		// scene before the count increases.
		LoginBonusScene.Instance.SetSelectBoxIndex((int)mSelectCount, index);
		mSelectCount++;
		if(mSelectCount >= mSelectMax){
			// mOpenCount is reset so that OpenReward starts from the front of the reordered list.
			mOpenCount = 0;
			// Picked boxes move to the front in click order. Example: picking 4 and then 7 makes
			// mIndexList 4, 7, 0, 1, 2, 3, 5, 6, 8, so the picked boxes open first.
			for(int i = 0;i < mSelectIndexList.Count;i++){
				mIndexList.Remove(mSelectIndexList[i]);
			}
			mIndexList.InsertRange(0, mSelectIndexList);
			LoginBonusScene.Instance.SetState( LoginBonusScene.STATE.LOGIN_BONUS_BOX_RECV_WAIT );
		}
	}
}
