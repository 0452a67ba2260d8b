/*
 * Drives the MPF ranking screen, which has four views made from two choices: world or friends, and
 * top 100 or the band around the player. Results are cached per view in ranking_infos.
 * GetRankingList sends a request when the current view has no cached data, and otherwise opens the
 * menu from the cache. OpenMenu draws the player's own row from MPFManager.MPFWeekInfo and the
 * scrolling list from the cache, then slides both panels in. The left button switches world and
 * friends and keeps the top/self choice. The right button switches top and self and keeps the
 * world/friend choice. Both disable all buttons until the next slide-in finishes.
 */
using UnityEngine;
using System;
using SydeRel;
using static LordaNia.CGameClientProtocol;

public class MPFRanking : MonoBehaviour
{
    // =====================================================

    private SlideFadeObject mTopSlideObj;
    private SlideFadeObject mMenuItemSlideObj;

    private GameObject mScrlItem_Ranking;		// ランキング項目.

    /// <summary>
    /// SIZEOF is not a view; its value 4 gives the number of views and sizes ranking_infos.
    /// </summary>
    public enum DISP_MODE
    {
    	WORLD_TOP100,
    	FRIEND_TOP100,
    	WORLD_SELF100,
    	FRIEND_SELF100,
        SIZEOF
    }

    private GameObject mMyRankObject;	// 自分のランキング

    // ランキング取得データ.
    public MpfRankingInfo[][] ranking_infos = new MpfRankingInfo[(int)DISP_MODE.SIZEOF][];
    public DISP_MODE mDispMode = DISP_MODE.WORLD_TOP100;

    private UILabelCustom mBtnL_Label;		// 左ボタンのラベル
    private UILabelCustom mBtnR_Label;		// 右ボタンのラベル

    bool IsWorld()
    {
        return mDispMode == DISP_MODE.WORLD_TOP100 || mDispMode == DISP_MODE.WORLD_SELF100;
    }
    bool IsTop100()
    {
        return mDispMode == DISP_MODE.WORLD_TOP100 || mDispMode == DISP_MODE.FRIEND_TOP100;
    }

