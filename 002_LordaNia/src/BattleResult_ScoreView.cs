/*
 * Runs the score step of the battle result screen as one state of BattleResultScene, with its own
 * nested state machine that moves through one phase at a time. begin builds the UI and registers
 * the nested states. START moves straight to MOVE_SCORE, which slides the score rows in.
 * SCORE_START then counts each row up in turn, while ScoreTotal keeps the total label, the slider
 * and newly earned stars in step. GET_REWARD_CHECK walks the stars earned, one per frame, and
 * opens the reward popup for each star count that has rewards; CloseGetReward returns to it, and
 * END shows the OK button. A touch release runs mSkipAct, which each phase rebuilds, and
 * mGetStarCount first counts stars awarded while counting and then, after a reset, the stars
 * checked for rewards.
 */
using UnityEngine;
using System.Text;
using System;
using SydeRel;
using System.Collections.Generic;

public class BattleResult_ScoreView : IState<BattleResultScene>
{
    //---データ関連変数---//
    private const int REWARD_CHILD_COUNT = 2;

    //---FSM関連変数---//
    public enum RESULT_SCORE_STATE
    {
        NONE,
        START,
        MOVE_SCORE,
        SCORE_START,
        GET_REWARD_CHECK,
        GET_REWARD,
        END,
        /// <summary>
        /// Not a state: it is used as the state count when FSMSetting creates the nested machine,
        /// so any new state belongs before it.
        /// </summary>
        SIZEOF,
    }
    /// <summary>
    /// Nested state machine advanced by update; each state is one of the private classes below,
    /// registered under its enum value.
    /// </summary>
    CStateManager<BattleResult_ScoreView> mFSM;

    //---リザルトスコア関連変数---//
    // 画面リソース
    GameObject mUIObject = null;			// UIオブジェクト
    /// <summary>
    /// One row per BattleScore.SCORE_TYPE value, indexed the same way as the score arrays read from
    /// BattleInfoManager.
    /// </summary>
    UIWidget[] mScoreObj = null;            // スコアの初期設定
    /// <summary>
    /// The row labels double as running values: ScoreTotal sums their parsed text, so they must
    /// hold plain numbers while counting runs.
    /// </summary>
    UILabelCustom[] mScoreLabelObj = null;  // スコアのラベルオブジェクト
    UILabelCustom mScoreTotalLabelObj = null;   //合計スコアのラベルオブジェクト
    UISlider mScoreSlider = null;               //スコアのスライダー
    GameObject mOkBtn = null;                   // 終了ボタン
    /// <summary>
    /// Next-reward panel filled by SetReward; it is hidden when no reward key lies above the star
    /// count passed in.
    /// </summary>
    GameObject mRewardObj = null;               //次の報酬定義
    GameObject[] mRewardObj_Child = null;       //次の報酬定義
    SydeRel.CTouch.TouchEventHandler mTouchEvent = null; //タッチ終了イベント
    //汎用変数
    BattleResultScene mBattleResultScene = null;    //一個前の画面
    /// <summary>
    /// Set by any skip action and left true, so a skip during the slide-in also skips every row of
    /// the counting; it is cleared only after the last row is counted.
    /// </summary>
    bool mIsSkip;               //スキップするかどうか

    //スコア関連変数
    uint mGetStarNum;           //獲得する星の数
    /// <summary>
    /// While counting, the stars awarded by ScoreTotal; it is cleared when SCORE_START ends, then
    /// counts the stars already checked by GET_REWARD_CHECK.
    /// </summary>
    uint mGetStarCount;         //今の星の数を数える
    uint mGetRewardCount;       // 今の報酬点チェック数
    /// <summary>
    /// Darkens the screen behind the reward popup; OpenGetReward fades it in and CloseGetReward
    /// fades it out.
    /// </summary>
    FadeBg mFadeBg;				// 背景を暗くする処理を行うクラス

    //星演出
    UISprite[] mStarSprite = null;              //クリアレベル演出Sprite
    UISprite[] mBarStarSprite = null;           //スコアーバー演出Sprite
    /// <summary>
    /// One LWF effect per clear star, created hidden in begin and played by StarLwfEffect.
    /// </summary>
    UILWFObject[] mStarLwf = null;              //星演出エフェクト

    //報酬ポップアップ関連
    GameObject mScoreRewardWindowObj = null;        //報酬ウィンドウ

    GameObject[] mRewardWinItemIcon = null;         //宝箱用アイテムオブジェクト
    GameObject[] mRewardWinUnitIcon = null;         //宝箱用ユニットオブジェクト

    /// <summary>
    /// Added to the window's Window child in begin; its Open and Close callbacks sequence the
    /// reward animation and the return to GET_REWARD_CHECK.
    /// </summary>
    PopupObject mScoreRewardWindowPopObj = null;   //報酬ウィンドウ

    /// <summary>
    /// Reward effect in the popup, played with Label_in on open and Label_out on close.
    /// </summary>
    UILWFObject mGetRewardLwf;              //当たったエフェクト

    //動的報酬表示
    GameObject mBaseObj = null;
    GameObject[] mItemIcon = null;           //エクストラ用アイテムオブジェクト
    GameObject[] mUnitIcon = null;           //エクストラ用ユニットオブジェクト
    /// <summary>
    /// Filled by GetReward with the rewards for the exact star count being checked, and read by
    /// OpenGetReward; it is reused and cleared on each GetReward call.
    /// </summary>
    List<QuestManager.MasterStarRewardInfo> mRewardInfo;                //報酬情報

    /// <summary>
    /// Run from the touch release handler. Each phase adds one skip per running animation with +=
    /// and resets this to an empty action when it finishes, so a touch only skips what is still
    /// running.
    /// </summary>
    System.Action mSkipAct = () => { }; //スキップした時に実行する処理を入れる
    /// <summary>
    /// Limits the max-score jingle in ScoreTotal to one play per begin.
    /// </summary>
    bool mIsScoreHighJingle;

