/*
 * Runs the friend screen as a state machine. Awake loads unit data, builds the base and top UI
 * prefabs under "UIRoot", registers state objects for most STATE values and enters MENU_START, and
 * Update advances the machine every frame. The start state hands off to a wait state that asks the
 * server for the friend list (or builds ten random entries offline) and stays there until
 * recv_friend_get_list_r switches to MENU_TOP. The top, list, request-list and search states each
 * open their sub-menu through mSubMenuTop and set a help text, while MENU_END loads "QuestScene".
 * The other recv_ handlers pass the server result code to the sub-menu that sent the request.
 */
using UnityEngine;
using SydeRel;

public class FriendMenuScene : MonoBehaviour
{
	/// <summary>
	/// Values index the state manager's slots, and SIZEOF is passed as the slot count, so it must
	/// stay last.
	/// </summary>
	public enum STATE
	{
		NONE,
		MENU_START,
		MENU_GET_FRIEND_RECV_WAIT,
		MENU_TOP,

		MENU_FRIEND_LIST,
		MENU_FRIEND_LIST_RECV,
		
		MENU_FRIEND_REQUEST_LIST,
		MENU_FRIEND_REQUEST_LIST_RECV,

		MENU_FRIEND_SERCH,
		MENU_FRIEND_SERCH_LIST_RECV,

		MENU_END,

		SIZEOF
	}
	
	// ステートマネージャー
	private CStateManager<FriendMenuScene> mFSM;

	private GameObject mUIRootObj;

	private GameObject mUIBaseObj;

	private FriendMenuTop mSubMenuTop;
	
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so Instance is null before the scene wakes and after
	/// it is destroyed.
	/// </summary>
	private static FriendMenuScene mInstance = null;
	public static FriendMenuScene Instance
	{
		get { return mInstance; }
	}

	void Awake()
	{
		mInstance = this;
		SingletonTemplate<UnitDataManager>.Instance.Load();

		mUIRootObj = FTBSUtility.FindObject(gameObject, "UIRoot");
		mUIBaseObj = FTBSUtility.createUIGameObject( mUIRootObj , "AssetBundleData/Scene/Home/Prefab/UI/FriendUI/FriendUI_Base.prefab" );
		GameObject tTopMenuObj = FTBSUtility.createUIGameObject(mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/FriendUI/FriendUI_Top.prefab");
		// FriendMenuTop is added at runtime, and its FriendList, FriendRequestList and FriendSerch
		// members are what the Open* and recv_ methods below reach, so all of them depend on this
		// object.
		mSubMenuTop = tTopMenuObj.AddComponent<FriendMenuTop>();

		mFSM = new CStateManager<FriendMenuScene> (this, (int)STATE.SIZEOF);
		
		mFSM.add((int)STATE.NONE			 , new FriendMenuScene_None());			//　何もしていない状態
		mFSM.add((int)STATE.MENU_START		 , new FriendMenuScene_Start());
		mFSM.add((int)STATE.MENU_GET_FRIEND_RECV_WAIT , new FriendMenuScene_RecvWaite());
		mFSM.add((int)STATE.MENU_TOP		 , new FriendMenuScene_Top());	//	フレンド画面Top
		mFSM.add((int)STATE.MENU_FRIEND_LIST , new FriendMenuScene_FriendList());	//	フレンド画面フレンドリスト
		mFSM.add((int)STATE.MENU_FRIEND_REQUEST_LIST , new FriendMenuScene_FriendRequestList());	//	フレンド画面フレンド申請リスト
		mFSM.add((int)STATE.MENU_FRIEND_SERCH , new FriendMenuScene_FriendSerch());	//	フレンド画面フレンド検索
		mFSM.add((int)STATE.MENU_END		 , new FriendMenuScene_End());	//	フレンド画面終了

		// FriendMenuScene_Start.begin moves straight on to MENU_GET_FRIEND_RECV_WAIT, so the
		// friend list is requested as the scene wakes.
		SetState(STATE.MENU_START);
	}
	
	void Update()
	{
		// Every state's update is empty, so transitions come only from begin methods, the protocol
		// handlers and outside SetState calls.
		mFSM.update();
	}
	
	void OnDestroy()
	{
		mInstance = null;
	}

	public void SetState( STATE state )
	{
		mFSM.setState ((int)state);
	}

	public void OpenTopMenu()
	{
		mSubMenuTop.OpenMenu(null);
	}
	
	public void OpenFriendListMenu()
	{
		mSubMenuTop.FriendList.OpenMenu(null);
	}

	public void OpenFriendRequestMenu()
	{
		mSubMenuTop.FriendRequestList.OpenMenu(null);
	}

	public void OpenFriendSerchMenu()
	{
		mSubMenuTop.FriendSerch.OpenMenu(null);
	}

	public void CloseTopMenu()
	{
		// Leaving the friend screen loads another scene rather than entering a further state.
		AppManager.LoadLevel("QuestScene");
	}


	#region プロトコル受け取り
	/// <summary>
	/// The param is never read, which lets the offline path call this with null; it only moves the
	/// machine to MENU_TOP.
	/// </summary>
	public bool recv_friend_get_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendGetListR param)
	{
		SetState (STATE.MENU_TOP);
        return true;
	}

