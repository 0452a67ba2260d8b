/*
 * Runs the top page of the MPF screen. Awake finds the child UI objects, adds slide animators and
 * wires the three buttons and the back button. OpenMenu fills the page through SetData and then
 * slides it in. Every button and the back button go through CloseMenu, and only after the
 * slide-out finishes do they switch MPFScene to another state. Once SetData has run, Update
 * refreshes the magic point icons and the recovery time every frame through MPFManager. The battle
 * button is disabled whenever the week's status is not 1.
 */
using SydeRel;
using static LordaNia.CGameClientProtocol;
using System;
using UnityEngine;

public class MPFTop : MonoBehaviour
{
	// スライドして表示されるオブジェクトをまとめたクラス
	private SlideFadeObject mTopSlideObj;
	private SlideFadeObject mMenuItemSlideObj;

	// トップページにあるロールの名前を書くラベル
	private UILabelCustom mNameLabel;
	// トップページにある期間を書くラベル
	private UILabelCustom mPeriodLabel;
	// トップページにあるマジックポイントを知らせるスプライト
	private UISprite[] mMagicPointSpr;
	// トップページにある回復時間を知らせるラベル
	private UILabelCustom mRecoveryTimeLabel;

	// バトル用の画像とかフレームとかがあるオブジェクト
	private GameObject mBattleObject;
	// ランキング用の画像とかフレームとかがあるオブジェクト
	private GameObject mMyRankObject;

	// トップページにある三つのボタン
	private UIButtonOnClick mRankingBtn;    // ランキングボタン
	private UIButtonOnClick mRewardBtn;     // 報酬ボタン
	private UIButtonOnClick mBattleBtn;     // バトルボタン

	// UIデータが入った後かどうか
	bool mIsDataSet = false;
	uint mEndTime;

	/// <summary>
	/// オブジェクト生成時に呼ばれる関数
	/// </summary>
	void Awake()
	{
		// SlideFadeObjectを持ってるオブジェクトを見つける
		mTopSlideObj = CYDELIXUtility.FindObject(gameObject, "PageTitle").AddComponent<SlideFadeObject>();
		// The two animators always move as a pair in OpenMenu and CloseMenu, with the title and
		// MainRoot sliding in opposite directions.
		mMenuItemSlideObj = CYDELIXUtility.FindObject(gameObject, "MainRoot").AddComponent<SlideFadeObject>();
		// SlideFadeObjectのコンポーネント化
		// 自動でスライドしながら表示、スライドしながら消える

		// 表示するタイトルの表示を処理する
		CYDELIXUtility.SetUIPageTitle(mTopSlideObj.gameObject, StringManager.Instance.GetString("MPF_PAGE_TITLE_TOP"),
			(obj) => ClickBackBtn(obj));

		// 初期化
		mBattleObject = CYDELIXUtility.FindObject(gameObject, "BattleObj");               // 描画に使う画像がのっている場所
		mBattleBtn   = CYDELIXUtility.FindObject(gameObject, "BattleBtn").GetComponent<UIButtonOnClick>();  // バトルボタン
		// All three handlers share one pattern: close the menu first, then change the MPFScene
		// state inside the close callback.
		mBattleBtn.onClickEvent = ClickBattleBtn;                                     // バトル場面に移行する
		mRankingBtn  = CYDELIXUtility.FindObject(gameObject, "RankingBtn").GetComponent<UIButtonOnClick>(); // ランキングボタン
		mRankingBtn.onClickEvent = ClickRankingBtn;                                   // ランキング画面に移行する
		mRewardBtn   = CYDELIXUtility.FindObject(gameObject, "RewardBtn").GetComponent<UIButtonOnClick>();  // 報酬ボタン
		mRewardBtn.onClickEvent = ClickRewardBtn;                                     // 報酬画面に移行する
		// The five slots match the fixed maximum of 5 shown in SetBattleObjActive. A slot whose
		// object is not found stays null, and the array is passed to
		// MPFManager.UpdateMagicPointAndTime with those nulls in place.
		mMagicPointSpr = new UISprite[5];

		// マジックポイントを表示するアイコンの初期設定
		for (int it = 0; it < mMagicPointSpr.Length; it++)
		{
			GameObject obj = CYDELIXUtility.FindObject(gameObject, MPFUI_TopObjName.Get_MagicPoint_X(it));
			// ヌルならヌル。
			if (null == obj) { mMagicPointSpr[it] = null; continue; }
			// それ以外ならスプライトを取得する
			mMagicPointSpr[it] = obj.GetComponent<UISprite>();
		}
		// 回復時間
		mRecoveryTimeLabel = CYDELIXUtility.FindObject(gameObject, "RecoveryTime").GetComponent<UILabelCustom>();

		// ランキングで使うオブジェクトを探し出す
		mMyRankObject = CYDELIXUtility.FindObject(gameObject, "MyRank");
	}

