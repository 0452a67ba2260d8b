/*
 * Shows the mission list screen, driven by a small state machine. Awake registers the four states
 * and enters DATA_LOAD. DATA_LOAD asks MissionManager for a mission check, and its callback moves
 * on to DATA_SET. DATA_SET builds the UI from mission_info and then slides the menu in. The back
 * button slides the menu out and enters END, which loads QuestScene. Update forwards every frame
 * to the state machine, and the static Instance is valid between Awake and OnDestroy.
 */
using SydeRel;
using static LordaNia.CGameClientProtocol;
using System;
using UnityEngine;

public class MissionScene : MonoBehaviour
{
	// 状態
	public enum STATE
	{
		NONE = 0,   //何もしていない状態
		DATA_LOAD,  //サーバからのデータ受け取り処理
		DATA_SET,   //データを受け取った後の設定処理
		END,        //終了しようとしている
		/// <summary>
		/// SIZEOF is not a real state; it gives the state count used to size the state manager.
		/// </summary>
		SIZEOF,
	}

	// スライドして表示されるオブジェクトをまとめたクラス
	SlideFadeObject mTopSlideObj;
	SlideFadeObject mMenuSlideObj;
	// 戻るボタン
	private UIButtonOnClick mBackBtn;
	// UIの元になる場所
	GameObject mUIRootObj = null;
	// シーンの上に乗っているベースオブジェクト
	private GameObject mUIBaseObj = null;
	// ステートマネージャー
	private CStateManager<MissionScene> mFSM;

	/// <summary>
	/// Instanceの作成
	/// </summary>
	private static MissionScene mInstance = null;
	/// <summary>
	/// Returns null before Awake runs and after the object is destroyed.
	/// </summary>
	public static MissionScene Instance
	{
		get { return mInstance; }
	}

	// このオブジェクトが有効になったら呼び出す
	void OnEnable()
	{
	}

	// このオブジェクトが削除されたら呼び出す
	void OnDisable()
	{
	}

	/// <summary>
	/// オブジェクト生成時に呼ばれる関数
	/// </summary>
	void Awake()
	{
		// インスタンスの作成
		mInstance = this;

		// UIの入っているルートを探す
		mUIRootObj = CYDELIXUtility.FindObject(gameObject, "UIRoot");

		// ステートの準備
		mFSM = new CStateManager<MissionScene>(this, (int)STATE.SIZEOF);
		// Each state is registered under its enum value cast to int, which must stay below SIZEOF.
		mFSM.add((int)STATE.NONE,      new MissionScene_None());	        // 何もしていない状態
		mFSM.add((int)STATE.DATA_LOAD, new MissionScene_DataLoad());    // サーバからのデータ取得状態
		mFSM.add((int)STATE.DATA_SET,  new MissionScene_DataSet());     // データの設定状態
		mFSM.add((int)STATE.END,       new MissionScene_End());	        // シーンが終了した状態

		// The data load state's begin sends the mission check request.
		SetState(STATE.DATA_LOAD);
	}

	// シーンの状態を更新する
	public void SetState(STATE state)
	{
		// The enum is cast to the int index used at registration.
		mFSM.setState((int)state);
	}

	/// <summary>
	/// アップデート
	/// </summary> 
	void Update()
	{
		// Every state's update is empty here, so all the work happens in each state's begin.
		mFSM.update();
	}

	/// <summary>
	/// オブジェクトの削除
	/// </summary>
	void OnDestroy()
	{
		mInstance = null;
	}