	/// <summary>
	/// All three search replies share one handler on the search menu and differ only in the
	/// SERCH_TYPE passed, so the menu can tell which kind of search answered.
	/// </summary>
	public bool recv_friend_search_recommend_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendSearchRecommendR param)
	{
		mSubMenuTop.FriendSerch.recv_friend_search_r((RESULT_CODE)param.result,FriendMenuSerch.SERCH_TYPE.RECOMMEND);
		return true;
	}

	public bool recv_friend_search_id_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendSearchIdR param)
	{
		mSubMenuTop.FriendSerch.recv_friend_search_r((RESULT_CODE)param.result, FriendMenuSerch.SERCH_TYPE.ID);
		return true;
	}

	public bool recv_friend_search_name_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendSearchNameR param)
	{
		mSubMenuTop.FriendSerch.recv_friend_search_r((RESULT_CODE)param.result, FriendMenuSerch.SERCH_TYPE.NAME);
		return true;
	}

	/// <summary>
	/// A friend-request reply goes to the search sub-menu, not to the request list.
	/// </summary>
	public bool recv_friend_request_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendRequestR param)
	{
		mSubMenuTop.FriendSerch.recv_friend_request_r((RESULT_CODE)param.result);
		return true;
	}

	public bool recv_friend_request_apply_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendRequestApplyR param)
	{
		mSubMenuTop.FriendRequestList.recv_friend_request_apply_r((RESULT_CODE)param.result);
		return true;
	}

	public bool recv_friend_request_reject_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendRequestRejectR param)
	{
		mSubMenuTop.FriendRequestList.recv_friend_request_reject_r((RESULT_CODE)param.result);
		return true;
	}

	public bool recv_friend_delete_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendDeleteR param)
	{
		mSubMenuTop.FriendList.recv_friend_delete_r((RESULT_CODE)param.result);
		return true;
	}

	public bool recv_friend_favorite_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendFavoriteR param)
	{
		mSubMenuTop.FriendList.recv_friend_favorite_r((RESULT_CODE)param.result);
		return true;
	}
	#endregion


	#region ステート
	/// <summary>
	/// Placeholder state with no behaviour.
	/// </summary>
	private class FriendMenuScene_None : IState<FriendMenuScene>
	{
		public FriendMenuScene_None() {}
		public void begin(FriendMenuScene that){}
		public void update(FriendMenuScene that){}
		public void end(FriendMenuScene that){}
	}
	
	private class FriendMenuScene_Start : IState<FriendMenuScene>
	{
		public FriendMenuScene_Start() {}
		public void begin(FriendMenuScene that)
		{
			// This state has no work of its own and hands off at once.
			that.SetState(STATE.MENU_GET_FRIEND_RECV_WAIT);
		}
		public void update(FriendMenuScene that){}
		public void end(FriendMenuScene that){}
	}

	private class FriendMenuScene_RecvWaite : IState<FriendMenuScene>
	{
		public FriendMenuScene_RecvWaite() {}
		public void begin(FriendMenuScene that)
		{
			// Tells FriendManager the friend menu is open.
			SingletonTemplate<FriendManager>.Instance.IsFriendMenu = true;

			// Buttons are switched off while the list is being fetched.
			UIButtonOnClick.SetAllActive (false);
			if (AppManager.IsNetOffline)
			{
				// Offline, ten fake friends are built: index i becomes the id, level and name, the
				// favorite flag and status are random, and the leader unit id is 100100001 plus a
				// random offset.
				LordaNia.CGameClientProtocol.FriendInfo[] tFriendInfos = new LordaNia.CGameClientProtocol.FriendInfo[10];
				for (int i = 0; i < tFriendInfos.Length; i++)
				{
					tFriendInfos[i] = new LordaNia.CGameClientProtocol.FriendInfo ();
					tFriendInfos[i].is_favorite = System.Convert.ToByte(RandomUtils.BoolValue);
					tFriendInfos[i].status = RandomUtils.Range(1 , 4); //1:フレンドリスト　2:フレンド申請済み 3:申請受けてる状態
					tFriendInfos[i].player_summary_info = new LordaNia.CGameClientProtocol.PlayerSummaryInfo();
					tFriendInfos[i].player_summary_info.player_uniqid = (ulong)i;
					tFriendInfos[i].player_summary_info.player_level = (uint)i;
					tFriendInfos[i].player_summary_info.player_name = i.ToString();
					tFriendInfos[i].player_summary_info.leader_unit_id = (uint)(100100001 + RandomUtils.Range(0 , 3));
					tFriendInfos[i].player_summary_info.leader_unit_level = 1;
				}
				SingletonTemplate<FriendManager>.Instance.SetFriendInfo(tFriendInfos);
				// Calling the reply handler directly gives the offline path the same transition as
				// a server reply; the return below skips the network request.
				that.recv_friend_get_list_r(null);
				return;
			}
			// The state stays here until recv_friend_get_list_r sets MENU_TOP.
			CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_friend_get_list();
		}
		public void update(FriendMenuScene that){}
		public void end(FriendMenuScene that){}
	}
	private class FriendMenuScene_Top : IState<FriendMenuScene>
	{
		public FriendMenuScene_Top() {}
		public void begin(FriendMenuScene that)
		{
			that.OpenTopMenu();
			// Only this state fades the screen in; it is the first visible state after the wait.
			AppManager.FadeIn();
			AppManager.ResetMoveLavel();
			AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_FRIEND_TOP"));
		}
		public void update(FriendMenuScene that){}
		public void end(FriendMenuScene that)
		{
			// Each display state resets the move label both on begin and on end, so one screen's
			// help text does not carry over to the next.
			AppManager.ResetMoveLavel();
		}
	}

	private class FriendMenuScene_FriendList : IState<FriendMenuScene>
	{
		public FriendMenuScene_FriendList() {}
		public void begin(FriendMenuScene that)
		{
			that.OpenFriendListMenu();
			AppManager.ResetMoveLavel();
			AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_FRIEND_LIST"));
		}
		public void update(FriendMenuScene that){}
		public void end(FriendMenuScene that)
		{
			AppManager.ResetMoveLavel();
		}
	}

	private class FriendMenuScene_FriendRequestList : IState<FriendMenuScene>
	{
		public FriendMenuScene_FriendRequestList() {}
		public void begin(FriendMenuScene that)
		{
			that.OpenFriendRequestMenu();
			AppManager.ResetMoveLavel();
			AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_FRIEND_PETITION_LIST"));
		}
		public void update(FriendMenuScene that){}
		public void end(FriendMenuScene that)
		{
			AppManager.ResetMoveLavel();
		}
	}

	private class FriendMenuScene_FriendSerch : IState<FriendMenuScene>
	{
		public FriendMenuScene_FriendSerch() {}
		public void begin(FriendMenuScene that)
		{
			that.OpenFriendSerchMenu();
			AppManager.ResetMoveLavel();
			AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_FRIEND_SEARCH"));
		}
		public void update(FriendMenuScene that){}
		public void end(FriendMenuScene that)
		{
			AppManager.ResetMoveLavel();
		}
	}

	private class FriendMenuScene_End : IState<FriendMenuScene>
	{
		public FriendMenuScene_End() {}
		public void begin(FriendMenuScene that)
		{
			// No state follows this one, since the scene is replaced.
			that.CloseTopMenu();
		}
		public void update(FriendMenuScene that){}
		public void end(FriendMenuScene that){}
	}
	#endregion ステート
}
