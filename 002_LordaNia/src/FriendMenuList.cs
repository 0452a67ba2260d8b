/*
 * Shows the player's friends in a scrolling list with favorite and delete buttons, sliding the
 * panel in and out. OpenMenu activates the object and fills the list from FriendManager; each pool
 * item's ChangeAct binds it to a data index and sets up its buttons. A button press stores what to
 * do on success in onRecvFavorite or onRecvDelete and either sends a request or, when offline,
 * calls the matching recv method with SUCCESS at once. The recv methods run that stored action on
 * success or show an error window; a successful delete rebuilds the list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;
using static LordaNia.CGameClientProtocol;

public class FriendMenuList : MonoBehaviour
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
			StringManager.Instance.GetString("FRIEND_FRIEND_LIST_MENU"),
			null
		);
		this.mBackBtn = this.gameObject.FindObject("BackBtn").GetComponent<UIButtonOnClick>();
		this.mScrlView = this.gameObject.FindObject("ScrollView").GetComponent<ScrollView>();
		this.mScrlView.SetPrefab((GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/FriendUI/FriendUI_ScrlItem.prefab", typeof(GameObject)));
		this.mMenuSlideObj = this.gameObject.FindObject("Scroll").AddComponent<SlideFadeObject>();
		this.mFriendNumLabel = this.gameObject.FindObject("FriendNum").GetComponent<UILabelCustom>();

		this.mFriendNumLabel.text = string.Empty;
		// Starts hidden; OpenMenu shows it.
		this.gameObject.SetActive(false);
	}
	public void SetScrollObj()
	{
		// This is a filtered copy holding FriendManager's own entries, so an entry changed here
		// changes there, and a removal is made in friend_info too.
		this.mFriendList = FriendManager.Instance.GetFriendList();
		// With 3 friends and MaxFriend 50 the label reads the prefix followed by 3/50.
		this.mFriendNumLabel.text = StringManager.Instance.GetString("FRIEND_MENU_FRIEND_NUM")+this.mFriendList.Count+"/"+PlayerData.Instance.MaxFriend;

		this.mScrlView.SetScrollView(this.mFriendList.Count);
		for(int i=0;i<this.mScrlView.GetPoolSize();++i)
		{
			// Pool items beyond the number of entries get no binding.
			if(i >= this.mScrlView.ItemNum)
			{
				continue;
			}
			ScrollItem scroll_item = this.mScrlView.GetScrollItemObject(i);
			FriendMenuScrlItem sclrItem = scroll_item.SafeGetComponent<FriendMenuScrlItem>();
			scroll_item.ChangeAct = (dataIndex)=>{
				sclrItem.SetFriendInfo(this.mFriendList[dataIndex]);
				sclrItem.SetType(FriendMenuScrlItem.FRIEND_LIST_TYPE.FRIEND_LIST);
				bool is_favorite = Convert.ToBoolean(this.mFriendList[dataIndex].is_favorite);
				sclrItem.SetFavorite(is_favorite);

				sclrItem.onFavoriteBtnAct = ()=>{
					is_favorite = Convert.ToBoolean(this.mFriendList[dataIndex].is_favorite);
					// One shared field, replaced on each press, so a response runs the action set
					// by the latest press.
					this.onRecvFavorite = ()=>{
						// Flips the value read at press time, so a favorite becomes a non-favorite
						// and the reverse.
						sclrItem.SetFavorite(!(is_favorite));
						this.mFriendList[dataIndex].is_favorite = Convert.ToByte(!(is_favorite));
					};
					if(AppManager.IsNetOffline)
					{
						this.recv_friend_favorite_r(RESULT_CODE.SUCCESS);
						return;
					}
					NetworkManager.Instance.Protocol.send_friend_favorite(this.mFriendList[dataIndex].player_summary_info.player_uniqid,Convert.ToByte(!(is_favorite)));
				};
				sclrItem.onDeleteBtnAct = ()=>{
					is_favorite = Convert.ToBoolean(this.mFriendList[dataIndex].is_favorite);
					// Favorites can't be deleted; pressing delete on one does nothing.
					if(!(is_favorite))
					{
						SystemWindow systemWindow = new SystemWindow();
						systemWindow.Open(string.Empty,StringManager.Instance.GetString("FRIEND_DELETE"),()=>{
							this.onRecvDelete = ()=>{
								// Removed from FriendManager's list itself, so the sent and received
								// requests held there stay.
								FriendManager.Instance.friend_info.Remove(this.mFriendList[dataIndex]);
								this.mFriendList.RemoveAt(dataIndex);
								// Clamped to the range 0 to MaxFriend, so a count of 0 stays 0.
								FriendManager.Instance.friend_num = (int)Mathf.Clamp((FriendManager.Instance.friend_num - 1),0,PlayerData.Instance.MaxFriend);
								// Rebuilds the items so their indexes match the shortened list.
								this.SetScrollObj();
							};
							if(AppManager.IsNetOffline)
							{
								this.recv_friend_delete_r(RESULT_CODE.SUCCESS);
							}
							else
							{
								NetworkManager.Instance.Protocol.send_friend_delete(this.mFriendList[dataIndex].player_summary_info.player_uniqid);
							}
							return true;
						},()=>{
							//No
							return true;
						});
					}
				};
			};
			// Fills the item once now with its current data index.
			scroll_item.ChangeItem(scroll_item.itemDataIndex);
		}
	}
	#region 更新用関数
	/// <summary> お気に入りの更新 </summary>
	System.Action onRecvFavorite = ()=>{};
	/// <summary> フレンド削除 </summary>
	System.Action onRecvDelete = ()=>{};

	#endregion 更新用関数

	#region　定型構文
	public void OpenMenu(System.Action endAct = null)
	{
		this.gameObject.SetActive(true);
		// Buttons stay off until the title slide ends, so no press lands mid-animation.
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

		// The object is hidden only once the title slide has finished.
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
	/// <summary> フレンド削除応答 </summary>
	public bool recv_friend_delete_r(RESULT_CODE ret)
	{
		if(ret != RESULT_CODE.SUCCESS)
		{
			// On failure the stored action is not run, so the list stays as it was.
			string errorMessage = StringManager.Instance.GetString("LOCAL_RECIEVE_FAILED_DATA");
			this.SetWin(errorMessage);
			return true;
		}
		this.onRecvDelete.Call();
		return true;
	}
	/// <summary> お気に入り応答 </summary>
	public bool recv_friend_favorite_r(RESULT_CODE ret)
	{
		if(ret != RESULT_CODE.SUCCESS)
		{
			string errorMessage = StringManager.Instance.GetString("LOCAL_RECIEVE_FAILED_DATA");
			this.SetWin(errorMessage);
			return true;
		}
		this.onRecvFavorite.Call();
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