    //---FSM関数---//
    public void begin(BattleResultScene that)
    {
        //関連変数
        mBattleResultScene = that;
        mIsSkip = false;
        mIsScoreHighJingle = false;

        //UIオブジェクト
        mUIObject = that.SetCurrentStateUIObject((GameObject)FTBSUtility.getResource(
            "AssetBundleData/Scene/Battle/Prefab/UI/BattleResultUI/BattleResultUI_Score.prefab",
            typeof(GameObject))
        );
        mBaseObj = FTBSUtility.FindObject(mUIObject, "Base");

        // This SlideFadeObject on Base is what ClickOkBtn slides out before leaving this view.
        mBaseObj.AddComponent<SlideFadeObject>();
        mBaseObj.AddComponent<UIWidget>();

        //終了ボタン
        mOkBtn = FTBSUtility.FindObject(mUIObject, "OkBtn");
        //イベント
        mOkBtn.GetComponent<UIButtonOnClick>().onClickEvent += ClickOkBtn;
        //非アクティブ
        mOkBtn.SetActive(false);

        //スコアの情報取得
        mScoreSlider = FTBSUtility.FindObject(mUIObject, "ScoreBar").GetComponent<UISlider>();
        // Slider and total start empty; ScoreTotal fills both as the rows count up.
        mScoreSlider.value = 0;

        mScoreTotalLabelObj = FTBSUtility.FindObject(mUIObject, "TotalScore").GetComponent<UILabelCustom>();
        mScoreTotalLabelObj.text = "0";

        //スコアの設定
        mScoreObj = new UIWidget[EnumUtils.GetLength<BattleScore.SCORE_TYPE>()];
        mScoreLabelObj = new UILabelCustom[EnumUtils.GetLength<BattleScore.SCORE_TYPE>()];
        for (int i = 0; i < EnumUtils.GetLength<BattleScore.SCORE_TYPE>(); ++i)
        {
            //スコアオブジェクト
            mScoreObj[i] = FTBSUtility.FindObject(mUIObject, BattleResultUI_ScoreObjName.Get_ScoreX(i)).GetComponent<UIWidget>();
            //スコアラベルオブジェクト
            mScoreLabelObj[i] = FTBSUtility.FindObject(mScoreObj[i].gameObject, "ScoreNum").GetComponent<UILabelCustom>();
            // Each row starts hidden; SetScoreMove activates it and slides it in.
            mScoreLabelObj[i].text = "0";
            //非アクティブ
            mScoreObj[i].SetActive(false);
        }

        //報酬情報取得
        mRewardObj = FTBSUtility.FindObject(mUIObject, "RewardObj");
        // Slot i, unit icon i and item icon i belong together, so SetReward can show either icon
        // kind in any slot.
        mRewardObj_Child = new GameObject[REWARD_CHILD_COUNT];
        mUnitIcon = new GameObject[REWARD_CHILD_COUNT];
        mItemIcon = new GameObject[REWARD_CHILD_COUNT];
        for (int i = 0; i < mRewardObj_Child.Length; ++i)
        {
            mRewardObj_Child[i] = FTBSUtility.FindObject(mUIObject, BattleResultUI_ScoreObjName.Get_RewardObj_X(i));
            mUnitIcon[i] = FTBSUtility.FindObject(mRewardObj_Child[i], "CharaIcon");
            mItemIcon[i] = FTBSUtility.FindObject(mRewardObj_Child[i], "ItemIcon");
        }

        //非アクティブ
        mRewardObj.SetActive(false);

        //星演出の設定
        mGetStarNum = mBattleResultScene.StarGetNum;
        // Three stars, matching the rank1 to rank3 score thresholds used by SetScoreMove and
        // ScoreTotal.
        mStarSprite = new UISprite[3];
        for (int i = 0; i < mStarSprite.Length; ++i)
        {
            mStarSprite[i] = FTBSUtility.FindObject(mUIObject, BattleResultUI_ScoreObjName.Get_StarX(i)).GetComponent<UISprite>();
        }

        mBarStarSprite = new UISprite[3];
        for (int i = 0; i < mBarStarSprite.Length; ++i)
        {
            // Bar stars mark where each threshold falls on the slider; SetScoreMove positions
            // them.
            mBarStarSprite[i] = FTBSUtility.FindObject(mScoreSlider.gameObject, BattleResultUI_ScoreObjName.Get_ScoreBarStarX(i)).GetComponent<UISprite>();
        }

        GameObject lwfWidgetPrefab = mBattleResultScene.LwfWidgetPrefab;
        mStarLwf = new UILWFObject[3];
        for (int i = 0; i < mStarLwf.Length; ++i)
        {
            // Each star gets its own LWF widget as a child, so the effect plays at that star; it
            // stays hidden until StarLwfEffect.
            GameObject obj = NGUITools.AddChild(mStarSprite[i].gameObject, lwfWidgetPrefab);
            mStarLwf[i] = obj.GetComponent<UILWFObject>();
            mStarLwf[i].SetLwfResouce(
                "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_star.lwfdata/battle_result_star",
                Vector3.zero
            );
            obj.SetActive(false);
        }

        //ウィンドウ系統
        //UIオブジェクト生成
        mScoreRewardWindowObj = FTBSUtility.createUIGameObject(mUIObject, "AssetBundleData/Common/OnMemory/Prefab/UI/BattleResultUI_ScoreRewardWindow.prefab");
        //ポップアップ用オブジェクトを格納
        mScoreRewardWindowPopObj = FTBSUtility.FindObject(mScoreRewardWindowObj, "Window").AddComponent<PopupObject>();

        mRewardWinUnitIcon = new GameObject[2];
        mRewardWinItemIcon = new GameObject[2];
        for (int i = 0; i < REWARD_CHILD_COUNT; ++i)
        {
            GameObject child = FTBSUtility.FindObject(mScoreRewardWindowObj, BattleResultUI_ScoreRewardWindowObjName.Get_RewardObj_X(i));
            UILabelCustom bonusLabel = FTBSUtility.FindObject(child, "RewardLabel").GetComponent<UILabelCustom>();
            // Popup labels are cleared here; OpenGetReward writes them for each reward it shows.
            bonusLabel.text = string.Empty;
            mRewardWinUnitIcon[i] = FTBSUtility.FindObject(child, "CharaIconSmall");
            mRewardWinItemIcon[i] = FTBSUtility.FindObject(child, "ItemIconSmall");
            mRewardWinUnitIcon[i].SetActive(false);
            mRewardWinItemIcon[i].SetActive(false);
        }
        mScoreRewardWindowObj.SetActive(false);

        GameObject lwfWidgetPrefab2 = mBattleResultScene.LwfWidgetPrefab;
        GameObject lwfObj = FTBSUtility.FindObject(mScoreRewardWindowObj, "GetRewardLwf");
        GameObject getRewardObj = NGUITools.AddChild(lwfObj, lwfWidgetPrefab2);
        mGetRewardLwf = getRewardObj.GetComponent<UILWFObject>();
        mGetRewardLwf.SetLwfResouce(
            "AssetBundleData/Common/OnMemory/LWF/battle_result_reward.lwfdata/battle_result_reward",
            Vector3.zero
        );
        // When the outro started by CloseGetReward ends, the effect hides itself.
        mGetRewardLwf.setLwfEventHandle("End_out", () =>
        {
            mGetRewardLwf.SetActive(false);
        });
        getRewardObj.SetActive(false);

        //タッチされたとき
        mTouchEvent = () =>
        {
            mSkipAct();
        };
        // The lambda reads mSkipAct on every touch, so the phases can replace mSkipAct without
        // subscribing again. ClickOkBtn removes it.
        CTouch.OnTouchReleaseEvent += mTouchEvent;

        //ゲット個数
        mGetStarCount = 0;

        //暗くする変数
        mFadeBg = new FadeBg();

        //FSMを設定します
        FSMSetting();
        // START moves on to MOVE_SCORE on its first update.
        SetState(RESULT_SCORE_STATE.START);
    }

