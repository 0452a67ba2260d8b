/*
 * Shows a popup with up to two raid rewards. Awake caches two reward slots by name, creates an LWF
 * animation widget under GetRewardLwf, and sends OK button presses to CloseGetReward.
 * OpenGetReward stores the close callback, fills the slots, fades the background to
 * half-transparent black, opens the popup and then plays the entry animation; the OK button
 * appears only when the animation reports End_in. CloseGetReward runs the stored callback, plays
 * the exit animation, fades back and, once the popup has closed, deactivates the object.
 */
using System;
using UnityEngine;
using static LordaNia.CGameClientProtocol;
using SydeRel;

public class RaidReward : MonoBehaviour {
	/// <summary>
	/// Slot arrays are indexed by the reward index in SetData, so the data passed in must hold at
	/// most this many entries.
	/// </summary>
	private const int REWARD_MAX = 2;
	// 報酬object
	private GameObject[] mRewardObj;
	// アイテムobject
	private GameObject[] mItemIconObj;
	// ユニットobject
	private GameObject[] mUnitIconObj;
	// テキスト表示
	private UILabelCustom[] mRewardLabel;
	// ポップアップobject
	private PopupObject mPopObj;
	// LWFlabel
	private UILWFObject mGetRewardLwf;
	//OKボタン
	private UIButtonOnClick mOkBtn;
	// 値を返すようの記憶
	System.Action mCloseAct = () => { };
	// フェード背景
	FadeBg mFadeBg;

	/**
	 * @brief 初期化
	 */
	private void Awake() {
		mRewardObj = new GameObject[REWARD_MAX];
		mItemIconObj = new GameObject[REWARD_MAX];
		mUnitIconObj = new GameObject[REWARD_MAX];
		mRewardLabel = new UILabelCustom[REWARD_MAX];

		for (int i = 0; i < REWARD_MAX; i++) {
			// Each slot's object name comes from RaidUI_RewardObjName for its index, and its icons
			// and label are searched under that object.
			mRewardObj[i] = FTBSUtility.FindObject(gameObject, RaidUI_RewardObjName.Get_RewardObject_X(i));
			mItemIconObj[i] = FTBSUtility.FindObject(mRewardObj[i], "ItemIconSmall");
			mUnitIconObj[i] = FTBSUtility.FindObject(mRewardObj[i], "CharaIconSmall");
			mRewardLabel[i] = FTBSUtility.FindObject(mRewardObj[i], "RewardLabel").GetComponent<UILabelCustom>();
		}
		mPopObj = gameObject.AddComponent<PopupObject>();

		//LWF Objectの読み込み
		GameObject LwfObject = (GameObject)FTBSUtility.getResource("AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab", typeof(GameObject));
		GameObject ObjectParentByPosition = FTBSUtility.FindObject(gameObject, "GetRewardLwf");
		GameObject newLwfWidget = NGUITools.AddChild(ObjectParentByPosition, LwfObject);
		mGetRewardLwf = newLwfWidget.GetComponent<UILWFObject>();
		mGetRewardLwf.SetLwfResouce("AssetBundleData/Common/OnMemory/LWF/battle_result_reward.lwfdata/battle_result_reward", Vector3.zero, 10, false, null);
		// After the exit animation ends, the LWF widget hides itself.
		mGetRewardLwf.setLwfEventHandle("End_out", delegate() {
			mGetRewardLwf.SetActive(false);
		});
		// The widget stays hidden until OpenGetReward shows it.
		newLwfWidget.SetActive(false);
		mOkBtn = FTBSUtility.FindObject(gameObject, "OkBtn").GetComponent<UIButtonOnClick>();
		mOkBtn.onClickEvent = CloseGetReward;
		mFadeBg = new FadeBg();
	}
	/**
	 * @brief 取得した報酬情報をセット
	 */
	private void SetData(RewardInfo[] data) {
		// Hiding every slot first keeps slots beyond data.Length hidden when the popup is reused
		// with fewer rewards.
		for (int i = 0; i < REWARD_MAX; i++) {
			mRewardObj[i].SetActive(false);
		}

		for (int i = 0; i < data.Length; i++) {
			mRewardObj[i].SetActive(true);

			string rewardName = string.Empty;
			// Every type fills the same localized template with a name and reward_amount; currency
			// and point rewards set up icon 0 and then set its money or asset kind, while item and
			// unit rewards look up name and icon by reward_id.
			switch ((REWARD_TYPE)data[i].reward_type) { // 報酬の種類
			case REWARD_TYPE.BILLING:
				rewardName += string.Format(SingletonTemplate<StringManager>.Instance.GetString("LOGIN_BONUS_LABEL_REWARD_ITEM"), SingletonTemplate<StringManager>.Instance.GetString("COMMON_MONEYTYPE_3"), data[i].reward_amount);
				mItemIconObj[i].SetActive(true);
				mUnitIconObj[i].SetActive(false);
				ItemIcon itemBillingIcon = ItemDataManager.SetupIcon(0, mItemIconObj[i]);
				itemBillingIcon.SetMoney(MONEY_TYPE.BILLING);
				break;
			case REWARD_TYPE.MONEY:
				rewardName += string.Format(SingletonTemplate<StringManager>.Instance.GetString("LOGIN_BONUS_LABEL_REWARD_ITEM"), SingletonTemplate<StringManager>.Instance.GetString("COMMON_MONEYTYPE_1"), data[i].reward_amount);
				mItemIconObj[i].SetActive(true);
				mUnitIconObj[i].SetActive(false);
				ItemIcon itemMoneyIcon = ItemDataManager.SetupIcon(0, mItemIconObj[i]);
				itemMoneyIcon.SetMoney(MONEY_TYPE.FREE);
				break;
			case REWARD_TYPE.POINT:
				rewardName += string.Format(SingletonTemplate<StringManager>.Instance.GetString("LOGIN_BONUS_LABEL_REWARD_ITEM"), SingletonTemplate<StringManager>.Instance.GetString("COMMON_POINTTYPE_1"), data[i].reward_amount);
				mItemIconObj[i].SetActive(true);
				mUnitIconObj[i].SetActive(false);
				ItemIcon itemPointIcon = ItemDataManager.SetupIcon(0, mItemIconObj[i]);
				itemPointIcon.SetAsset(ASSETS_KIND.POINT_FRIEND);
				break;
			case REWARD_TYPE.ITEM:
				ItemData itemData = ItemDataManager.CreateItemData(data[i].reward_id);
				rewardName += string.Format(SingletonTemplate<StringManager>.Instance.GetString("LOGIN_BONUS_LABEL_REWARD_ITEM"), itemData.Name, data[i].reward_amount);
				mItemIconObj[i].SetActive(true);
				mUnitIconObj[i].SetActive(false);
				ItemIcon itemIcon = ItemDataManager.SetupIcon(data[i].reward_id, mItemIconObj[i]);
				break;
			case REWARD_TYPE.UNIT:
				UnitData unitData = UnitDataManager.CreateUnitData(data[i].reward_id, 1, 1, 0, null);
				rewardName += string.Format(SingletonTemplate<StringManager>.Instance.GetString("LOGIN_BONUS_LABEL_REWARD_ITEM"), unitData.Name, data[i].reward_amount);
				mItemIconObj[i].SetActive(false);
				mUnitIconObj[i].SetActive(true);
				UnitIcon unitIcon = UnitDataManager.SetupIcon(data[i].reward_id, mUnitIconObj[i]);
				break;
			case REWARD_TYPE.NONE:
			// NONE and unknown types leave the name empty and the slot's icons as they were.
			default:
				break;
			}

			mRewardLabel[i].text = rewardName;

		}
	}

