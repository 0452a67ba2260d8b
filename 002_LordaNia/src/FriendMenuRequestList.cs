/*
 * Shows received friend requests in a scrolling list with accept and reject buttons, sliding the
 * panel in and out. OpenMenu activates the object and fills the list from FriendManager; each pool
 * item's ChangeAct binds it to a data index and wires its buttons. A press stores the success
 * action in onRecvApply or onRecvReject and sends the request, or when offline calls the matching
 * recv method with SUCCESS directly. The recv methods run the stored action and rebuild the list
 * on success, or show an error window; an accept also shows a confirmation.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;
using static LordaNia.CGameClientProtocol;

public class FriendMenuRequestList : MonoBehaviour
{
	SlideFadeObject mTopSlideObj;
	SlideFadeObject mMenuSlideObj;
	UIButtonOnClick mBackBtn;
	ScrollView mScrlView;
	List<FriendInfo> mFriendList;
	UILabelCustom mFriendNumLabel;

	void OnEnable()
	{
		// mBackBtn is set in Awake, which runs before the first OnEnable.
		this.mBackBtn.onClickEvent += this.ClickBackBtn;
	}
	void OnDisable()
	{
		this.mBackBtn.onClickEvent -= this.ClickBackBtn;
	}
	void Awake()
	{
		this.mTopSlideObj = this.gameObject.FindObject("PageTitle").AddComponent<SlideFadeObject>();
		this.gameObject.SetUIPageTitle(
			StringManager.Instance.GetString("FRIEND_FRIEND_REQUEST_LIST_MENU"),
			null
		);
		this.mBackBtn = this.gameObject.FindObject("BackBtn").GetComponent<UIButtonOnClick>();
		this.mScrlView = this.gameObject.FindObject("ScrollView").GetComponent<ScrollView>();
		this.mScrlView.SetPrefab((GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/FriendUI/FriendUI_ScrlItem.prefab", typeof(GameObject)));
		this.mMenuSlideObj = this.gameObject.FindObject("Scroll").AddComponent<SlideFadeObject>();
		this.mFriendNumLabel = this.gameObject.FindObject("FriendNum").GetComponent<UILabelCustom>();

		this.mFriendNumLabel.text = string.Empty;
		// Starts hidden until OpenMenu.
		this.gameObject.SetActive(false);
	}
	public void SetScrollObj()
	{
		// Lists only received requests; this is a copy holding FriendManager's own entries, so an
		// entry changed here changes there, and a removal is made in friend_info too.
		this.mFriendList = FriendManager.Instance.GetFriendReceiveList();
		// Shows friend_num rather than this list's count, since this list holds requests, not
		// friends.
		this.mFriendNumLabel.text = StringManager.Instance.GetString("FRIEND_MENU_FRIEND_NUM")+FriendManager.Instance.friend_num+"/"+PlayerData.Instance.MaxFriend;

		this.mScrlView.SetScrollView(this.mFriendList.Count);
		for(int i=0;i<this.mScrlView.GetPoolSize();++i)
		{
			// Pool items past the number of requests are left unbound.
			if(i >= this.mScrlView.ItemNum)
			{
				continue;
			}
			ScrollItem scroll_item = this.mScrlView.GetScrollItemObject(i);
			var sclrItem = scroll_item.SafeGetComponent<FriendMenuScrlItem>();
			scroll_item.ChangeAct = (dataIndex)=>{
				sclrItem.SetFriendInfo(this.mFriendList[dataIndex]);
				sclrItem.SetType(FriendMenuScrlItem.FRIEND_LIST_TYPE.FRIEND_REQUEST_LIST);

				sclrItem.onDecBtnAct = ()=>{
					// A single field that each press overwrites; the response runs whatever was
					// stored last.
					this.onRecvApply = ()=>{
						// The entry becomes a friend in FriendManager's list in place, so its other
						// friends and requests stay.
						this.mFriendList[dataIndex].status = (int)FRIEND_STATUS.FRIEND;
						this.mFriendList.RemoveAt(dataIndex);
						// Clamped at MaxFriend: with friend_num at 50 and MaxFriend 50 it stays
						// 50.
						FriendManager.Instance.friend_num = (int)Mathf.Clamp((FriendManager.Instance.friend_num + 1),0,PlayerData.Instance.MaxFriend);
						// Rebuilds so the remaining items get indexes that match the shorter list.
						this.SetScrollObj();
					};
					if(AppManager.IsNetOffline)
					{
						this.recv_friend_request_apply_r(RESULT_CODE.SUCCESS);
						return;
					}
					NetworkManager.Instance.Protocol.send_friend_request_apply(this.mFriendList[dataIndex].player_summary_info.player_uniqid);
				};
				sclrItem.onRejectBtnAct = ()=>{
					this.onRecvReject = ()=>{
						// The rejected request is dropped from FriendManager as well, unlike an
						// accepted one.
						FriendManager.Instance.friend_info.Remove(this.mFriendList[dataIndex]);
						this.mFriendList.RemoveAt(dataIndex);
						this.SetScrollObj();
					};
					if(AppManager.IsNetOffline)
					{
						this.recv_friend_request_reject_r(RESULT_CODE.SUCCESS);
						return;
					}
					NetworkManager.Instance.Protocol.send_friend_request_reject(this.mFriendList[dataIndex].player_summary_info.player_uniqid);
				};
			};
			// Binds the item to its current data index right away.
			scroll_item.ChangeItem(scroll_item.itemDataIndex);
		}
	}
	#region 更新用関数
	/// <summary> フレンド申請承諾 </summary>
	System.Action onRecvApply = ()=>{};
	/// <summary> フレンド申請拒否 </summary>
	System.Action onRecvReject = ()=>{};

	#endregion 更新用関数

	#region　定型構文
	public void OpenMenu(System.Action endAct = null)
	{
		this.gameObject.SetActive(true);
		// All buttons are off until the title slide ends.
		UIButtonOnClick.SetAllActive(false);

		this.SetScrollObj();

		this.mTopSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT,0.4f,0,()=>{
			UIButtonOnClick.SetAllActive(true);
			endAct.Call();
		});

		this.mMenuSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT,0.4f,0,()=>{
		});
	}
	private void CloseMenu(System.Action endAct = null)
	{
		UIButtonOnClick.SetAllActive(false);

		// The object is hidden only after the title slide finishes, and then endAct runs.
		this.mTopSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT,0.4f,0,()=>{
			this.gameObject.SetActive(false);
			UIButtonOnClick.SetAllActive(true);
			endAct.Call();
		});

		this.mMenuSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT,0.4f,0,()=>{
		});
	}
	public void ClickBackBtn(GameObject obj)
	{
		this.CloseMenu(()=>{
			FriendMenuScene.Instance.SetState(FriendMenuScene.STATE.MENU_START);
		});
	}
	#endregion

	#region 通信データ
	/// <summary> フレンド申請承諾応答 </summary>
	public bool recv_friend_request_apply_r(RESULT_CODE ret)
	{
		if(ret != RESULT_CODE.SUCCESS)
		{
			// Each known error code picks its own message; any other code gets a general friend
			// error message.
			string errorMessage = string.Empty;
			// フレンド申請中エラー
			if(ret == RESULT_CODE.ERROR_FRIEND_APPLY_ALREADY_REQUEST)
			{
				errorMessage = StringManager.Instance.GetString("FRIEND_APPLY_ALREADY_REQUEST_ERROR");
			}
			// すでにフレンド
			else if(ret == RESULT_CODE.ERROR_FRIEND_APPLY_ALREADY_FRIEND)
			{
				errorMessage = StringManager.Instance.GetString("FRIEND_APPLY_ALREADY_FRIEND_ERROR");
			}
			// 自分のフレンドが満員
			else if(ret == RESULT_CODE.ERROR_FRIEND_IS_MAX_SELF)
			{
				errorMessage = StringManager.Instance.GetString("FRIEND_IS_MAX_SELF_ERROR");
			}
			// 相手のフレンドが満員
			else if(ret == RESULT_CODE.ERROR_FRIEND_IS_MAX_OTHERS)
			{
				errorMessage = StringManager.Instance.GetString("FRIEND_IS_MAX_OTHERS_ERROR");
			}
			else
			{
				errorMessage = StringManager.Instance.GetString("FRIEND_ERROE");
			}
			// The stored action is skipped, so the request stays in the list.
			this.SetWin(errorMessage);
			return true;
		}
		this.onRecvApply.Call();
		// Shown after the list is rebuilt, on both the online and offline paths.
		this.SetWin(StringManager.Instance.GetString("FRIEND_APPLY_OK"));
		return true;
	}
	/// <summary> フレンド申請拒否応答 </summary>
	public bool recv_friend_request_reject_r(RESULT_CODE ret)
	{
		if(ret != RESULT_CODE.SUCCESS)
		{
			// A failed reject only shows a window; the request stays listed.
			string errorMessage = StringManager.Instance.GetString("LOCAL_RECIEVE_FAILED_DATA");
			this.SetWin(errorMessage);
			return true;
		}
		this.onRecvReject.Call();
		return true;
	}
	#endregion

	public void SetWin(string str)
	{
		SystemWindow systemWindow = new SystemWindow();
		systemWindow.Open(string.Empty,str,()=>{
			return true;
		});
	}
}