    public void update(BattleResultScene that)
    {
        // Progress happens in the nested states and in animation callbacks; this only advances the
        // nested machine each frame.
        mFSM.update();
    }

    public void end(BattleResultScene that)
    {
        // Undoes the global button lock set by ClickOkBtn and removes the OK handler added in
        // begin.
        UIButtonOnClick.SetAllActive(true);
        UIButtonOnClick q = mOkBtn.GetComponent<UIButtonOnClick>();
        q.onClickEvent -= ClickOkBtn;
    }

    //-------------------------------------//
    // 関 数 名 ： FSMSetting
    // 関数説明 ： ステートの管理を行う
    //-------------------------------------//
    void FSMSetting()
    {
        // Sized by SIZEOF, so every enum value before it has a slot.
        mFSM = new CStateManager<BattleResult_ScoreView>(this, (int)RESULT_SCORE_STATE.SIZEOF);
        mFSM.add((int)RESULT_SCORE_STATE.NONE, new BattleResultScore_None());
        mFSM.add((int)RESULT_SCORE_STATE.START, new BattleResultScore_Start());
        mFSM.add((int)RESULT_SCORE_STATE.MOVE_SCORE, new BattleResultScore_MoveScore());
        mFSM.add((int)RESULT_SCORE_STATE.SCORE_START, new BattleResultScore_ScoreStart());
        mFSM.add((int)RESULT_SCORE_STATE.GET_REWARD_CHECK, new BattleResultScore_GetRewardCheck());
        mFSM.add((int)RESULT_SCORE_STATE.GET_REWARD, new BattleResultScore_GetReward());
        mFSM.add((int)RESULT_SCORE_STATE.END, new BattleResultScore_End());
    }

    //-------------------------------------//
    // 関 数 名 ： SetState
    // 関数説明 ： ステートの移行を行う
    //-------------------------------------//
    public void SetState(RESULT_SCORE_STATE state)
    {
        mFSM.setState((int)state);
    }