	/// <summary>
	/// Builds the whole UI. It runs only from DATA_SET, after the mission check has answered.
	/// </summary>
	private void SetData()
	{
		// ユニットデータ取得要求
		UnitDataManager.Instance.Load();
		// アイテムデータ取得要求
		ItemDataManager.Instance.Load();

		// UIの生成
		mUIBaseObj = CYDELIXUtility.createUIGameObject(mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/MissionUI/MissionUI.prefab");

		mTopSlideObj = CYDELIXUtility.FindObject(mUIBaseObj, "PageTitle").AddComponent<SlideFadeObject>();
		// The title gets no callback; going back is handled by mBackBtn instead.
		CYDELIXUtility.SetUIPageTitle(mUIBaseObj, StringManager.Instance.GetString("MISSION_MENU_TOP"), null);


		mMenuSlideObj = CYDELIXUtility.FindObject(mUIBaseObj, "Window").AddComponent<SlideFadeObject>();


		mBackBtn = CYDELIXUtility.FindObject(mUIBaseObj, "BackBtn").GetComponent<UIButtonOnClick>();
		mBackBtn.onClickEvent = ClickBackBtn;

		// Missions fill the slots Get_MissionX(0), (1) and so on, in the dictionary's enumeration
		// order.
		int it = 0;
		foreach (var pair in MissionManager.Instance.mission_info)
		{
			MissionInfo n = pair.Value;
			MissionMasterData masterData = MissionManager.Instance.GetMissionMasterData(n.mission_id);
			var reward_data = MissionManager.Instance.GetMissionRewardMasterData(n.mission_id);

			GameObject base_obj = CYDELIXUtility.FindObject(mUIBaseObj, MissionUIObjName.Get_MissionX(it));

			// A mission with status 1 has its ClearBase child hidden.
			if (n.status == 1)
			{
				// クリア済み
				GameObject obj = CYDELIXUtility.FindObject(base_obj, "ClearBase");
				obj.SetActive(false);
			}

			// 名前
			UILabelCustom label = CYDELIXUtility.FindObject(base_obj, "MissionLabel").GetComponent<UILabelCustom>();
			label.text = masterData.mMissionName;

			// 報酬
			UILabelCustom rewardLabel = CYDELIXUtility.FindObject(base_obj, "RewardItemLabel").GetComponent<UILabelCustom>();
			rewardLabel.text = string.Empty;
			string rewardStr = string.Empty;
			// One line per reward, joined with newlines and none after the last; for example, two
			// rewards give "A\nB".
			reward_data.Count.Times( i =>
			{
				switch (reward_data[i].mRewardType)
				{
				case REWARD_TYPE.ITEM:
					MasterItemData itemData = ItemDataManager.Instance.GetItemData(reward_data[i].mRewardId);
					rewardStr += StringManager.Instance.GetString("MISSION_REWARD_ITEM").FormatWith(itemData.mName, reward_data[i].mAmount.ToString());
					break;

				case REWARD_TYPE.MONEY:
					rewardStr += StringManager.Instance.GetString("MISSION_REWARD_MONEY").FormatWith(reward_data[i].mAmount.ToString());
					break;

				case REWARD_TYPE.UNIT:
					MasterUnitData unitData = UnitDataManager.Instance.GetUnitData(reward_data[i].mRewardId);
					rewardStr += StringManager.Instance.GetString("MISSION_REWARD_UNIT").FormatWith(unitData.mName, reward_data[i].mAmount.ToString());
					break;

				case REWARD_TYPE.RANDOM:
					// For random rewards, mRewardId picks the wording: 1 means unit, 2 means item,
					// and anything else uses the generic text.
					if (reward_data[i].mRewardId == 1)
					{
						// ユニット
						rewardStr += StringManager.Instance.GetString("MISSION_REWARD_RANDOM_UNIT").FormatWith(reward_data[i].mAmount.ToString());
					}
					else if (reward_data[i].mRewardId == 2)
					{
						// アイテム
						rewardStr += StringManager.Instance.GetString("MISSION_REWARD_RANDOM_ITEM").FormatWith(reward_data[i].mAmount.ToString());
					}
					else
					{
						rewardStr += StringManager.Instance.GetString("MISSION_REWARD_RANDOM").FormatWith(reward_data[i].mAmount.ToString());
					}
					break;
				}
				if (i != reward_data.Count - 1)
				{
					rewardStr += "\n";
				}
			});
			rewardLabel.text = rewardStr;

			// 進行率
			uint mission_value = masterData.mValue;
			// ミッションの進行を計算しない場合があるっぽい
			UILabelCustom progressLabel = CYDELIXUtility.FindObject(base_obj, "ProgreeeLabel").GetComponent<UILabelCustom>();
			// A target value of 0 leaves the progress label blank.
			if (mission_value != 0)
			{
				string progressStr = "{0}/{1}";
				// Stamina consumption missions get no suffix. Other types add the string keyed
				// MISSION_PROGRESSTYPE_ followed by the numeric type.
				if (masterData.mMissionType != MISSION_TYPE.STAMINA_CONSUMPTION)
				{
					progressStr += StringManager.Instance.GetString("MISSION_PROGRESSTYPE_"+(int)masterData.mMissionType);
				}
				// For example, progress 3 with target 10 gives "3/10" followed by the suffix.
				progressStr = string.Format(progressStr, n.progress_count, mission_value);

				// Only SUM and SUM_QUEST conditions show progress; the formatted text is thrown
				// away for all others.
				if (masterData.mMissionCondition != MISSION_CONDITION.SUM &&
					masterData.mMissionCondition != MISSION_CONDITION.SUM_QUEST)
				{
					progressStr = string.Empty;
				}
				progressLabel.text = progressStr;
			}
			else
			{
				progressLabel.text = string.Empty;
			}

			// 次のミッション
			it++;
		}
	}

	// 現在のメニューを開く
	private void OpenMenu(Action endAct = null)
	{
		// アクティブの状態にする
		gameObject.SetActive(true);
		// ボタンを押させない
		UIButtonOnClick.SetAllActive(false);

		// 開くときの演出を開始
		mTopSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
		{
			// ボタンを押せるようにする
			UIButtonOnClick.SetAllActive(true);
			// 終わった後にやることがあれば
			endAct.Call();
		});

		// 開くときの演出を開始
		mMenuSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () =>
		{
		});

