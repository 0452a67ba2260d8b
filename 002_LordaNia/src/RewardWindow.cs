/*
 * Shows a popup that lists one or two rewards, each as a unit icon or an item-style icon with a
 * formatted label. Init creates the window and its LWF animation object once, and it rewires the
 * OK button to Close on every call, so it must run before Open. Open fills the reward slots,
 * stores the close callback and blocks all buttons until the popup has opened, then plays the
 * entry animation. Close plays the exit animation; once the popup has closed, it hides the
 * animation, re-enables the buttons and runs the stored callback. The shared mFadeBg darkens the
 * background from Open until Close.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;

/// <summary>
/// 報酬表示ウィンドウ
/// </summary>
public class RewardWindow
{
  /// <summary>
  /// One reward to show: a unit when rewardType is UNIT, otherwise an item-style icon; rewardNum
  /// goes into the label and, for item-style rewards, into the icon count.
  /// </summary>
  public class IconInfo
  {
    public REWARD_TYPE rewardType;  // 報酬種別
    public uint rewardId;           // 報酬ID
    public uint rewardNum;          // 報酬数
  }

  ////////////////////////////////////////////////////////////////
  // public:

  public const int REWARD_MAX = 2;  // 报酬数

  /// <summary>
  /// アクティブかどうかを取得します。
  /// </summary>
  /// <returns></returns>
  public bool IsActive()
  {
    // Returns false before the first Init, because the root object is created there.
    if (mUIWinRootObject != null)
    {
      return mUIWinRootObject.activeSelf;
    }
    return false;
  }

  /// <summary>
  /// 初期化
  /// </summary>
  /// <param name="ui_root"></param>
  public void Init(GameObject ui_root)
  {
    // The prefab is created only on the first Init; later calls reuse it but still reassign the OK
    // button handler below.
    if (mUIWinRootObject == null)
    {
      // UIウィンドウ (初回オープン or ゲームスタート時 1回しか呼ばれない箇所)
      mUIWinRootObject = FTBSUtility.createUIGameObject(ui_root, "AssetBundleData/Common/OnMemory/Prefab/UI/BattleResultUI_ScoreRewardWindow.prefab");
      mUIWinObject = FTBSUtility.FindObject(mUIWinRootObject, "Window");
      mUIWinRootObject.SetActive(false);
    }

    var button = FTBSUtility.FindObject(mUIWinRootObject, "OkBtn").GetComponent<UIButtonOnClick>();
    button.onClickEvent = ((clicobj) =>
    {
      Close();
    });

    // 演出用のLWF
    if (mLwfObject == null)
    {
      var lwf_root = FTBSUtility.FindObject(mUIWinRootObject, "GetRewardLwf");
      mLwfObject = FTBSUtility.createUIGameObject(lwf_root, "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab");
      var lwf = mLwfObject.GetComponent<UILWFObject>();
      lwf.SetLwfResouce("AssetBundleData/Common/OnMemory/LWF/battle_result_reward.lwfdata/battle_result_reward", Vector3.zero, 10, false);
      // When the animation reaches End_out it hides itself, so the exit animation started in Close
      // leaves the object inactive.
      lwf.setLwfEventHandle("End_out", () =>
      {
        lwf.SetActive(false);
      });

      // Starts hidden; Open activates it only after the popup has finished opening.
      lwf.SetActive(false);
    }
  }

  /// <summary>
  /// 開く
  /// ※報酬獲得のみ１箇所でしか使用されない前提のため、すでにオープン中の場合でもindex=0から順に上書きしていく想定
  /// </summary>
  /// <param name="icon_infos"></param>
  /// <param name="close_act"></param>
  public void Open(List<IconInfo> icon_infos, System.Action close_act = null)
  {
    // 引数チェック
    if (icon_infos == null)
      return;
    // An empty list or more than REWARD_MAX entries returns without showing anything, so a caller
    // passing three rewards gets no window.
    if (icon_infos.Count < 1)
      return;
    if (icon_infos.Count > REWARD_MAX)
      return;

    // 表示ON
    mUIWinRootObject.SetActive(true);

    for (int i = 0; i < REWARD_MAX; i++)
    {
      var reward_root = FTBSUtility.FindObject(mUIWinRootObject, BattleResultUI_ScoreRewardWindowObjName.Get_RewardObj_X(i));

      var reward_label = FTBSUtility.FindObject(reward_root, "RewardLabel").GetComponent<UILabelCustom>();

      var unit_icon = FTBSUtility.FindObject(reward_root, "CharaIconSmall");
      var item_icon = FTBSUtility.FindObject(reward_root, "ItemIconSmall");


      // Slots at or past the list count are hidden: with one reward, slot 0 is shown and slot 1
      // hidden.
      reward_root.SetActive(i < icon_infos.Count);
      if(!reward_root.activeSelf)
      {
        continue;
      }
      //報酬アイコンセット
      if (icon_infos[i].rewardType == REWARD_TYPE.UNIT)
      {
        // ユニット
        item_icon.SetActive(false);
        // The other icon object is turned off because the same slot may have shown the other
        // reward type on an earlier Open.
        unit_icon.SetActive(true);

        // The unit data is created only so its Name can go into the label.
        UnitData unit_data = UnitDataManager.CreateUnitData(icon_infos[i].rewardId);
        UnitIcon icon = UnitDataManager.SetupIcon(icon_infos[i].rewardId, unit_icon);

        //報酬名
        string str = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOGIN_BONUS_LABEL_REWARD_ITEM");
        // string.Format puts the name into placeholder 0 of the localized template and rewardNum
        // into placeholder 1.
        str = string.Format(str, unit_data.Name, icon_infos[i].rewardNum);
        reward_label.text = str;
      }
      else
      {
        // アイテム or おかね or ぽいんと

        item_icon.SetActive(true);
        unit_icon.SetActive(false);

        // item_data is read only in the final else branch, where the reward is a plain item.
        var item_data = ItemDataManager.CreateItemData(icon_infos[i].rewardId);

        //報酬名
        string reward_name = string.Empty;
        ItemIcon icon = ItemDataManager.SetupIcon(icon_infos[i].rewardId, item_icon);

        // MONEY, POINT and BILLING reuse the item icon but switch its display, and they take the
        // label name from the string table instead of the item data.
        if (icon_infos[i].rewardType == REWARD_TYPE.MONEY)
        {
          icon.SetMoney(MONEY_TYPE.FREE);
          reward_name = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("COMMON_MONEYTYPE_1");
        }
        else if (icon_infos[i].rewardType == REWARD_TYPE.POINT)
        {
          icon.SetAsset(ASSETS_KIND.POINT_FRIEND);
          reward_name = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("COMMON_POINTTYPE_1");
        }
        else if (icon_infos[i].rewardType == REWARD_TYPE.BILLING)
        {
          icon.SetMoney(MONEY_TYPE.BILLING);
          reward_name = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("COMMON_MONEYTYPE_3");
        }
        else
        {
          reward_name = item_data.Name;
        }

        //選択中枚数セット
        icon.SetHaveNum(icon_infos[i].rewardNum);

        //報酬名
        string str = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOGIN_BONUS_LABEL_REWARD_ITEM");
        str = string.Format(str, reward_name, icon_infos[i].rewardNum);
        reward_label.text = str;
      }
    }

    // Stored for Close; calling Open without a callback replaces any earlier callback with null.
    mCloseAct = close_act;

    // Buttons stay disabled until the popup's open callback re-enables them, so the OK button
    // cannot trigger Close while the popup is opening.
    UIButtonOnClick.SetAllActive(false);

    var popup = mUIWinObject.SafeGetComponent<PopupObject>();
    popup.Open(() =>
    {
      var lwf = mLwfObject.GetComponent<UILWFObject>();
      lwf.SetActive(true);
      lwf.play("Label_in");

      UIButtonOnClick.SetAllActive(true);
    });

    // Paired with FadeBgOff in Close through the same mFadeBg instance.
    AppManager.FadeBgOn(mFadeBg, mUIWinRootObject);
  }

  ////////////////////////////////////////////////////////////////
  // private:

  /// <summary>
  /// 閉じる
  /// </summary>
  void Close()
  {
    var lwf = mLwfObject.GetComponent<UILWFObject>();
    // The exit animation starts immediately, while the popup's close runs alongside it.
    lwf.play("Label_out");

    var popup = mUIWinObject.SafeGetComponent<PopupObject>();
    popup.Close(() =>
      {
        lwf.SetActive(false);
        UIButtonOnClick.SetAllActive(true);
        // Runs only after the popup close completes, so the caller's action follows the window
        // hiding.
        mCloseAct.Call();
      },
      0.15f
    );

    AppManager.FadeBgOff(mFadeBg);
  }

  // シーンにつけているオブジェクト
  GameObject mUIWinRootObject;
  /// <summary>
  /// The child named Window, which carries the PopupObject used for both the open and the close
  /// animation.
  /// </summary>
  GameObject mUIWinObject;

  // 演出用LWF
  UILWFObject mGetRewardLwf;
  GameObject mLwfObject;

  // 暗転
  FadeBg mFadeBg = new FadeBg();

  // 追加要素 -----------------------------------

  // 閉じた時によびたい
  System.Action mCloseAct;
}