    /// <summary>
    /// ゲットしたときのリワード表示
    /// </summary>
    public void OpenGetReward()
    {
        mScoreRewardWindowObj.SetActive(true);
        //ボタン非アクティブ追加
        Color fadeStartColor = Color.black;
        fadeStartColor.a = 0.0f;
        Color fadeEndColor = Color.black;
        fadeEndColor.a = 0.5f;

        // The close handler is added on each open and removed in CloseGetReward, so it is never
        // registered twice; the button stays hidden until the intro raises End_in.
        UIButtonOnClick btn = FTBSUtility.FindObject(mScoreRewardWindowObj, "OkBtn").GetComponent<UIButtonOnClick>();
        btn.onClickEvent += CloseGetReward;
        btn.SetActive(false);
        mFadeBg.SetActive(true);
        // Black overlay goes from alpha 0 to 0.5 over 0.25 s, full screen.
        mFadeBg.StartFadeTexture(mScoreRewardWindowObj,
                                 fadeStartColor,
                                 fadeEndColor,
                                 -1,
                                 0.25f,
                                 FadeManager.FADE_DISP_TYPE.FULL_SCREEN);

        // One window slot is filled for each reward entry. The window has two slots, so only the
        // first REWARD_CHILD_COUNT entries are shown.
        for (int i = 0; i < mRewardInfo.Count && i < REWARD_CHILD_COUNT; ++i)
        {
            GameObject child = FTBSUtility.FindObject(mScoreRewardWindowObj, BattleResultUI_ScoreRewardWindowObjName.Get_RewardObj_X(i));
            UILabelCustom bonusLabel = FTBSUtility.FindObject(child, "RewardLabel").GetComponent<UILabelCustom>();

            // Unit rewards show the unit icon and the unit's name; every other type shows an item
            // icon.
            if (mRewardInfo[i].rewardType == REWARD_TYPE.UNIT)
            {
                mRewardWinItemIcon[i].SetActive(false);
                mRewardWinUnitIcon[i].SetActive(true);

                // A level-1 unit is created only to read its name for the label.
                UnitData data = UnitDataManager.CreateUnitData(mRewardInfo[i].rewardId, 1, 1, 0, null);
                UnitIcon unitIcon = UnitDataManager.SetupIcon(mRewardInfo[i].rewardId, mRewardWinUnitIcon[i]);

                // The label uses the same format key in both branches, filled with the reward name
                // and the reward count.
                string t = StringManager.Instance.GetString("LOGIN_BONUS_LABEL_REWARD_ITEM");
                t = string.Format(t, data.Name, mRewardInfo[i].rewardNum);
                bonusLabel.text = t;
            }
            else
            {
                mRewardWinItemIcon[i].SetActive(true);
                mRewardWinUnitIcon[i].SetActive(false);
                ItemData data = ItemDataManager.CreateItemData(mRewardInfo[i].rewardId);

                string itemName = string.Empty;
                ItemIcon itemIcon = ItemDataManager.SetupIcon(mRewardInfo[i].rewardId, mRewardWinItemIcon[i]);

                // Money, billing and point rewards get a fixed currency name and icon; any other
                // type uses the item's own name.
                if (mRewardInfo[i].rewardType == REWARD_TYPE.MONEY)
                {
                    itemIcon.SetMoney(MONEY_TYPE.FREE);
                    itemName = StringManager.Instance.GetString("COMMON_MONEYTYPE_1");
                }
                else if (mRewardInfo[i].rewardType == REWARD_TYPE.BILLING)
                {
                    itemIcon.SetMoney(MONEY_TYPE.BILLING);
                    itemName = StringManager.Instance.GetString("COMMON_MONEYTYPE_3");
                }
                else if (mRewardInfo[i].rewardType == REWARD_TYPE.POINT)
                {
                    itemIcon.SetAsset(ASSETS_KIND.POINT_FRIEND);
                    itemName = StringManager.Instance.GetString("COMMON_POINTTYPE_1");
                }
                else
                {
                    itemName = data.Name;
                }
                itemIcon.SetHaveNum(mRewardInfo[i].rewardNum);

                string t = StringManager.Instance.GetString("LOGIN_BONUS_LABEL_REWARD_ITEM");
                t = string.Format(t, itemName, mRewardInfo[i].rewardNum);
                bonusLabel.text = t;
            }
        }

        // The effect, the jingle and the End_in handler start only once the popup has finished
        // opening; End_in then shows the OK button.
        mScoreRewardWindowPopObj.Open(() =>
        {
            mGetRewardLwf.setLwfEventHandle("End_in", () =>
            {
                btn.SetActive(true);
                mGetRewardLwf.SetActive(true);
            });

            mGetRewardLwf.SetActive(true);
            mGetRewardLwf.play("Label_in");
            CSoundManager.PlayJingle("jin06_Itemget");
        } );
    }



    /// <summary>
    /// ゲットしたときのリワード非表示
    /// </summary>
    public void CloseGetReward(GameObject obj)
    {
        // Starts the outro; the End_out handler set in begin hides the effect when it ends.
        mGetRewardLwf.play("Label_out");

        UIButtonOnClick btn = FTBSUtility.FindObject(mScoreRewardWindowObj, "OkBtn").GetComponent<UIButtonOnClick>();
        // Removes the handler added by OpenGetReward, so the next open can add it again without
        // stacking.
        btn.onClickEvent -= CloseGetReward;

        Color fadeStartColor = Color.black;
        // The reverse of OpenGetReward's fade: alpha 0.5 back to 0 over 0.25 s.
        fadeStartColor.a = 0.5f;
        Color fadeEndColor = Color.black;
        fadeEndColor.a = 0.0f;

        mFadeBg.SetActive(true);
        mFadeBg.StartFadeTexture(mScoreRewardWindowObj,
                                 fadeStartColor,
                                 fadeEndColor,
                                 -1,
                                 0.25f,
                                 FadeManager.FADE_DISP_TYPE.FULL_SCREEN);

        // After the 0.15 s close, the popup parts are hidden and control returns to
        // GET_REWARD_CHECK, which moves on to the next star.
        mScoreRewardWindowPopObj.Close(() =>
        {
            mFadeBg.SetActive(false);
            mGetRewardLwf.SetActive(false);
            mScoreRewardWindowObj.SetActive(false);
            SetState(RESULT_SCORE_STATE.GET_REWARD_CHECK);
        }, 0.15f );
    }

