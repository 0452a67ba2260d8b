/*
 * Runs the post-battle reward screen, which shows the quest clear reward and then the dropped
 * units and items one icon at a time. begin builds the UI from a prefab and creates one LWF effect
 * per drop (at most 25 of each), then starts a nested state machine in START. The states hand
 * control to each other through slide-in and slide-out completion callbacks, touch release, and
 * the OK buttons. Drops are revealed in sequence: each effect's end event plays the next one. The
 * shared counters mUnitCount and mItemCount pick which drop the current callback shows.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using SydeRel;

public class BattleResult_Reward_02 : IState<BattleResultScene>
{
    /// <summary>
    /// Capacity of the icon and effect arrays; the loops below write this as the literal 24 (index
    /// &gt; 24 is skipped), so only the first 25 drops of each kind are shown.
    /// </summary>
    private const int GET_MAX = 25;

    /// <summary>
    /// States of the inner machine; SIZEOF is not a state but the slot count passed to
    /// CStateManager, so it must stay last.
    /// </summary>
    public enum RESULT_REWARD02_STATE
    {
        NONE,       //空
        START,      //開始
        CLEAR,
        UNIT_START,
        ITEM_START,
        END,
        SIZEOF
    }

    /// <summary>
    /// Inner state machine. It is built in FSMSetting and advanced once per outer update call.
    /// </summary>
    private CStateManager<BattleResult_Reward_02> mFSM;

    private GameObject mUIObject;

    private GameObject mUnitOkBtn = null;
    private GameObject mItemOkBtn = null;

    /// <summary>
    /// Fixed icon slots from the prefab, indexed 0..GET_MAX-1; slot n receives the n-th revealed
    /// drop.
    /// </summary>
    private UIWidget[]              mItemObj    = null;
    private UIWidget[]              mUnitObj    = null;

    //クリア報酬
    private GameObject mClearRewardObj       = null;
    private GameObject mClearRewardItemIcon  = null;
    private GameObject mClearRewardUnitIcon  = null;
    private UILabelCustom mClearRewardItemNumLabel = null;

    /// <summary>
    /// Registered on touch release in begin and removed only by the OK-button handlers that leave
    /// this screen; the handler forwards to whatever mSkipAct holds at the time.
    /// </summary>
    private SydeRel.CTouch.TouchEventHandler mTouchEvent;
    private System.Action mSkipAct = () => { };

    private BattleResultScene mBattleResultScene;
    private bool mIsSkip;

    /// <summary>
    /// Slide/fade controllers added at runtime to the clear, unit and item panels; their completion
    /// callbacks drive most state changes.
    /// </summary>
    private SlideFadeObject     mItemSlideObj;
    private SlideFadeObject     mUnitSlideObj;
    private SlideFadeObject     mClearSlideObj;

    /// <summary>
    /// One reveal effect per shown drop; entries past the drop count stay null, so callers always
    /// bound their index by the drop list count.
    /// </summary>
    private UnitGetLwf[]        mUnitGetLwf;
    private ItemGetLwf[]        mItemGetLwf;

    /// <summary>
    /// Index of the drop being revealed; the reveal callbacks read it instead of their loop index,
    /// which assumes the reveals play strictly one after another.
    /// </summary>
    private int                 mUnitCount;
    private int                 mItemCount;

    /// <summary>
    /// Loads and wires all widgets first, then registers the touch listener, builds the FSM and
    /// enters START. SetState must come last because START plays the effects created here.
    /// </summary>
    public void begin( BattleResultScene that )
    {
        mBattleResultScene = that;

        mIsSkip = false;

        this.mUIObject  = that.SetCurrentStateUIObject( ( GameObject )FTBSUtility.getResource( "AssetBundleData/Scene/Battle/Prefab/UI/BattleResultUI/BattleResultUI_Reward02.prefab", typeof( GameObject ) ) );

        // Both kinds get GET_MAX slots regardless of how many drops there are.
        mUnitObj    = new UIWidget[ GET_MAX ];
        mUnitGetLwf = new UnitGetLwf[ GET_MAX ];

        mItemObj    = new UIWidget[ GET_MAX ];
        mItemGetLwf = new ItemGetLwf[ GET_MAX ];

        //クリア報酬
        mClearRewardObj         = FTBSUtility.FindObject( mUIObject, "RewardClearObj" );
        mClearRewardItemIcon    = FTBSUtility.FindObject( mClearRewardObj, "ItemIconSmall" );
        mClearRewardUnitIcon    = FTBSUtility.FindObject( mClearRewardObj, "CharaIconSmall" );
        mClearRewardItemNumLabel= FTBSUtility.FindObject( mClearRewardObj, "RewardClearItemNumLabel" ).GetComponent<UILabelCustom>();

        // Adds the slide controller that START uses to bring in the clear-reward panel.
        mClearSlideObj = mClearRewardObj.AddComponent<SlideFadeObject>();


        GameObject tmp_obj      = FTBSUtility.FindObject( this.mUIObject, "RewardUnitObj" );

        // Every one of the 25 slots is looked up and hidden. A prefab missing any CharaIconX(i)
        // child would make GetComponent run on a null result.
        for( int i = 0; i < mUnitObj.Length; ++i ) {
            mUnitObj[ i ]       = FTBSUtility.FindObject( tmp_obj, BattleResultUI_Reward02ObjName.Get_CharaIconX( i ) ).GetComponent<UIWidget>();
            mUnitObj[ i ].SetActive(false);
        }
        mUnitSlideObj = tmp_obj.AddComponent<SlideFadeObject>();

        // Each drop index gets its own effect under its CharaIconNoneX(i) parent; the drop's Rare
        // value selects the effect variant.
        for( int i = 0; i < that.DropUnitData.Count; i++ ) {
            if( i > 24 ) continue;

            GameObject icon_parent      = FTBSUtility.FindObject( tmp_obj, BattleResultUI_Reward02ObjName.Get_CharaIconNoneX( i ) );

            mUnitGetLwf[ i ]            = new UnitGetLwf( icon_parent, that.LwfWidgetPrefab, that.DropUnitData[ i ].Rare );
        }

        // The unit panel's OK button starts hidden; SetUnitData shows it once all units are
        // revealed.
        mUnitOkBtn      = FTBSUtility.FindObject( tmp_obj, "OkBtn" );
		{
			UIButtonOnClick click 		= mUnitOkBtn.GetComponent<UIButtonOnClick>();
			click.onClickEvent			= ClickUnitOkBtn;
			mUnitOkBtn.SetActive(false);
        }

        // The unit panel is hidden until START or CLEAR slides it in.
        mUnitSlideObj.SetActive( false );


        tmp_obj         = FTBSUtility.FindObject( mUIObject, "RewardItemObj" );
        for( int i = 0; i < mItemObj.Length; ++i ) {
            mItemObj[ i ]       = FTBSUtility.FindObject( tmp_obj, BattleResultUI_Reward02ObjName.Get_ItemIconX( i ) ).GetComponent<UIWidget>();
            mItemObj[ i ].SetActive(false);
        }
        mItemSlideObj           = tmp_obj.AddComponent<SlideFadeObject>();


        for( int i = 0; i < that.DropItemData.Count; i++ ) {
            if( i > 24 ) {
                continue;
            }
            
            GameObject icon_parent  = FTBSUtility.FindObject( tmp_obj, BattleResultUI_Reward02ObjName.Get_CharaIconNoneX( i ) );
            
            // Item rarity is not in the drop entry, so it is read from the master item data for
            // drop_id.
            MasterItemData item_data = SingletonTemplate<ItemDataManager>.Instance.GetItemData( that.DropItemData[ i ].drop_id );
            mItemGetLwf[ i ]        = new ItemGetLwf( icon_parent, that.LwfWidgetPrefab, item_data.mRare );
        }
        
        // The item panel's OK button starts hidden; the END state shows it.
        mItemOkBtn              = FTBSUtility.FindObject( tmp_obj, "OkBtn" );
		{
			UIButtonOnClick click 	= mItemOkBtn.GetComponent<UIButtonOnClick>();
			click.onClickEvent		= this.ClickItemOkBtn;
			mItemOkBtn.SetActive(false);
        }

        mItemSlideObj.SetActive( false );

        // The touch listener calls mSkipAct lazily, so later reassignments of mSkipAct take effect
        // without registering again.
        this.mTouchEvent = () =>
            {
                this.mSkipAct.Call();
            };

        // リスナーを登録しておく
        SydeRel.CTouch.OnTouchReleaseEvent += this.mTouchEvent;

        // The FSM must exist before SetState, since SetState forwards to mFSM.
        this.FSMSetting();

        SetState( RESULT_REWARD02_STATE.START );

    }

    public void update(BattleResultScene that)
    {
        this.mFSM.update();
    }

    /// <summary>
    /// Buttons may have been disabled during a reveal sequence, so leaving this state turns all
    /// buttons back on.
    /// </summary>
    public void end( BattleResultScene that )
    {
        UIButtonOnClick.SetAllActive( true );
    }

    /// <summary>
    /// Registers one state object per enum value; the int casts are the slot indices inside
    /// CStateManager.
    /// </summary>
    private void FSMSetting()
    {
        mFSM = new CStateManager<BattleResult_Reward_02>( this, (int)RESULT_REWARD02_STATE.SIZEOF );

        mFSM.add( (int)RESULT_REWARD02_STATE.NONE, new BattleResultReward02_None() );
        mFSM.add( (int)RESULT_REWARD02_STATE.START, new BattleResultReward02_Start() );

        mFSM.add( (int)RESULT_REWARD02_STATE.CLEAR, new BattleResultReward02_ClearStart() );

        mFSM.add( (int)RESULT_REWARD02_STATE.UNIT_START, new BattleResultReward02_UnitStart() );
        mFSM.add( (int)RESULT_REWARD02_STATE.ITEM_START, new BattleResultReward02_ItemStart() );

        mFSM.add( (int)RESULT_REWARD02_STATE.END, new BattleResultReward02_End() );
    }

    //ステートを変更
    public void SetState( RESULT_REWARD02_STATE state )
    {
        mFSM.setState( (int)state );
    }

    /// <summary>
    /// Wraps one unit-drop LWF animation; owners plug into its Start_unit and End events through
    /// onStartUnit and onEnd.
    /// </summary>
    public class UnitGetLwf
    {
        public UILWFObject  mLwf;
        public bool         mRare;

        public System.Action onStartUnit    = () => { };
        public System.Action onEnd          = () => { };

        //コンストラクタ
        public UnitGetLwf( GameObject root, GameObject prefab, int rare )
        {
            mRare       = false;

            GameObject lwf_obj  = NGUITools.AddChild( root, prefab );
            mLwf                = lwf_obj.GetComponent<UILWFObject>();

            string LwfResource  = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_drop_unit_1.lwfdata/battle_result_drop_unit_1";
            // Thresholds are checked from high to low: rare 5 or more uses variant 3, rare 3–4
            // uses variant 2, and anything lower keeps variant 1. For example rare 4 gives variant
            // 2 with mRare true, and rare 2 gives variant 1 with mRare false.
            if ( rare >= 5 )
            {
                LwfResource = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_drop_unit_3.lwfdata/battle_result_drop_unit_3";
                mRare       = true;
            }
            else if( rare >= 3 )
            {
                LwfResource = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_drop_unit_2.lwfdata/battle_result_drop_unit_2";
                mRare       = true;
            }
            mLwf.SetLwfResouce( LwfResource, Vector3.zero, 15, false, null );

            // The lambdas read onStartUnit and onEnd when the event fires, so callbacks assigned
            // after construction are still used. End also hides the animation object.
            mLwf.setLwfEventHandle( "Start_unit",   () => { this.onStartUnit.Call(); } );
            mLwf.setLwfEventHandle( "End",          () => { this.onEnd.Call();       mLwf.SetActive( false ); } );

            // Built inactive; Play reactivates it before playing.
            lwf_obj.SetActive( false );
        }

        public void Play()
        {
            mLwf.SetActive( true );
            mLwf.play();
        }
        public void Play( string label )
        {
            mLwf.SetActive( true );
            mLwf.play( label );
        }
    }

    /// <summary>
    /// Item counterpart of UnitGetLwf, with lower rarity thresholds, different event names and a
    /// slightly smaller scale.
    /// </summary>
    public class ItemGetLwf
    {
        public UILWFObject  mLwf;
        public bool         mRare;

        public System.Action onStartUnit    = () => { };
        public System.Action onEnd          = () => { };

        //コンストラクタ
        public ItemGetLwf( GameObject root, GameObject prefab, int rare )
        {
            mRare       = false;

            GameObject lwf_obj  = NGUITools.AddChild( root, prefab );
            mLwf                = lwf_obj.GetComponent<UILWFObject>();


            string LwfResource  = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_drop_item_1.lwfdata/battle_result_drop_item_1";
            // Rare 3 or more uses variant 3, rare 2 uses variant 2, and lower keeps variant 1; for
            // example rare 2 gives variant 2 with mRare true.
            if ( rare >= 3 )
            {
                LwfResource = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_drop_item_3.lwfdata/battle_result_drop_item_3";
                mRare       = true;

            }
            else if( rare >= 2 )
            {
                LwfResource = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_drop_item_2.lwfdata/battle_result_drop_item_2";
                mRare       = true;
            }
            mLwf.SetLwfResouce( LwfResource, Vector3.zero, 15, false, null );

            mLwf.setLwfEventHandle( "Start_normal", () => { this.onStartUnit.Call(); } );
            // The end event is named End_normal here, not End as for units; SetItemData relies on
            // this event to advance.
            mLwf.setLwfEventHandle( "End_normal",   () => { this.onEnd.Call();       mLwf.SetActive( false ); } );

            lwf_obj.SetActive( false );
            // Shrinks item effects to 90% of the prefab's scale.
            lwf_obj.SetLocalScale( new Vector3( 0.9f, 0.9f, 0.9f ) );
        }

        public void Play()
        {
            mLwf.SetActive( true );
            mLwf.play();
        }
        public void Play( string label )
        {
            mLwf.SetActive( true );
            mLwf.play( label );
        }
    }
    /// <summary>
    /// Reveals the dropped units one by one. Each effect's onStartUnit fills the next icon slot,
    /// and its onEnd either opens the unit detail for a newly obtained unit or goes straight to the
    /// next effect. After the last one, buttons are enabled and the unit OK button is shown.
    /// </summary>
    private void SetUnitData( BattleResultScene that )
    {
        //スキップ不可能にしておく
        UIButtonOnClick.SetAllActive( false );

		// With no units, it just offers the OK button so the player can move on.
		if( that.DropUnitData.Count == 0 ) {
            this.mSkipAct = () => { };
            mUnitOkBtn.SetActive(true);
			return;
		}

		int play_num    = 0;
        float delay     = 0.2f;
        float first_delay = 0.0f;

        // The scene's list of newly obtained unit ids; entries are removed as they are shown, so a
        // duplicated new id opens the detail only once.
        List<uint> newUnitList = mBattleResultScene.NewUnitList;

        for( int i = 0; i < that.DropUnitData.Count; i++ ) {
            if( i > 24 ) {
                continue;
            }
            int index = i;

            // Indexes by mUnitCount, not by i, so the slot filled is the n-th in reveal order.
            mUnitGetLwf[ i ].onStartUnit = () =>
            {
                this.mUnitObj[ mUnitCount ].SetActive(true);

                //ここでユニットセットアップ
                UnitIcon unit_icon  = UnitDataManager.SetupIcon( that.DropUnitData[ mUnitCount ].Id, this.mUnitObj[ mUnitCount ].gameObject, null );
                
                CSoundManager.PlaySe( "se99" );
            };
            // Runs when a unit effect finishes. It checks whether the unit is new, plays the rare
            // jingle, then advances, either at once or after the detail screen closes.
            mUnitGetLwf[ i ].onEnd = () =>
            {
				bool isNew = newUnitList.Contains( that.DropUnitData[ mUnitCount ].Id );
				if ( isNew ) {
						newUnitList.Remove( that.DropUnitData[ mUnitCount ].Id );
				}
				
                // Advances the counter and either finishes or plays the next effect. For 3 drops:
                // count goes 1 and 2, playing slots 1 and 2; at 3, 3 <= 3 ends the sequence. With
                // 30 drops the > 24 check ends it after the 25th.
                System.Action act = () => {
                    mUnitCount++;
                    if( that.DropUnitData.Count <= mUnitCount  ||
                       ( mUnitCount > 24 ) ) {
                    	//全表示された後にタッチ可能にしておく
                            UIButtonOnClick.SetAllActive( true );
                    	this.mSkipAct = () => { };
                        mUnitOkBtn.SetActive(true);
                    }
                    else {
                        mUnitGetLwf[ mUnitCount ].Play( "Label_out" );
                    }
                };
		
				// Uses the captured index for the rarity, while the unit lookups use mUnitCount;
				// the two match while reveals stay in order.
				if( mUnitGetLwf[ index ].mRare ) {
					//豪華レアエフェクト
					CSoundManager.PlayJingle( "jin07_RUnitGet" );
				}

                UnitDataManager.HaveInfo unit_info = SingletonTemplate<UnitDataManager>.Instance.GetHaveInfoFromUnitId( that.DropUnitData[ mUnitCount ].Id  );
				
				// Buttons are enabled so the detail screen can be used; its close callback
				// disables them again before continuing the sequence.
				if( isNew ) {
					UIButtonOnClick.SetAllActive(true);
                    SingletonTemplate<UnitDetail>.Instance.Start( unit_info, null, null, () =>
                    {
                        //スキップ不可能にしておく
                        UIButtonOnClick.SetAllActive( false );
                        act.Call();
                    } , UnitDetail.START_FLAG.FROM_RESULT | UnitDetail.START_FLAG.NEW_GET );
				}
				else {
					act.Call();
				}
            };
        }
        // Starts the chain from mUnitCount, which is 0 on a fresh object; each later effect is
        // started by the previous one's onEnd.
        mUnitGetLwf[ mUnitCount ].Play( "Label_out" );
    }

    /// <summary>
    /// Item counterpart of SetUnitData. There is no detail screen, so each end event advances at
    /// once, and after the last item it moves to END instead of showing a button.
    /// </summary>
    private void SetItemData( BattleResultScene that )
    {
        //スキップ不可能にしておく
        UIButtonOnClick.SetAllActive( false );

        // With no items it shows the item OK button directly and does not enter END.
        if( that.DropItemData.Count == 0 )
        {
            this.mSkipAct = () => { };
            mItemOkBtn.SetActive(true);
            return;
        }

        int play_num        = 0;

        float delay         = 0.2f;
        float first_delay   = 0.0f;

        for( int i = 0; i < that.DropItemData.Count; i++ )
        {
            if( i > 24 )
            {
                play_num++;
                continue;
            }

            int index = i;

            // As with units, the slot and the drop entry are chosen by mItemCount in reveal order.
            mItemGetLwf[ i ].onStartUnit = () =>
            {
                this.mItemObj[ mItemCount ].SetActive(true);

                //ここでアイテムセットアップ
                ItemIcon item_icon  = ItemDataManager.SetupIcon( that.DropItemData[ mItemCount ].drop_id, this.mItemObj[ mItemCount ].gameObject );
                // The icon is labelled with the dropped amount.
                item_icon.SetHaveNum( that.DropItemData[ mItemCount ].drop_amount );

                CSoundManager.PlaySe( "se99" );
            };

            mItemGetLwf[ i ].onEnd = () =>
            {
                System.Action act = () =>
                {
                    mItemCount++;

                    // Same stop rule as units: all items shown, or 25 reached. END then enables
                    // buttons and shows the OK button.
                    if( that.DropItemData.Count <= mItemCount  || 
                       ( mItemCount > 24 ) )
                    {
                        //全表示された後にタッチ可能にしておく
                        this.mSkipAct = () => { };
                        UIButtonOnClick.SetAllActive( true );

                        this.SetState( RESULT_REWARD02_STATE.END );
                    }
                    else
                    {
                        mItemGetLwf[ mItemCount ].Play( "Label_normal" );
                    }
                };
                
                act.Call();
            };
        }
        // Starts the item chain from mItemCount; the rest are played by each onEnd in turn.
        mItemGetLwf[ mItemCount ].Play( "Label_normal" );
    }

    /// <summary>
    /// Leaves the unit panel. If there are items, the item panel slides in while the unit panel
    /// slides out, and ITEM_START begins when the slide-in completes. Otherwise it detaches the
    /// touch listener and returns the scene to SCORE_VIEW after the slide-out.
    /// </summary>
    private void ClickUnitOkBtn( GameObject obj )
    {
        if( mBattleResultScene.DropItemData.Count > 0 ) {
            mUnitSlideObj.StartSlideOut( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
            {
                this.mUnitSlideObj.SetActive( false );
            } );

            mItemSlideObj.SetActive( true );
            this.mItemSlideObj.StartSlideIn( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
            {
                SetState( RESULT_REWARD02_STATE.ITEM_START );
            } );
        }
        else {
            // Buttons are disabled first so a second tap cannot start another exit while the panel
            // slides out.
            UIButtonOnClick.SetAllActive( false );
            SydeRel.CTouch.OnTouchReleaseEvent -= this.mTouchEvent;
            this.mTouchEvent = null;
            this.mSkipAct = () => { };

            this.mUnitSlideObj.StartSlideOut( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
            {
                this.mUnitSlideObj.SetActive( false );
                mBattleResultScene.SetState( BattleResultScene.RESULT_STATE.SCORE_VIEW );
            } );
        }
    }

    /// <summary>
    /// Final exit from the item panel: it disables buttons, unregisters the touch listener, and
    /// once the panel has slid out switches the outer scene to SCORE_VIEW.
    /// </summary>
    private void ClickItemOkBtn( GameObject obj )
    {
        UIButtonOnClick.SetAllActive( false );

        SydeRel.CTouch.OnTouchReleaseEvent -= this.mTouchEvent;
        this.mTouchEvent = null;
        this.mSkipAct = () => { };

        this.mItemSlideObj.StartSlideOut( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
        {
            this.mItemSlideObj.SetActive( false );
            mBattleResultScene.SetState( BattleResultScene.RESULT_STATE.SCORE_VIEW );
        } );
    }

    //########################################
    //########################################
    //ステートは以下にずらーっと
    private class BattleResultReward02_None : IState<BattleResult_Reward_02>
    {
        public void begin( BattleResult_Reward_02 that )
        {

        }

        public void update( BattleResult_Reward_02 that )
        {

        }

        public void end( BattleResult_Reward_02 that )
        {

        }
    }

    /// <summary>
    /// Entry state. It starts every drop effect, then shows the clear-reward panel if there is one,
    /// or else slides in the unit panel (or the item panel when no units dropped).
    /// </summary>
    private class BattleResultReward02_Start : IState<BattleResult_Reward_02>
    {
        public void begin( BattleResult_Reward_02 that )
        {
            // Both loops play each created effect with its default play; the same bound of 25
            // keeps them within the arrays.
            for( int i = 0; i < that.mBattleResultScene.DropUnitData.Count; i++ ) {
                if( i > 24 ) continue;

                that.mUnitGetLwf[ i ].Play();
            }
            for( int i = 0; i < that.mBattleResultScene.DropItemData.Count; i++ )
            {
                if( i > 24 ) continue;

                that.mItemGetLwf[ i ].Play();
            }

            // A clear reward exists only when reward_info is non-null and non-empty; then both
            // drop panels are kept hidden until CLEAR finishes.
            if( that.mBattleResultScene.QuestResultInfo.reward_info != null && that.mBattleResultScene.QuestResultInfo.reward_info.Length > 0 )
            {    // クリア報酬があったとき
                that.mUnitSlideObj.SetActive( false );
                that.mItemSlideObj.SetActive( false );

                // Only the first reward_info entry is shown.
                int reward_type     = that.mBattleResultScene.QuestResultInfo.reward_info[ 0 ].reward_type;
                uint reward_id      = that.mBattleResultScene.QuestResultInfo.reward_info[ 0 ].reward_id;
                uint reward_amount  = that.mBattleResultScene.QuestResultInfo.reward_info[ 0 ].reward_amount;
                string reward_name  = string.Empty;

                // The item icon is the default, and only the UNIT case swaps to the unit icon. A
                // type not listed leaves the name empty, so the label reads just "×" and the
                // amount.
                that.mClearRewardItemIcon.SetActive( true );
                that.mClearRewardUnitIcon.SetActive( false );

                switch( ( REWARD_TYPE )reward_type )
                {
                case REWARD_TYPE.BILLING:
                    {
                        reward_name     = SingletonTemplate<StringManager>.Instance.GetString( "COMMON_MONEYTYPE_3" );
                        ItemIcon icon   = ItemDataManager.SetupIcon( 0, that.mClearRewardItemIcon );
                        icon.SetMoney( MONEY_TYPE.BILLING );
                    }
                    break;
                case REWARD_TYPE.MONEY:
                    {
                        reward_name     = SingletonTemplate<StringManager>.Instance.GetString( "COMMON_MONEYTYPE_1" );
                        ItemIcon icon   = ItemDataManager.SetupIcon( 0, that.mClearRewardItemIcon );
                        icon.SetMoney( MONEY_TYPE.FREE );
                    }
                    break;
                case REWARD_TYPE.POINT:
                    {
                        reward_name     = SingletonTemplate<StringManager>.Instance.GetString( "COMMON_POINTTYPE_1" );
                        ItemIcon icon   = ItemDataManager.SetupIcon( 0, that.mClearRewardItemIcon );
                        icon.SetAsset( ASSETS_KIND.POINT_FRIEND );
                    }
                    break;
                case REWARD_TYPE.ITEM:
                    {
                        ItemData item_data  = ItemDataManager.CreateItemData( reward_id );
                        reward_name         = item_data.Name;
                        ItemDataManager.SetupIcon( reward_id, that.mClearRewardItemIcon );
                    }
                    break;
                // Unit data is built only to read the display name; the icon is set up separately
                // from reward_id.
                case REWARD_TYPE.UNIT:
                    {
                        that.mClearRewardItemIcon.SetActive( false );
                        that.mClearRewardUnitIcon.SetActive( true );
                        UnitData unit_data  = UnitDataManager.CreateUnitData( reward_id, 1, 1, 0.0, null );
                        reward_name         = unit_data.Name;
                        UnitDataManager.SetupIcon( reward_id, that.mClearRewardUnitIcon, null );
                    }
                    break;
                }

                // Label format is name, ×, amount; for example an item reward of 3 gives its name
                // followed by ×3.
                that.mClearRewardItemNumLabel.text = reward_name + "×" + reward_amount;

                that.mClearSlideObj.StartSlideIn( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
                {
                    that.SetState( RESULT_REWARD02_STATE.CLEAR );
                } );
            }
            else
            {    // クリア報酬がなかったとき
                // Without a clear reward, the same unit-or-item choice is made as at the end of
                // CLEAR.
                that.mClearSlideObj.SetActive( false );
                if( that.mBattleResultScene.DropUnitData.Count > 0 )
                {
                    that.mUnitSlideObj.SetActive( true );
                    that.mUnitSlideObj.StartSlideIn( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
                    {
                        that.SetState( RESULT_REWARD02_STATE.UNIT_START );
                    } );
                }
                else
                {
                    that.mItemSlideObj.SetActive( true );
                    that.mItemSlideObj.StartSlideIn( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
                    {
                        that.SetState( RESULT_REWARD02_STATE.ITEM_START );
                    } );
                }
            }
        }

        public void update( BattleResult_Reward_02 that )
        {
            // NOP
        }

        public void end( BattleResult_Reward_02 that )
        {
            
        }
    }

    /// <summary>
    /// Waits for one touch release, then swaps the clear panel for the unit panel, or the item
    /// panel when no units dropped.
    /// </summary>
    private class BattleResultReward02_ClearStart : IState<BattleResult_Reward_02>
    {
        bool mIsTouch;
        public void begin( BattleResult_Reward_02 that )
        {
            mIsTouch = false;
        }

        public void update( BattleResult_Reward_02 that )
        {
            // mIsTouch makes sure only the first release starts the slide-out; later releases in
            // this state are ignored.
            if( CTouch.isTouchRelease() && mIsTouch == false )
            {
                mIsTouch = true;
                that.mClearSlideObj.StartSlideOut( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
                {
                    that.mClearSlideObj.SetActive( false );
                    if( that.mBattleResultScene.DropUnitData.Count > 0 )
                    {
                        that.mUnitSlideObj.SetActive( true );
                        that.mUnitSlideObj.StartSlideIn( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
                        {
                            that.SetState( RESULT_REWARD02_STATE.UNIT_START );
                        } );
                    }
                    else
                    {
                        that.mItemSlideObj.SetActive( true );
                        that.mItemSlideObj.StartSlideIn( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
                        {
                            that.SetState( RESULT_REWARD02_STATE.ITEM_START );
                        } );
                    }
                } );
            }
        }

        public void end( BattleResult_Reward_02 that )
        {

        }
    }

    /// <summary>
    /// Starts the unit reveal sequence on entry; everything after that is driven by effect
    /// callbacks and the OK button.
    /// </summary>
    private class BattleResultReward02_UnitStart : IState<BattleResult_Reward_02>
    {
        public void begin( BattleResult_Reward_02 that )
        {
            that.SetUnitData( that.mBattleResultScene );
        }

        public void update( BattleResult_Reward_02 that )
        {

        }

        public void end( BattleResult_Reward_02 that )
        {

        }
    }

    /// <summary>
    /// Starts the item reveal sequence on entry.
    /// </summary>
    private class BattleResultReward02_ItemStart : IState<BattleResult_Reward_02>
    {
        public void begin( BattleResult_Reward_02 that )
        {
            that.SetItemData( that.mBattleResultScene );
        }

        public void update( BattleResult_Reward_02 that )
        {

        }

        public void end( BattleResult_Reward_02 that )
        {

        }
    }

    /// <summary>
    /// Reached after the last item is revealed. It re-enables buttons and shows the item OK button,
    /// whose handler leaves the screen.
    /// </summary>
    private class BattleResultReward02_End : IState<BattleResult_Reward_02>
    {
        public void begin( BattleResult_Reward_02 that )
        {
            //全表示された後にタッチ可能にしておく
            UIButtonOnClick.SetAllActive( true );
            that.mItemOkBtn.SetActive(true);

            // During the tutorial, records that the result item step has been reached.
            if (SingletonTemplate<TutorialManager>.Instance.IsTutorial) {
                SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.RESULT_GET_ITEM;
            }
        }

        public void update( BattleResult_Reward_02 that )
        {
        }

        public void end( BattleResult_Reward_02 that )
        {

        }
    }
}
