/*
 * Runs a battle action gauge. After StartTimeGage, each unpaused Update adds
 * TimeManager.deltaTime, shrinks the gauge sprite and rewrites the whole-second label. It also
 * plays countdown animation and sound as the remaining time passes set marks. When time runs out
 * or Skip was requested, it plays the fight label, raises onEndEvent and stops. SetActionTime must
 * run before StartTimeGage. A click hides the burst overlay and calls mOnClickEventAct.
 */
using UnityEngine;
using SydeRel;

/// <summary>
/// 行動ゲージ
/// </summary>
public class BattleTimeGage : MonoBehaviour {

	public delegate void StartEvent();	
	public delegate void EndEvent();

	/// <summary>
	/// Raised at the end of StartTimeGage, after its state is reset.
	/// </summary>
	public event StartEvent onStartEvent;								// 行動開始時のイベント
	/// <summary>
	/// Raised from Update when the gauge empties or a skip is handled; handlers run while mIsStart
	/// is still true.
	/// </summary>
	public event EndEvent onEndEvent;									// 行動終了時のイベント

	private bool mIsStart;												// 行動ゲージが進んでいるか
	private UISprite mTimeGageSprite;									// 行動ゲージ
	private UILabelCustom mTimeLabel;									// 行動ゲージ数値
	/// <summary>
	/// Last whole-second value written to the label; UpdateTimeGage skips text updates while it is
	/// unchanged.
	/// </summary>
	private int mTimeCount;												// 行動ゲージ数値用計算

	private UILWFObject mCountDownLwf;									// カウントダウンLWF
	/// <summary>
	/// Last countdown number played; StartCountDown ignores repeats of it, so each mark plays once.
	/// </summary>
	private int mCountDownNum;											// 現在のカウント数
	/// <summary>
	/// Set only by the LWF's final End event, and cleared by StartTimeGage and ResetTimeGage.
	/// </summary>
	private bool mIsEffectEnd;											// 演出終了したかどうか

	/// <summary>
	/// Kept at least 1 by SetActionTime, which keeps the division in Update finite.
	/// </summary>
	private float mActionTime;											// 行動時間
	/// <summary>
	/// Not clamped after the final frame, so it can read slightly below zero.
	/// </summary>
	private float mRestActionTime;										// 残りの行動時間
	/// <summary>
	/// Seconds elapsed since StartTimeGage; frozen while paused because Update returns early.
	/// </summary>
	private float mTime;												// 行動ウエイト用の計算

	private bool mIsPause;												// ポーズを掛けるか
	/// <summary>
	/// Read only in Update while running and unpaused, so a skip requested during a pause takes
	/// effect on resume.
	/// </summary>
	private bool mIsSkip;												// スキップさせるか

	private UIButtonOnClick mTimeSkipBtn;								// スキップさせるためのボタン
	private UISprite mTimeGageWhiteSprite;								// 行動ゲージのホワイト部分(ForGeki後半演出)
	private ColorChange mTimeGageWhiteColor;							// 行動ゲージのホワイト色変更処理
	/// <summary>
	/// A no-op until replaced, so clicks do nothing by default.
	/// </summary>
	public System.Action mOnClickEventAct = () => { };				// クリック時のイベント

	// 起動時処理
	void Awake() {
		mIsSkip = false;
		mIsPause = false;

		mIsStart = false;
		mIsEffectEnd = false;
		mTimeCount = 0;
		mTimeSkipBtn = GetComponent<UIButtonOnClick>();
		mTimeSkipBtn.onClickEvent = OnClickEvent;
		mTimeGageSprite = FTBSUtility.FindObject(gameObject, "Timegauge").GetComponent<UISprite>();
		mTimeGageWhiteSprite = FTBSUtility.FindObject(gameObject, "Timegauge_white").GetComponent<UISprite>();
		mTimeGageWhiteColor = mTimeGageWhiteSprite.AddComponent<ColorChange>();
		mTimeLabel = FTBSUtility.FindObject(gameObject, "Timegauge_number").GetComponent<UILabelCustom>();
		// Runs before any SetActionTime while mActionTime is still 0, so the label starts as "0"
		// and hidden.
		ResetTimeGage();

		// カウントダウンLWF設定
		GameObject lwfTimeCountDown = BattleSceneManager.Instance.LwfWidgetPrefab;
		GameObject rootObj = BattleSceneManager.Instance.UiRootObject;
		GameObject battleObj = NGUITools.AddChild(rootObj, lwfTimeCountDown);
		mCountDownLwf = battleObj.GetComponent<UILWFObject>();
		mCountDownLwf.SetLwfResouceScreen("AssetBundleData/Scene/Battle/LWF/Battle/battle_fight.lwfdata/battle_fight", 20, false);
		battleObj.AddComponent<LwfControlBattle>();
		// タイマー用LWF設定
		mCountDownLwf.setLwfEventHandle("End_10", () => {
			mCountDownLwf.SetLocalScale(Vector3.zero);
		});
		mCountDownLwf.setLwfEventHandle("End_5", () => {
			mCountDownLwf.SetLocalScale(Vector3.zero);
		});
		mCountDownLwf.setLwfEventHandle("End_4", () => {
			mCountDownLwf.SetLocalScale(Vector3.zero);
		});
		mCountDownLwf.setLwfEventHandle("End_3", () => {
			mCountDownLwf.SetLocalScale(Vector3.zero);
		});
		mCountDownLwf.setLwfEventHandle("End_2", () => {
			mCountDownLwf.SetLocalScale(Vector3.zero);
		});
		mCountDownLwf.setLwfEventHandle("End_1", () => {
			mCountDownLwf.SetLocalScale(Vector3.zero);
		});
		// Only this final event sets mIsEffectEnd; the numbered events just hide the animation.
		mCountDownLwf.setLwfEventHandle("End",() => {
			mCountDownLwf.SetLocalScale(Vector3.zero);
			mIsEffectEnd = true;
		});

		mCountDownLwf.SetLocalScale(Vector3.zero);					// 起動時にLWF を非表示
	}