		// The moving help text is set when the menu opens and reset in CloseMenu.
		AppManager.ResetMoveLavel();
		AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_SUB_MISSION"));
	}
	// 現在のメニューを閉じる
	private void CloseMenu(Action endAct = null)
	{
		UIButtonOnClick.SetAllActive(false);

		// 閉じるときの演出を開始
		mTopSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () =>
		{
			gameObject.SetActive(false);    // 見えなくする
			UIButtonOnClick.SetAllActive(true);
			// endAct runs only after the slide-out and the re-enabling of the buttons.
			endAct.Call();
		});
		// 閉じるときの演出を開始
		mMenuSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
		{
		});
		AppManager.ResetMoveLavel();
	}

	// 戻るボタンが押された時の処理
	private void ClickBackBtn(GameObject obj)
	{
		CloseMenu(() =>
		{
			// END is entered only after the close animation, so the slide finishes before
			// QuestScene loads.
			SetState(STATE.END);
		});
	}

	// 何もしていない状態
	private class MissionScene_None : IState<MissionScene>
	{
		public void begin(MissionScene that)
		{
		}
		public void update(MissionScene that)
		{
		}
		public void end(MissionScene that)
		{
		}
	}

	// サーバからのデータ取得状態
	private class MissionScene_DataLoad : IState<MissionScene>
	{
		public void begin(MissionScene that)
		{
			// 受信後にデータ設定状態へ
			MissionManager.Instance.send_mission_check(() =>
			{
				// Offline this runs inside send_mission_check; online it runs when the reply
				// arrives.
				that.SetState(STATE.DATA_SET);
			});
		}
		public void update(MissionScene that)
		{
		}
		public void end(MissionScene that)
		{
		}
	}

	// データの設定状態
	private class MissionScene_DataSet : IState<MissionScene>
	{
		public void begin(MissionScene that)
		{
			// SetData must come first because it creates the slide animators that OpenMenu uses.
			that.SetData();
			that.OpenMenu(null);
		}
		public void update(MissionScene that)
		{
		}
		public void end(MissionScene that)
		{
		}
	}

	// シーンが終了した状態
	private class MissionScene_End : IState<MissionScene>
	{
		public void begin(MissionScene that)
		{
			// クエスト画面へ戻る
			AppManager.LoadLevel("QuestScene", null, true);
		}
		public void update(MissionScene that)
		{
		}
		public void end(MissionScene that)
		{
		}
	}
}