	/// <summary>
	/// 現在のメニューを開く
	/// </summary>
	public void OpenMenu(MpfWeekInfo data, Action endAct = null)
	{
		// アクティブの状態にする
		gameObject.SetActive(true);
		// ボタンを押させない
		UIButtonOnClick.SetAllActive(false);

		// The data is filled in before the slide starts so the page is complete when it appears.
		// This call also sets mIsDataSet, which lets Update begin refreshing.
		SetData(data);
		// 開くときの演出を開始
		mTopSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
		{
			// ボタンを押せるようにする
			UIButtonOnClick.SetAllActive(true);
			// 終わった後にやることがあれば
			endAct.Call();
		});

		// 開くときの演出を開始
		mMenuItemSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () =>
		{
		});
	}
	/// <summary>
	/// 現在のメニューを閉じる
	/// </summary>
	void CloseMenu(Action endAct = null)
	{
		// Buttons stay off for the whole slide so a second click cannot start another transition.
		// Only the title animator's callback turns them back on and runs endAct; the MainRoot
		// callback is empty.
		UIButtonOnClick.SetAllActive(false);

		// 閉じるときの演出を開始
		mTopSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () =>
		{
			// The object is hidden only after the slide-out ends, so the animation plays in full.
			// Hiding it also stops Update from refreshing the magic points.
			gameObject.SetActive(false);    // 見えなくする
			UIButtonOnClick.SetAllActive(true);
			endAct.Call();
		});
		// 閉じるときの演出を開始
		mMenuItemSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
		{
		});
	}

	// 戻るボタンが押された時の処理
	public void ClickBackBtn(GameObject obj)
	{
		// The back button leaves through the END state, but only after the close animation has
		// finished.
		CloseMenu(() =>
		{
			// 終了状態へ
			MPFScene.Instance.SetState(MPFScene.STATE.END);
		});
	}

	void Update()
	{
		// mIsDataSet is false until SetData runs. From then on each frame passes false here, while
		// SetBattleObjActive passes true once during setup.
		if (mIsDataSet)
		{
			// マジックポイント表示と回復時間の表示を更新する
			SydeRel.SingletonTemplate<MPFManager>.Instance.UpdateMagicPointAndTime(mMagicPointSpr, mRecoveryTimeLabel, false);
		}
	}

	// 各状態に必要なデータをセットアップする
	public void SetData(MpfWeekInfo data)
	{
		mIsDataSet = true;

		UISprite sprite = CYDELIXUtility.FindObject(gameObject, "Window").GetComponent<UISprite>();
		// The window image comes from the week data, so each week can show a different top image.
		sprite.spriteName = data.top_image_name;

		// 期間の表示
		UILabelCustom periodLabel = CYDELIXUtility.FindObject(gameObject, "PeriodLabel").GetComponent<UILabelCustom>();
		string space = StringManager.Instance.GetString("COMMON_DASH");
		// The text is the start, a space, the COMMON_DASH string, a space, and then the end.
		periodLabel.text = data.period_start + " " + space + " " + data.period_end;

		// 自分のランキングを設定する
		SetMyRank(data);

		// バトルオブジェクトを見えるようにする
		SetBattleObjActive(true);
	}

	// 自分のランキングを表示する
	void SetMyRank(MpfWeekInfo rank_inf)
	{
		// マイランクの基準となるオブジェクトを探し出す
		GameObject parentObj = mMyRankObject.gameObject;

		// マイランクの板の画像
		UISprite sprite = parentObj.GetComponent<UISprite>();
		// The rank picks the plate art. Ranks 1 to 3 keep their own images; anything else,
		// including 0, uses set 4. For example, rank 2 gives "ranking_plate_2" and rank 12 gives
		// "ranking_plate_4".
		uint rank = rank_inf.rank;
		// ランキング画像の種類
		if (rank_inf.rank > 3 || rank_inf.rank < 1)
		{
			rank = 4;
		}
		sprite.spriteName = "ranking_plate_" + rank;

		// マイランクの表示枠名前フレーム
		GameObject playerLevelObj = parentObj;
		playerLevelObj = CYDELIXUtility.FindObject(parentObj, "PlayerLvSprite");
		sprite = playerLevelObj.GetComponent<UISprite>();
		// Both the level frame and the name frame reuse the clamped rank, so they always match the
		// plate.
		sprite.spriteName = "ranking_ground_" + rank;

		// プレイヤーネームフレーム
		GameObject playerNameObj = parentObj;
		playerNameObj = CYDELIXUtility.FindObject(parentObj, "PlayerNameSprite");
		sprite = playerNameObj.GetComponent<UISprite>();
		sprite.spriteName = "ranking_ground_" + rank;

		// マイランクに乗っている画像。
		TeamInfo team = SydeRel.SingletonTemplate<PlayerData>.Instance.GetCrrTeamInfo();
		// The icon is taken from the first unit id of the current team, looked up in unit_info.
		UnitInfo icondata = UnitDataManager.Instance.unit_info[team.unit_uniqid[0]];
		GameObject iconObj = CYDELIXUtility.FindObject(parentObj, "CharaIconSmall");
		UnitIcon icon = UnitDataManager.SetupIcon(icondata, iconObj);

		// 自分のランキングの表示
		GameObject rankingObject = null;
		rankingObject = CYDELIXUtility.FindObject(parentObj, "Rank");
		// The test uses the raw rank, not the clamped one. The number label shows only for ranks
		// above 3, so rank 0 gets plate 4 but no number.
		rankingObject.SetActive(rank_inf.rank > 3);
		UILabelCustom rankingLabel = rankingObject.GetComponent<UILabelCustom>();
		if (rankingObject.activeSelf)
		{
			// The text is the rank followed by the QUEST_RANKING_RANK string, for example 12 and
			// then that suffix.
			rankingLabel.text = string.Empty + (string.Empty + rank_inf.rank)
				+ SydeRel.SingletonTemplate<StringManager>.Instance.GetString("QUEST_RANKING_RANK");
		}

		// 自分のスコアの表示
		rankingObject = CYDELIXUtility.FindObject(parentObj, "Point");
		rankingLabel = rankingObject.GetComponent<UILabelCustom>();
		// high_score is cast to ulong before it is turned into text.
		rankingLabel.text = string.Empty + (ulong)(rank_inf.high_score);

		// 自分のネームの表示
		rankingObject = CYDELIXUtility.FindObject(parentObj, "PlayerNameLabel");
		rankingLabel = rankingObject.GetComponent<UILabelCustom>();
		rankingLabel.text = PlayerData.Instance.Name;

		// 自分のレベルの表示
		rankingObject = CYDELIXUtility.FindObject(parentObj, "PlayerLvLabel");
		rankingLabel = rankingObject.GetComponent<UILabelCustom>();
		rankingLabel.text = string.Empty + PlayerData.Instance.Level;

	}

	// バトルで使うオブジェクトの表示非表示を切り替える
	public void SetBattleObjActive(bool flg)
	{
		// 現在アクティブ化の状態を切り替える
		mBattleObject.SetActive(flg);

		// 描画に使う画像があるなら更新する
		if (flg)
		{
			// MPタイトルの数字の表示
			UILabelCustom MPlabel = CYDELIXUtility.FindObject(mBattleObject, "MagicPointNumLabel").GetComponent<UILabelCustom>();
			// Shows the current magic points over the fixed maximum, for example "3/5".
			MPlabel.text = SydeRel.SingletonTemplate<MPFManager>.Instance.NowMagicPoint + "/" + 5u;
			// The true flag is passed only here, during setup. Update passes false on each frame.
			SydeRel.SingletonTemplate<MPFManager>.Instance.UpdateMagicPointAndTime(mMagicPointSpr, mRecoveryTimeLabel, true);
		}

		// バトルボタンの処理を切り替える
		if (SydeRel.SingletonTemplate<MPFManager>.Instance.MPFWeekInfo.status != 1)
		{
			// 開催期間外なら動かないようにする
			mBattleBtn.SetEnabled(false, true);
		}
	}

	// バトルボタンが押された時の処理
	public void ClickBattleBtn(GameObject obj)
	{
		// After the slide-out the scene moves to team selection.
		CloseMenu(() =>
		{
			MPFScene.Instance.SetState(MPFScene.STATE.TEAM_SELECT);
		});
	}
	// ランキングボタンが押された時の処理
	public void ClickRankingBtn(GameObject obj)
	{
		// After the slide-out the scene moves to the ranking list.
		CloseMenu(() =>
		{
			MPFScene.Instance.SetState(MPFScene.STATE.RANKING_LIST);
		});
	}
	// 報酬ボタンが押された時の処理
	public void ClickRewardBtn(GameObject obj)
	{
		CloseMenu(() =>
		{
			// After the slide-out the scene moves to the ranking reward screen.
			MPFScene.Instance.SetState(MPFScene.STATE.RANKING_REWARD);
		});
	}
}