	// カウントダウンSE
	public void PlaySE(bool end=false)
	{
		string se = BattleSceneManager.Instance.GetSeName(BattleDefine.BATTLE_SE.SE_TIME_COUNTDOUW);
		if (end) {
			se = BattleSceneManager.Instance.GetSeName(BattleDefine.BATTLE_SE.SE_TIME_COUNTDOUW_FIGHT);
		}
		CSoundManager.PlaySe(se);
	}

	// 更新処理
	void Update () {
		if (mIsPause) {															// ポーズを掛けられてたら時間を進ませない
			return;
		}
		if (mIsStart) {
			mTime += TimeManager.deltaTime;										// 毎フレームの間隔を加算
			float cnt = mTime;
			mRestActionTime = mActionTime - cnt;								// 残りの行動時間計算

			float sa = 0.25f;
			// Each mark fires 0.25 s early. With 30 s total, at 19.8 s elapsed 10.2 remain, which
			// is at most 10.25, so "10" plays. From 10.25 down to 5.25 remaining the call keeps
			// passing 10 and is ignored.
			if (mActionTime-cnt <= 1+sa) {										// カウント計算
				StartCountDown(1);
			} else if (mActionTime-cnt <= 2+sa) {
				StartCountDown(2);
			} else if (mActionTime-cnt <= 3+sa) {
				StartCountDown(3);
			} else if (mActionTime-cnt <= 4+sa) {
				StartCountDown(4);
			} else if (mActionTime-cnt <= 5+sa) {
				StartCountDown(5);
			} else if (mActionTime-cnt <= 10+sa) {
				StartCountDown(10);
			}
	
			// 残りゲージ数をカウント数とローカル変数で計算して余分にUpdataが行わないように				
			float cnt2 = CUtility.toRoundUp(mActionTime - cnt, 0);
			// Label shows the remaining time after CUtility.toRoundUp; UpdateTimeGage ignores
			// unchanged values.
			UpdateTimeGage((int)cnt2);

			// Fraction of time spent, clamped to 0..1, then mapped through Easing.Func from 1
			// toward 0 for the fill.
			cnt = Mathf.Clamp01(cnt / mActionTime);
			float t = Easing.Func(1, 0, cnt, Easing.TYPE.LINER);
			mTimeGageSprite.fillAmount = t;

			// 行動ゲージを最後まで進ませる　もしくはスキップした時の終了処理
			if ((cnt >= 1) || (mIsSkip)) {
				// Clears the skip request and elapsed time; StartCountDown(0) plays the fight
				// label and end sound before handlers run.
				mIsSkip = false;
				mTimeGageSprite.fillAmount = 0f;
				mTime = 0f;
				StartCountDown(0);

				if (onEndEvent != null) {
					onEndEvent.Invoke();
				}

				mIsStart = false;
				UpdateTimeGage(0);
			}
		}
	}

	// ゲージ開始
	public void StartTimeGage()
	{
		// バーストゲージ用のスプライトは使用しない
		mTimeGageWhiteSprite.SetActive(false);

		mIsSkip = false;
		mIsEffectEnd = false;
		mIsStart = true;
		mTimeCount = 0;
		mTimeLabel.text = ((int)mActionTime).ToString();
		mTime = 0.0f;
		mRestActionTime = mActionTime;
		// Seeding with the whole-second action time treats a mark equal to it as already played:
		// with an action time of 5, "5" is never shown.
		mCountDownNum = (int)mActionTime;

		if (onStartEvent != null) {										// 行動前のイベント呼び出し
			onStartEvent.Invoke();
		}
	}