	/**
	 * @brief 獲得結果表示
	 */
	public void OpenGetReward(RewardInfo[] data, System.Action endAct) {
		mCloseAct = endAct;
		gameObject.SetActive(true);
		SetData(data);

		// Fades from fully transparent black to black at alpha 0.5, the reverse of the fade in
		// CloseGetReward.
		Color fromWhiteColor = Color.black;
		fromWhiteColor.a = 0.00f;
		Color fadeColor = Color.black;
		fadeColor.a = 0.50f;
		mFadeBg.SetActive(true);
		mFadeBg.StartFadeTexture(gameObject, fromWhiteColor, fadeColor, -1, 0.25f, FadeManager.FADE_DISP_TYPE.FULL_SCREEN, null, null);
		// The OK button stays hidden until the End_in handler shows it, so the popup cannot be
		// closed before the entry animation finishes.
		mOkBtn.SetActive(false);
		mPopObj.Open(
			delegate {
			// The End_in handler is registered before play so it is in place when the entry
			// animation ends.
			mGetRewardLwf.setLwfEventHandle("End_in", delegate {
				mOkBtn.SetActive(true);
				mGetRewardLwf.SetActive(true);
			});
			mGetRewardLwf.SetActive(true);
			mGetRewardLwf.play("Label_in");
			CSoundManager.PlayJingle("jin06_Itemget");
		}
		);
	}

	/**
	 * @brief 獲得結果閉じる
	 */
	public void CloseGetReward(GameObject obj) {
		// The callback runs first, before the exit animation and fade begin.
		mCloseAct.Call();
		mGetRewardLwf.play("Label_out");

		Color fromWhiteColor = Color.black;
		fromWhiteColor.a = 0.50f;
		Color fadeColor = Color.black;
		fadeColor.a = 0.00f;
		mFadeBg.SetActive(true);
		mFadeBg.StartFadeTexture(gameObject, fromWhiteColor, fadeColor, -1, 0.25f, FadeManager.FADE_DISP_TYPE.FULL_SCREEN, null, null);
		// Once the popup closes, the fade, the LWF widget and this object are all hidden, so the
		// next OpenGetReward must activate the object again.
		mPopObj.Close(delegate
		{
			mFadeBg.SetActive(false);
			mGetRewardLwf.SetActive(false);
			gameObject.SetActive(false);
		},
		0.15f);
	}
}