    //--------------------------------//
    // 画像のスコア移動
    //--------------------------------//
    void SetScoreMove()
    {
        // Counts finished slide-ins; the one that reaches the row count ends this phase.
        int endCount = 0;

        // Rows start 0.2 s apart; after the loop, delay is 0.2 s times the row count (0.8 s with
        // four rows), so the reward panel starts after the last row.
        float interval = 0.2f;
        float delay = 0;

        // Stars within clear_rank are lit at once without the effect; ScoreTotal only awards stars
        // above clear_rank.
        uint starCount = SingletonTemplate<BattleInfoManager>.Instance.QuestInfo.clear_rank;
        //星の演出
        for (int i = 0; i < mStarSprite.Length; ++i)
        {
            if (i < starCount)
            {
                mStarSprite[i].spriteName = "star_on";
            }
        }

        QuestManager.MasterInfo quesInfo = mBattleResultScene.QuestInfoMaster;
        int width = mScoreSlider.foregroundWidget.width;
        Vector3 landmarkPos = Vector3.zero;
        // Left edge of the bar: slider x minus half the foreground width, halved as an integer.
        landmarkPos.x = mScoreSlider.GetLocalPositionX() - (width / 2);

        uint maxScore = mBattleResultScene.ScoreMax;

        //バー演出
        for (int i = 0; i < mBarStarSprite.Length; ++i)
        {
            if (i == 0)
            {
                // Markers sit at each threshold's share of ScoreMax along the bar. Example: slider
                // x 0, width 400, rank1_score 3000, ScoreMax 10000 gives -200 + 400 × 0.3 = -80.
                mBarStarSprite[i].SetLocalPositionX(landmarkPos.x + width * ((float)quesInfo.rank1_score / (float)maxScore));
            }
            else if (i == 1)
            {
                mBarStarSprite[i].SetLocalPositionX(landmarkPos.x + width * ((float)quesInfo.rank2_score / (float)maxScore));
            }
            else
            {
                mBarStarSprite[i].SetLocalPositionX(landmarkPos.x + width * ((float)quesInfo.rank3_score / (float)maxScore));
            }
        }

        // GetScoreNum fills the starting row labels; the counting in SetScoreCount2 uses GetScore
        // instead.
        uint[] score = SingletonTemplate<BattleInfoManager>.Instance.Score.GetScoreNum();
        //スコアを動かす
        for (int i = 0; i < mScoreObj.Length; ++i)
        {
            int loopCount = i;
            mScoreObj[i].SetActive(true);
            mScoreLabelObj[i].text = string.Format(
                SingletonTemplate<StringManager>.Instance.GetString("RESULT_SCORE_INIT_LABEL_" + i.ToString()),
                score[i]
            );

            SlideFadeObject slideFade = mScoreObj[i].SafeGetComponent<SlideFadeObject>();

            // Each row slides in from the right over 0.4 s; the completion that brings endCount up
            // to the row count clears the skip action and starts the counting.
            slideFade.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, delay, () =>
            {
                ++endCount;
                if (endCount >= mScoreObj.Length)
                {
                    mSkipAct = () => { };
                    SetState(RESULT_SCORE_STATE.SCORE_START);
                }
            });

            delay += interval;
            // A touch skips every row added so far and sets mIsSkip, which then also makes the
            // counting skip.
            mSkipAct += () =>
            {
                slideFade.Skip();
                mIsSkip = true;
            };
            }

        //報酬情報取得
        if (NextScoreReward(mBattleResultScene.StarNum + 0))
        {
            // Shown only when a reward key lies above the current star count; SetReward fills it
            // for that count.
            mRewardObj.SetActive(true);
            SetReward(mBattleResultScene.StarNum + 0);
            SlideFadeObject slideFade = mRewardObj.SafeGetComponent<SlideFadeObject>();
            slideFade.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, delay, () =>
            {
                // Its completion also empties mSkipAct.
                mSkipAct = () => { };
            });