	// ゲージリセット
	public void ResetTimeGage()
	{
		// バーストゲージ用のスプライトは使用しない
		mTimeGageWhiteSprite.SetActive(false);

		mIsSkip = false;
		mIsEffectEnd = false;
		mIsStart = false;
		mTimeLabel.text = ((int)mActionTime).ToString();
		// Full gauge with label hidden; the gauge stays idle until StartTimeGage.
		mTimeGageSprite.fillAmount = 1f;
		mRestActionTime = mActionTime;
		TimeLabelSetActive(false);
	}

	// 行動ゲージ数値の表示切替
	public void TimeLabelSetActive(bool flg)
	{
		mTimeLabel.SetActive(flg);
	}

	// ゲージは進んでいるかどうか取得
	public bool GetIsStartTimeGage()
	{
		return mIsStart;
	}

	// ポーズをかけているかどうか取得
	public bool GetIsStartTimePause()
	{
		return mIsPause;
	}

	// カウントダウン演出が終了したかどうか取得
	public bool GetIsEffectEnd()
	{
		return mIsEffectEnd;
	}

	public void UpdateTimeGage(int num)
	{
		if (mTimeCount == num) {
			return;
		}
		mTimeCount = num;
		mTimeLabel.text = mTimeCount.ToString();
	}

	/// <summary>
	/// UIを一時停止させる
	/// </summary>
	void Pause()												// 親方に呼び出された場合のポーズ処理
	{
		if (mIsPause) {
			return;
		}
		mIsPause = true;
	}
	/// <summary>
	/// UIを再開させる
	/// </summary>
	void Resume()												// 親方に呼び出された場合のポーズ再開処理
	{
		if (!mIsPause) {
			return;
		}
		mIsPause = false;
	}

	// ポーズ再開か停止かを設定
	public void SetPause(bool isPause)
	{
		if (isPause) {
			Pause();
		} else {
			Resume();
		}
	}

	/// <summary>
	///  カウントダウンLWFを起動させるもの
	/// </summary>
	public void StartCountDown(int num)
	{
		if (this.mCountDownNum == num) {							// 既に同じ数を向かえてたら処理をしない
			return;
		}
		this.mCountDownNum = num;
		mCountDownLwf.SetLocalScale(Vector3.one);					// カウントタウン用LWF起動
		// 0 is the end signal from Update and plays the fight label with the end sound; any other
		// number plays "Label_count" plus that number.
		if (this.mCountDownNum == 0) {
			mCountDownLwf.play("Label_fight");
			PlaySE(true);
		} else {
			mCountDownLwf.play("Label_count" + mCountDownNum);
			PlaySE(false);
		}
	}

	/// <summary>
	/// 行動時間を設定
	/// </summary>
	/// <param name="num"> 
	/// 時間
	/// 最小値１～　最大値2147483647
	/// </param>
	public void SetActionTime(float num)
	{
		// The lower bound of 1 keeps elapsed / mActionTime in Update from dividing by zero.
		mActionTime = Mathf.Clamp(num, 1f, 2147483647f);
		mRestActionTime = mActionTime; 
	}
	/// <summary>
	///  行動時間を取得
	/// </summary>
	/// <returns> 行動時間</returns>
	public float GetActionTime()
	{
		return mActionTime;

	}

	/// <summary>
	/// 残りの行動時間を取得
	/// </summary>
	/// <returns> 残りの行動時間</returns>
	public float GetRestActionTime()
	{
		return mRestActionTime;
	}

	/// <summary>
	/// 行動ゲージの更新を止める
	/// </summary>
	public void CancelStart()
	{
		mIsStart = false;
	}

	/// <summary>
	/// 行動ゲージをスキップさせる
	/// </summary>
	public void Skip()
	{
		mIsSkip = true;
	}

	/// <summary>
	/// 行動ゲージクリック時
	/// </summary>
	void OnClickEvent(GameObject obj)
	{
		// The click does not set mIsSkip itself; only the assigned action decides what happens.
		if (mIsSkip) {												// 既にスキップしていたら処理しない
			return;
		}
		mTimeGageWhiteSprite.SetActive(false);						// バースト演出にまぎれさせないため
		mOnClickEventAct.Call();									// スキップさせるため
	}

	/// <summary>
	/// バーストゲージをかぶせるため
	/// </summary>
	public void StartBurstTime()
	{
		mTimeGageWhiteSprite.SetActive(true);						// バーストゲージを起動させる

		// Fades the white overlay back and forth between clear and white over 1 s; the step
		// callback copies the current color onto the sprite.
		mTimeGageWhiteColor.StartColorChage( Color.clear , Color.white , 1.0f ,
		                                    ColorChange.CHANGE_STYLE.PINGPONG, 0, () => {
			mTimeGageWhiteSprite.color = mTimeGageWhiteColor.GetColor();
			return;}
		                                    ,() => {
			return;}, 0.0f);
	}
}