    private void Awake()
    {
        mTopSlideObj = FTBSUtility.FindObject(this.gameObject, "PageTitle").AddComponent<SlideFadeObject>();
        mMenuItemSlideObj = FTBSUtility.FindObject(this.gameObject, "MainRoot").AddComponent<SlideFadeObject>();

		if(mScrlItem_Ranking == null){
			// Loads the row prefab only once, since the field is null only on the first Awake.
			mScrlItem_Ranking = (GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/MPFUI/MPFUI_RankingList_ScrlItem.prefab",typeof(GameObject));
		}
        mMyRankObject = FTBSUtility.FindObject(this.gameObject, "MyRank");

        // タイトル
        FTBSUtility.SetUIPageTitle(this.gameObject, SydeRel.SingletonTemplate<StringManager>.Instance.GetString("MPF_PAGE_TITLE_RANKING"), ClickBackBtn);

        // 左ボタンの設定
        GameObject obj = FTBSUtility.FindObject(this.gameObject, "BtnL");
        UIButtonOnClick onClick = obj.GetComponent<UIButtonOnClick>();
        // Binds the button handlers and keeps the label components so SetRankingList can retitle
        // both buttons for the current view.
        onClick.onClickEvent = ClickL;

        obj = FTBSUtility.FindObject(obj, "LabelCustom");
        mBtnL_Label = obj.GetComponent<UILabelCustom>();

        // 右ボタンの設定
        obj = FTBSUtility.FindObject(this.gameObject, "BtnR");
        onClick = obj.GetComponent<UIButtonOnClick>();
        onClick.onClickEvent = ClickR;

        obj = FTBSUtility.FindObject(obj, "LabelCustom");
        mBtnR_Label = obj.GetComponent<UILabelCustom>();
    }
        
    /// <summary>
	/// 自分のランキングの表示設定
    /// </summary>
    /// <param name="rank_inf">Rank inf.</param>
	private void SetMyRank( MpfWeekInfo rank_inf )
    {
        // BG
        GameObject obj = mMyRankObject.gameObject;
        UISprite ng_sp = obj.GetComponent<UISprite>();

        // Ranks 1 to 3 keep their own plate and ground sprites, and 0 or anything above 4 uses set
        // 4. For example, rank 2 gives ranking_plate_2 and rank 57 gives ranking_plate_4.
        uint idx = rank_inf.rank;
        if (4 < rank_inf.rank || 1 > rank_inf.rank) idx = 4;
        ng_sp.spriteName = "ranking_plate_" + idx;

        GameObject sp = FTBSUtility.FindObject(obj, "PlayerLvSprite");
        ng_sp = sp.GetComponent<UISprite>();
        ng_sp.spriteName = "ranking_ground_" + idx;

        sp = FTBSUtility.FindObject(obj, "PlayerNameSprite");
        ng_sp = sp.GetComponent<UISprite>();
        ng_sp.spriteName = "ranking_ground_" + idx;

		TeamInfo team_info = SingletonTemplate<PlayerData>.Instance.GetCrrTeamInfo ();
		// The leader icon is the unit whose uniqid is first in the current team, looked up in
		// UnitDataManager.unit_info.
		UnitInfo leader_unit_info = SingletonTemplate<UnitDataManager>.Instance.unit_info [team_info.unit_uniqid [0]];

        // リーダーアイコン設定
        sp = FTBSUtility.FindObject(obj, "CharaIconSmall");
        UnitIcon icon = UnitDataManager.SetupIcon(leader_unit_info, sp, null);

        // ランキングテキスト
        sp = FTBSUtility.FindObject(obj, "Rank");
        // The numeric rank text appears only from rank 4 up and stays hidden for ranks 1 to 3.
        sp.SetActive(4 <= rank_inf.rank);
        UILabelCustom label = sp.GetComponent<UILabelCustom>();
        if(sp.activeSelf)
        {
            label.text = ""+rank_inf.rank + SydeRel.SingletonTemplate<StringManager>.Instance.GetString("QUEST_RANKING_RANK");
		}

		// ポイント
		sp = FTBSUtility.FindObject(obj, "Point");
		label = sp.GetComponent<UILabelCustom>();
		// The own row shows high_score from the week info, while list rows show each entry's
		// point.
		label.text = "" + rank_inf.high_score;

        // プレイヤー名
        sp = FTBSUtility.FindObject(obj, "PlayerNameLabel");
        label = sp.GetComponent<UILabelCustom>();
        label.text = SydeRel.SingletonTemplate<PlayerData>.Instance.Name;

		// レベル
		sp = FTBSUtility.FindObject(obj, "PlayerLvLabel");
		label = sp.GetComponent<UILabelCustom>();
		label.text = "" + SydeRel.SingletonTemplate<PlayerData>.Instance.Level;
    }

    /// <summary>
    /// ランキングリストの設定
    /// </summary>
    public void SetRankingList()
    {
        // 左ボタンのテキスト設定
    	string key = IsWorld() ? "QUEST_RANKING_ALL" : "QUEST_RANKING_FRIEND";
        mBtnL_Label.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString(key);

        // 右ボタンのテキスト設定
        key = IsTop100() ? "QUEST_RANKING_1_100" : "QUEST_RANKING_SELF";
        mBtnR_Label.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString(key);

        // リストの登録
        MpfRankingInfo[] rdats = ranking_infos[(int)mDispMode];

        GameObject gobj = FTBSUtility.FindObject(this.gameObject, "ScrollView");
    	ScrollView scrlView = gobj.GetComponent<ScrollView>();
		// Sets the item count before the prefab, then binds each pooled row whose index is below
		// ItemNum; pooled rows beyond the data are left untouched.
		scrlView.SetScrollView(rdats.Length);
		scrlView.SetPrefab(mScrlItem_Ranking);

		for(int i=0; i<scrlView.GetPoolSize(); ++i){
			if(scrlView.ItemNum <= i){
				continue;
			}

			ScrollItem item = scrlView.GetScrollItemObject(i);
			// The row redraws through this closure whenever it is moved to a new dataIndex. The
			// closure captures this call's rdats, so rows keep showing this view's data until
			// SetRankingList runs again.
			item.ChangeAct = (dataIndex)=>{
				GameObject iObj = ((UnityEngine.Component)item).gameObject;
				MpfRankingInfo rInf = rdats[dataIndex];
				PlayerSummaryInfo plInf = rInf.player_summary_info;

                // BG
                UISprite ng_sp = iObj.GetComponent<UISprite>();

                uint idx = rInf.rank;
                // Only the upper end is clamped here, so every rank above 4 shares set 4.
                if (4 < rInf.rank) idx = 4;
                ng_sp.spriteName = "ranking_plate_" + idx;

                gobj = FTBSUtility.FindObject(iObj, "PlayerLvSprite");
                ng_sp = gobj.GetComponent<UISprite>();
                ng_sp.spriteName = "ranking_ground_" + idx;

                gobj = FTBSUtility.FindObject(iObj, "PlayerNameSprite");
                ng_sp = gobj.GetComponent<UISprite>();
                ng_sp.spriteName = "ranking_ground_" + idx;

				// プレイヤーのフレームを光らせる.
				gobj = FTBSUtility.FindObject(iObj, "PlayerFrame");
				// Lights the frame only on the row whose player_uniqid matches the local player.
				gobj.SetActive(plInf.player_uniqid == SydeRel.SingletonTemplate<PlayerData>.Instance.PlayerInfoData.player_uniqid);

				// ユニットアイコン
				gobj = FTBSUtility.FindObject(iObj,"CharaIconSmall");
				UnitInfo uInf = UnitDataManager.GetInfo_PlayerSummaryToUnit(plInf);
				UnitIcon icon =  UnitDataManager.SetupIcon(uInf, gobj);
				icon.SetLv(plInf.leader_unit_level);

                // ランクの設定
				gobj = FTBSUtility.FindObject(iObj,"Rank");
				// Same rule as the own row: rank text appears only for rank 4 and above.
				gobj.SetActive(4 <= rInf.rank);
				UILabelCustom label = gobj.GetComponent<UILabelCustom>();
				if(gobj.activeSelf)
				{
					label.text = ""+rInf.rank + SydeRel.SingletonTemplate<StringManager>.Instance.GetString("QUEST_RANKING_RANK");
				}

				// ポイント
				gobj = FTBSUtility.FindObject(iObj,"Point");
				label = gobj.GetComponent<UILabelCustom>();
				label.text = "" + rInf.point;

                // プレイヤー名の設定
				gobj = FTBSUtility.FindObject(iObj,"PlayerNameLabel");
				label = gobj.GetComponent<UILabelCustom>();
				label.text = plInf.player_name;

				// レベル
				gobj = FTBSUtility.FindObject(iObj,"PlayerLvLabel");
				label = gobj.GetComponent<UILabelCustom>();
				label.text = "" + plInf.player_level;
			};
			// Draws the row once straight away with its current data index.
			item.ChangeItem(item.itemDataIndex);
		}
    }

    /// <summary>
    /// ランキング情報を取得
    /// </summary>
    public void GetRankingList()
    {
        // Maps the view to the server ranking type. World and friends each pick a top list or a
        // near list.
        RANKING_TYPE ranking_type = RANKING_TYPE.NONE;
        switch (mDispMode)
        {
            case DISP_MODE.WORLD_TOP100: ranking_type = RANKING_TYPE.ALL_TOP; break;
            case DISP_MODE.FRIEND_TOP100: ranking_type = RANKING_TYPE.FRIEND_TOP; break;
            case DISP_MODE.WORLD_SELF100: ranking_type = RANKING_TYPE.ALL_NEAR; break;
            case DISP_MODE.FRIEND_SELF100: ranking_type = RANKING_TYPE.FRIEND_NEAR; break;
        }

        MpfRankingInfo[] rdats = ranking_infos[(int)mDispMode];

        if (rdats == null)
        {
            // Requests the list for MPFInfo's event and current week. The menu is not opened on
            // this path, and buttons stay disabled from the click.
            SydeRel.SingletonTemplate<MPFManager>.Instance.send_mpf_ranking_get_list(SydeRel.SingletonTemplate<MPFManager>.Instance.MPFInfo.event_id, SydeRel.SingletonTemplate<MPFManager>.Instance.MPFInfo.current_week_id, (int)ranking_type);
        }
        else
        {
            OpenMenu();
        }
    }

	public void OpenMenu( System.Action endAct = null)
	{
        this.gameObject.SetActive(true);
        // Buttons stay disabled while the panels slide in and are re-enabled only in the title
        // panel's completion callback.
        UIButtonOnClick.SetAllActive(false);

        SetMyRank(SydeRel.SingletonTemplate<MPFManager>.Instance.MPFWeekInfo);
        SetRankingList();

		mTopSlideObj.StartSlideIn( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, ()=>{
            UIButtonOnClick.SetAllActive(true);
			// endAct runs after buttons are re-enabled, and only when the title slide finishes.
			endAct.Call();
		});
		mMenuItemSlideObj.StartSlideIn( SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, ()=>{
		});
	}

	private void CloseMenu( System.Action endAct = null)
	{
		UIButtonOnClick.SetAllActive(false);
		mTopSlideObj.StartSlideOut( SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, ()=>{
			// Deactivates the screen only after the title slide-out completes, then re-enables
			// buttons and runs endAct.
			this.gameObject.SetActive (false);
            UIButtonOnClick.SetAllActive(true);
			endAct.Call();
		});
		mMenuItemSlideObj.StartSlideOut( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, ()=>{
		});
	}

	/// <summary>
	/// 戻るボタンを押したとき
	/// </summary>
	private void ClickBackBtn(GameObject clickObj)
	{
        // Returns the MPF scene to its top state once the close animation ends.
        CloseMenu( ()=> { MPFScene.Instance.SetState(MPFScene.STATE.DISP_TOP); } );
    }

    /// <summary>
    /// 左ボタンを押したとき
    /// </summary>
    private void ClickL(GameObject clickObj)
	{
		UIButtonOnClick.SetAllActive(false);

		if( IsWorld() )
		{
			// For example, from WORLD_SELF100 the left button moves to FRIEND_SELF100.
			mDispMode = IsTop100() ? DISP_MODE.FRIEND_TOP100 : DISP_MODE.FRIEND_SELF100;
		}else{
			mDispMode = IsTop100() ? DISP_MODE.WORLD_TOP100 : DISP_MODE.WORLD_SELF100;
		}

        GetRankingList();
	}

    /// <summary>
    /// 右ボタンを押したとき
    /// </summary>
    void ClickR(GameObject clickObj)
	{
		UIButtonOnClick.SetAllActive(false);

		if( IsTop100() )
		{
			// For example, from FRIEND_TOP100 the right button moves to FRIEND_SELF100.
			mDispMode = IsWorld() ? DISP_MODE.WORLD_SELF100 : DISP_MODE.FRIEND_SELF100;
		}else{
			mDispMode = IsWorld() ? DISP_MODE.WORLD_TOP100 : DISP_MODE.FRIEND_TOP100;
		}

        GetRankingList();
	}
}