            mSkipAct += () =>
            {
                slideFade.Skip();
                mIsSkip = true;
            };
        }
    }

    //--------------------------------//
    // スコアカウント開始
    //--------------------------------//
    void SetScoreCount()
    {
        // Counting always starts at the first row; SetScoreCount2 moves on to each later row
        // itself.
        SetScoreCount2(0);
    }

    void SetScoreCount2(int index)
    {
        float scoreCountTime = 0.5f;
        float delay = 0;

        // GetScore supplies the values each row counts up to.
        uint[] score = SingletonTemplate<BattleInfoManager>.Instance.Score.GetScore();

        // se100 starts for each row and is stopped once, after the last row.
        CSoundManager.PlaySe("se100");
        //カウント演出
        if (score[index] == 0)
        {
            // A zero row needs no animation: its label is set, the total updated and the next row
            // started at once, recursing until a non-zero row or the end.
            mScoreLabelObj[index].text = score[index].ToString();
            ScoreTotal(index);
            ++index;
            // An index past the last row ends counting, clears the skip state and moves to
            // GET_REWARD_CHECK.
            if (index > mScoreObj.Length - 1)
            {
                mSkipAct = () => { };
                mIsSkip = false;
                CSoundManager.StopSe();
                SetState(RESULT_SCORE_STATE.GET_REWARD_CHECK);
            }
            else
            {
                SetScoreCount2(index);
            }
        }
        else
        {
            CountNumberObject scoreCount = mScoreLabelObj[index].SafeGetComponent<CountNumberObject>();
            // Counts from 0 to the row's score over 0.5 s. The first callback writes the current
            // value and pauses the count when ScoreTotal awards a star; the star effect's end
            // action resumes it. The second callback runs at the end and moves on to the next row.
            scoreCount.StartChange(0, score[index], scoreCountTime, () =>
            {
                //スコア反映
                mScoreLabelObj[index].text = ((int)scoreCount.Now()).ToString();
                bool ret = ScoreTotal(index);
                if (ret)
                {
                    scoreCount.SetPause(true);
                }
            }, 
            () =>
            {
                //最後に切ることでもらった分は計算済なのでラベルに反映しても大丈夫
                mScoreLabelObj[index].text = ((int)scoreCount.Now()).ToString();
                ScoreTotal(index);
                ++index;
                if (index > mScoreObj.Length - 1)
                {
                    mSkipAct = () => { };
                    mIsSkip = false;
                    CSoundManager.StopSe();
                    SetState(RESULT_SCORE_STATE.GET_REWARD_CHECK);
                }
                else
                {
                    SetScoreCount2(index);
                }
            });

            // Adds this row's skip to the skips already in mSkipAct.
            mSkipAct += () =>
            {
                scoreCount.Skip();
                mIsSkip = true;
            };
        }

        // If a skip already happened, this row is skipped at once, together with any skips still
        // held in mSkipAct.
        if (mIsSkip)
        {
            mSkipAct();
        }
    }

    //--------------------------------//
    // スコアが加算されたとき
    //--------------------------------//
    bool ScoreTotal(int index)
    {
        bool ret = false;

        uint totalScore = 0;
        // The total is rebuilt from the row labels on every call rather than kept in a field, so
        // changing a row label changes the total.
        for (int i = 0; i < mScoreLabelObj.Length; ++i)
        {
            totalScore += mScoreLabelObj[i].text.ToUIntOrDefault();
        }

        // Clamped to the battle's ScoreTotal, so the label never shows more than that.
        totalScore = FTBSUtility.Clamp<uint>(totalScore, 0, mBattleResultScene.ScoreTotal);

        mScoreTotalLabelObj.text = totalScore.ToString();
        mScoreSlider.value = Mathf.Clamp01(totalScore / (float)mBattleResultScene.ScoreMax);



        QuestManager.MasterInfo quesInfo = mBattleResultScene.QuestInfoMaster;
        uint maxScore = mBattleResultScene.ScoreMax;
        uint clearRank = SingletonTemplate<BattleInfoManager>.Instance.QuestInfo.clear_rank;
        uint scoreLabel = 0;
        // A threshold awards a star only if clear_rank plus the stars awarded here is below that
        // star's number. Example: clear_rank 1, nothing awarded yet, total above rank1 and rank2:
        // the rank1 check fails (1 < 1 is false), and the rank2 check awards star index 1.
        if (totalScore >= quesInfo.rank1_score && (clearRank + mGetStarCount) < 1)
        {
            ++mGetStarCount;
            StarLwfEffect(0, mGetStarCount, () =>
            {
                // Resumes the count that SetScoreCount2 paused, once the star effect ends.
                mScoreLabelObj[index].SafeGetComponent<CountNumberObject>().SetPause(false);
            });
            ret = true;

            scoreLabel = quesInfo.rank1_score;
        }

        // If one call crosses several thresholds, each awards a star and scoreLabel ends at the
        // highest one crossed.
        if (totalScore >= quesInfo.rank2_score && (clearRank + mGetStarCount) < 2)
        {
            ++mGetStarCount;
            StarLwfEffect(1, mGetStarCount, () =>
            {
                mScoreLabelObj[index].SafeGetComponent<CountNumberObject>().SetPause(false);
            });
            ret = true;

            scoreLabel = quesInfo.rank2_score;
        }

        if (totalScore >= quesInfo.rank3_score && (clearRank + mGetStarCount) < 3)
        {
            ++mGetStarCount;
            StarLwfEffect(2, mGetStarCount, () =>
            {
                mScoreLabelObj[index].SafeGetComponent<CountNumberObject>().SetPause(false);
            });
            ret = true;

            scoreLabel = quesInfo.rank3_score;
        }

        // Plays once, the first time the total reaches ScoreMax.
        if (totalScore >= maxScore)
        {
            if (mIsScoreHighJingle == false)
            {
                mIsScoreHighJingle = true;
                CSoundManager.PlayJingle("jin05_QuestClearS");
            }
        }

        //カウント処理をクリアする
        if (ret)
        {
            // Total and slider snap to the crossed threshold. Example: rank1_score 1000, rows
            // summing to 1200 with this row at 900: the total shows 1000 and the row label becomes
            // 900 - 200 = 700.
            mScoreTotalLabelObj.text = scoreLabel.ToString();
            mScoreSlider.value = Mathf.Clamp01(scoreLabel / (float)mBattleResultScene.ScoreMax);
            // The current row label is reduced by the amount the total exceeds the threshold, so the
            // next sum of the row labels starts at the threshold.
            mScoreLabelObj[index].text = (mScoreLabelObj[index].text.ToUInt() - (totalScore - scoreLabel)).ToString();
        }

        // True makes SetScoreCount2 pause counting until the star effect finishes.
        return ret;
    }

    /// <summary>
    /// スコアのLwf演出
    /// </summary>
    void StarLwfEffect(int star_index, uint get_star, Action endAct)
    {
        //LWF演出
        if (mIsSkip)
        {
            // In skip mode the star is lit at once and endAct is not called; otherwise the star is
            // lit, the panel updated and endAct run in the effect's End event.
            mStarSprite[star_index].spriteName = "star_on";
            // SetReward gets StarNum plus the stars awarded so far, so the panel moves on to the
            // next reward above that count.
            SetReward(mBattleResultScene.StarNum + get_star);
        }
        else
        {
            mStarLwf[star_index].SetActive(true);
            mStarLwf[star_index].setLwfEventHandle(
                "End", () =>
                    {
                        mStarLwf[star_index].SetActive(false);
                        mStarSprite[star_index].spriteName = "star_on";
                        // Checked again at End because a skip may have happened while the effect
                        // played.
                        if (!mIsSkip)
                        {
                            SetReward(mBattleResultScene.StarNum + get_star);
                        }

                        endAct();
                    }
            );
            mStarLwf[star_index].play();
            CSoundManager.PlaySe("se99");
        }
    }

    /// <summary>
    /// 全部が0だったら終了する
    /// </summary>
    /// <returns>終わったらtrue</returns>
    bool SetReward(uint num)
    {
        // Takes the first reward key above num in the dictionary's enumeration order; with none,
        // the panel is hidden and false returned.
        List<QuestManager.MasterStarRewardInfo> rewardInfo = NextScoreRewardStarInfo(num);
        if (rewardInfo == null)
        {
            mRewardObj.SetActive(false);
            return false;
        }

        UILabelCustom star = FTBSUtility.FindObject(mRewardObj, "NextStarNum").GetComponent<UILabelCustom>();
        // Shows how many more stars the first reward needs. Example: star 6 with num 4 shows 2.
        star.text = (rewardInfo[0].star - num).ToString();

        for (int i = 0; i < REWARD_CHILD_COUNT; ++i)
        {
            // Slots past the end of the list are hidden.
            if (i > rewardInfo.Count - 1)
            {
                mRewardObj_Child[i].SetActive(false);
            }
            else
            {
                mRewardObj_Child[i].SetActive(true);
                if (rewardInfo[i].rewardType == REWARD_TYPE.UNIT)
                {
                    mItemIcon[i].SetActive(false);
                    mUnitIcon[i].SetActive(true);

                    UnitIcon icon = UnitDataManager.SetupIcon(rewardInfo[i].rewardId, mUnitIcon[i]);
                }
                else
                {
                    mItemIcon[i].SetActive(true);
                    mUnitIcon[i].SetActive(false);

                    ItemIcon icon = ItemDataManager.SetupIcon(rewardInfo[i].rewardId, mItemIcon[i]);

                    if (rewardInfo[i].rewardType == REWARD_TYPE.MONEY)
                    {
                        icon.SetMoney(MONEY_TYPE.FREE);
                    }
                    else if (rewardInfo[i].rewardType == REWARD_TYPE.BILLING)
                    {
                        icon.SetMoney(MONEY_TYPE.BILLING);
                    }
                    else if (rewardInfo[i].rewardType == REWARD_TYPE.POINT)
                    {
                        icon.SetAsset(ASSETS_KIND.POINT_FRIEND);
                    }
                    icon.SetHaveNum(rewardInfo[i].rewardNum);
                }
            }
        }

        // True when the first reward's star equals num.
        if (rewardInfo[0].star - num == 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 指定した星の数の報酬を取得する
    /// </summary>
    /// <returns>報酬があればtrue</returns>
    bool GetReward(uint num)
    {
        Dictionary<uint, List<QuestManager.MasterStarRewardInfo>> starRewardInfo = SingletonTemplate<QuestManager>.Instance.GetMasterStarRewardInfo();
        if (mRewardInfo == null)
        {
            mRewardInfo = new List<QuestManager.MasterStarRewardInfo>();
        }
        mRewardInfo.Clear();
        // Needs an exact key match, and the matching list is copied into mRewardInfo. With no
        // match mRewardInfo stays empty and false is returned.
        foreach (KeyValuePair<uint, List<QuestManager.MasterStarRewardInfo>> info in starRewardInfo)
        {
            if (num == info.Key)
            {
                info.Value.ForEach(n =>
                {
                    mRewardInfo.Add(n);
                });
                return true;
            }
        }

        return false;
    }

    // 次のステートへボタン
    void ClickOkBtn(GameObject obj)
    {
        // lobiのstopRecord
        if (LobiManager.Instance) { LobiManager.StopRecoding(); }


        UIButtonOnClick.SetAllActive(false);		// ボタンを押した時に他のボタンを押せないようにする

        // Unsubscribes the skip handler, so later touches do nothing here.
        CTouch.OnTouchReleaseEvent -= mTouchEvent;
        mTouchEvent = null;

        // Drops any skips still held, so a touch during the slide-out cannot run them.
        mSkipAct = () => { };
        Action ac = () =>
        {
            mBattleResultScene.CloseTopTitle();
            mBaseObj.GetComponent<SlideFadeObject>().StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0, () =>
            {
                // The lock set above is lifted before the next result state starts.
                UIButtonOnClick.SetAllActive(true);

                // In the tutorial, FRIEND_REQUEST is chosen only when player_relation_type is 1
                // and the tutorial state is not TUTORIAL_BATTLE_RESULT1. Outside it, pending
                // mission rewards lead to MISSION, then relation type 1 to FRIEND_REQUEST, and
                // anything else to RESULT_END.
                if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
                {
                    if (SingletonTemplate<BattleInfoManager>.Instance.HelperInfo.player_relation_type == 1 && SingletonTemplate<TutorialManager>.Instance.GetState() != TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_RESULT1)
                    {
                        mBattleResultScene.SetState(BattleResultScene.RESULT_STATE.FRIEND_REQUEST);
                    }
                    else
                    {
                        mBattleResultScene.SetState(BattleResultScene.RESULT_STATE.RESULT_END);
                    }
                }
                else if (SingletonTemplate<MissionManager>.Instance.mission_reward_info.Length > 0)
                {
                    mBattleResultScene.SetState(BattleResultScene.RESULT_STATE.MISSION);
                }
                else if (SingletonTemplate<BattleInfoManager>.Instance.HelperInfo.player_relation_type == 1 )
                {
                    mBattleResultScene.SetState(BattleResultScene.RESULT_STATE.FRIEND_REQUEST);
                }
                else
                {
                    mBattleResultScene.SetState(BattleResultScene.RESULT_STATE.RESULT_END);
                }
            });
        };

        OptionData optionData = GameSaveData.GetOptionData();
        // With Lobi recording on, the next result step runs as the post callback. If
        // LobiManager.Instance is absent, ac runs directly.
        if (optionData.mLobiRec)
        {
            //LОBI 投稿
            QuestManager.MasterInfo quesInfo = mBattleResultScene.QuestInfoMaster;
            // Post comment is formatted with the player's name and player id.
            string message = string.Format(
                SingletonTemplate<StringManager>.Instance.GetString("LOBI_REC_POST_COMMENT"),
                SingletonTemplate<PlayerData>.Instance.Name, SingletonTemplate<PlayerData>.Instance.PlayerInfoData.player_id
            );
            // The post carries the total score and the quest id as its data id.
            long score = SingletonTemplate<BattleInfoManager>.Instance.Score.GetTotalScore();
            string dataId = quesInfo.id.ToString();

            if (LobiManager.Instance) { LobiManager.PresentLobiPost(quesInfo.name, message, score, dataId, ac); }
            else { ac(); }
        }
        else
        {
            ac();
        }
    }

    /// <summary>
    /// True when any reward key lies above nowStarNum.
    /// </summary>
    bool NextScoreReward(uint nowStarNum)
    {

        Dictionary<uint, List<QuestManager.MasterStarRewardInfo>> starRewardInfo = SingletonTemplate<QuestManager>.Instance.GetMasterStarRewardInfo();
        foreach (KeyValuePair<uint, List<QuestManager.MasterStarRewardInfo>> info in starRewardInfo)
        {
            if (nowStarNum < info.Key)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Distance to the first reward key above nowStarNum in enumeration order, or 0 with none.
    /// Example: keys enumerated as 3 then 6, with nowStarNum 4, returns 2.
    /// </summary>
    uint NextScoreRewardStarNum(uint nowStarNum)
    {
        Dictionary<uint, List<QuestManager.MasterStarRewardInfo>> starRewardInfo = SingletonTemplate<QuestManager>.Instance.GetMasterStarRewardInfo();
        foreach (KeyValuePair<uint, List<QuestManager.MasterStarRewardInfo>> info in starRewardInfo)
        {
            if (nowStarNum < info.Key)
            {
                return info.Key - nowStarNum;
            }
        }
        return 0;
    }

    /// <summary>
    /// Same search as above, returning the reward list for that key, or null with none.
    /// </summary>
    List<QuestManager.MasterStarRewardInfo> NextScoreRewardStarInfo(uint nowStarNum)
    {
        Dictionary<uint, List<QuestManager.MasterStarRewardInfo>> starRewardInfo = SingletonTemplate<QuestManager>.Instance.GetMasterStarRewardInfo();
        foreach (KeyValuePair<uint, List<QuestManager.MasterStarRewardInfo>> info in starRewardInfo)
        {
            if (nowStarNum < info.Key)
            {
                return info.Value;
            }
        }
        return null;
    }

    //------------------------------------//
    // 何もしていない状態
    //------------------------------------//
    private class BattleResultScore_None : IState<BattleResult_ScoreView>
    {
        public void begin(BattleResult_ScoreView that)
        {
        }

        public void update(BattleResult_ScoreView that)
        {
        }

        public void end(BattleResult_ScoreView that)
        {
        }
    }

    //------------------------------------//
    // スコア開始
    //------------------------------------//
    private class BattleResultScore_Start : IState<BattleResult_ScoreView>
    {
        public void begin(BattleResult_ScoreView that)
        {
        }

        public void update(BattleResult_ScoreView that)
        {
            // Moves on to MOVE_SCORE on the first update after begin.
            that.SetState(RESULT_SCORE_STATE.MOVE_SCORE);
        }

        public void end(BattleResult_ScoreView that)
        {
        }
    }

    //------------------------------------//
    // 場所へ移動させる
    //------------------------------------//
    private class BattleResultScore_MoveScore : IState<BattleResult_ScoreView>
    {
        public void begin(BattleResult_ScoreView that)
        {
            // The slide-in completion callback, not update, moves on to SCORE_START.
            that.SetScoreMove();
        }

        public void update(BattleResult_ScoreView that)
        {
        }

        public void end(BattleResult_ScoreView that)
        {
        }
    }

    //------------------------------------//
    // スコアカウント開始
    //------------------------------------//
    private class BattleResultScore_ScoreStart : IState<BattleResult_ScoreView>
    {
        public void begin(BattleResult_ScoreView that)
        {
            // The counting callbacks, not update, move on to GET_REWARD_CHECK.
            that.SetScoreCount();
        }

        public void update(BattleResult_ScoreView that)
        {
            
        }

        public void end(BattleResult_ScoreView that)
        {
            // Clears the awarded-star count so GET_REWARD_CHECK can reuse it to step through the
            // earned stars.
            that.mGetStarCount = 0;
        }
    }

    //------------------------------------//
    // 報酬獲得チェック
    //------------------------------------//
    private class BattleResultScore_GetRewardCheck : IState<BattleResult_ScoreView>
    {
        public void begin(BattleResult_ScoreView that)
        {
        }

        public void update(BattleResult_ScoreView that)
        {
            // Ends once all StarGetNum stars are checked. Otherwise one star per update: the count
            // goes up, and the popup opens when GetReward finds rewards for StarNum plus the
            // count. Example: StarNum 2, StarGetNum 2, rewards only at 3: star 3 opens the popup,
            // star 4 finds nothing, then END.
            if (that.mGetStarNum == that.mGetStarCount)
            {
                that.SetState(RESULT_SCORE_STATE.END);
            }
            else
            {
                uint clearRank = SingletonTemplate<BattleInfoManager>.Instance.QuestInfo.clear_rank;
                //もらった報酬
                ++that.mGetStarCount;
                if (that.GetReward(that.mBattleResultScene.StarNum + that.mGetStarCount))
                {
                    that.SetState(RESULT_SCORE_STATE.GET_REWARD);
                }
            }
        }

        public void end(BattleResult_ScoreView that)
        {
        }
    }

    //------------------------------------//
    // 報酬獲得表示
    //------------------------------------//
    private class BattleResultScore_GetReward : IState<BattleResult_ScoreView>
    {
        public void begin(BattleResult_ScoreView that)
        {
            // The popup's close handler returns control to GET_REWARD_CHECK.
            that.OpenGetReward();
        }

        public void update(BattleResult_ScoreView that)
        {
        }

        public void end(BattleResult_ScoreView that)
        {
        }
    }

    //------------------------------------//
    // 終了
    //------------------------------------//
    private class BattleResultScore_End : IState<BattleResult_ScoreView>
    {
        public void begin(BattleResult_ScoreView that)
        {
            // The OK button stays hidden until now, so ClickOkBtn can only run after every reward
            // popup has closed.
            that.mOkBtn.SetActive(true);
        }

        public void update(BattleResult_ScoreView that)
        {
        }

        public void end(BattleResult_ScoreView that)
        {
        }
    }
}
