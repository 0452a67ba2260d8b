/*
 * Shows the battle menu's party screen: Awake finds every label and icon, fills them from the
 * current battle's characters and unit data, and then hides the object. Slots 0 to 3 are the party
 * and slot 4 is the helper. The leader's skills fill the leader labels, and the helper's skills
 * fill the friend labels. OpenMenu and CloseMenu slide two panels in and out and turn all buttons
 * off while they move. The close button runs CloseMenu and then the action the owner assigned
 * through CloseBtnAct.
 */
using UnityEngine;

using SydeRel;
		
using LordaNia;

/// <summary>
/// バトルメニュー：パーティ編成
/// </summary>
public class BattleMenuTeam : MonoBehaviour
{

    /// <summary>
    /// Added in Awake to the "Top" and "Window" children. OpenMenu and CloseMenu slide them in
    /// opposite directions, and only the top panel's completion callback does any follow-up work.
    /// </summary>
    SlideFadeObject mTopSlideObj;

    SlideFadeObject mMenuSlideObj;

    UIButtonOnClick mCloseBtn;





    /// <summary>
    /// ラベル：リーダースキル名
    /// </summary>
    UILabelCustom mLeaderSkillNameLabel;

    /// <summary>
    /// ラベル：リーダースキル説明文
    /// </summary>
    UILabelCustom mLeaderSkillInfoLabel;

    /// <summary>
    /// ラベル：フレンドスキル名
    /// </summary>
    UILabelCustom mFriendSkillNameLabel;

    /// <summary>
    /// ラベル：フレンドスキル説明文
    /// </summary>
    UILabelCustom mFriendSkillInfoLabel;


    /// <summary>
    /// ラベル：SP名
    /// </summary>
	UILabelCustom[] mSpNameLabel;

    /// <summary>
    /// ラベル：SP説明文
    /// </summary>
    UILabelCustom[] mSpInfoLabel;

    /// <summary>
    /// ラベル：SPレベル
    /// </summary>
    UILabelCustom[] mSpLvLabel;

    /// <summary>
    /// キャラアイコン
    /// </summary>
    GameObject[] mCharaIconObj;
            


    /// <summary>
    /// Starts as an empty lambda, so ClickCloseBtn can invoke it even if no owner has assigned one.
    /// Assigning null through CloseBtnAct removes that default.
    /// </summary>
    System.Action mCloseBtnAct = () => { };
    public System.Action CloseBtnAct {
		get
		{
			return mCloseBtnAct;
		}
		set
        {
            mCloseBtnAct = value;
        }
	}






    /// <summary>
    /// Paired with OnDisable, so the close button holds this handler only while the menu is active
    /// and repeated show and hide cycles do not stack subscriptions.
    /// </summary>
    void OnEnable()
    {
        mCloseBtn.onClickEvent += ClickCloseBtn;
    }

    void OnDisable()
    {
        mCloseBtn.onClickEvent -= ClickCloseBtn;
    }





    void Awake()
    {
		mTopSlideObj = FTBSUtility.FindObject(gameObject, "Top").AddComponent<SlideFadeObject>();

		mMenuSlideObj = FTBSUtility.FindObject(gameObject, "Window").AddComponent<SlideFadeObject>();

		mCloseBtn = FTBSUtility.FindObject(gameObject, "BackBtn").GetComponent<UIButtonOnClick>();


		FTBSUtility.SetUIPageTitle(gameObject, "BATTLE_TEAM");

		mLeaderSkillNameLabel = FTBSUtility.FindObject(gameObject, "LeaderSkillName").GetComponent<UILabelCustom>();
		mLeaderSkillInfoLabel = FTBSUtility.FindObject(gameObject, "LeaderSkillInfo").GetComponent<UILabelCustom>();
		mFriendSkillNameLabel = FTBSUtility.FindObject(gameObject, "FriendSkillName").GetComponent<UILabelCustom>();
		mFriendSkillInfoLabel = FTBSUtility.FindObject(gameObject, "FriendSkillInfo").GetComponent<UILabelCustom>();
        // Dash placeholders stay when no leader exists or it has no leader-trigger skill. The
        // friend description starts as the disabled message and is replaced only for a helper
        // whose relation is FRIEND.
        mLeaderSkillNameLabel.text = "-";
        mLeaderSkillInfoLabel.text = "-";
        mFriendSkillNameLabel.text = "-";
		mFriendSkillInfoLabel.text = StringManager.Instance.GetString("QUEST_FRIEND_SKILL_DISABLE");

        // Five slots match the five entries read from CharaStates. Indices 0 to 3 pair with
        // BattleInfoManager's UnitInfo, and index 4 pairs with HelperUnitInfo.
        mSpNameLabel = new UILabelCustom[5];
        mSpInfoLabel = new UILabelCustom[5];
        mSpLvLabel = new UILabelCustom[5];
        
        var charas = BattleSceneManager.Instance.CharaStates;
		mCharaIconObj = new GameObject[5];
        for (int i = 0; i < 5; ++i)
        {
            GameObject obj = FTBSUtility.FindObject(gameObject, BattleMenuTeamUIObjName.Get_CharaX(i));
			mCharaIconObj[i] = FTBSUtility.FindObject(obj, "CharaIconSmall");
            mSpNameLabel[i] = FTBSUtility.FindObject(obj, "SpName").GetComponent<UILabelCustom>();
			mSpInfoLabel[i] = FTBSUtility.FindObject(obj, "SpInfo").GetComponent<UILabelCustom>();
			mSpLvLabel[i] = FTBSUtility.FindObject(obj, "SpLv").GetComponent<UILabelCustom>();

            mSpNameLabel[i].text = "-";
            mSpInfoLabel[i].text = "-";
            mSpLvLabel[i].text = "-";

            // Empty slots hide their icon and keep the dash labels.
            if (charas[i] != null)
            {
				UnitIcon icon = null;
				// Slot 0 is marked as leader and slot 4 as support. The same i < 4 split chooses
				// where special_level is read from below.
				if(i < 4){
					icon = UnitDataManager.SetupIcon(BattleInfoManager.Instance.UnitInfo[i], mCharaIconObj[i]);
					if(i == 0){
						icon.SetLeader();
					}
				}else{
					icon = UnitDataManager.SetupIcon(BattleInfoManager.Instance.HelperUnitInfo, mCharaIconObj[i]);
					icon.SetSupport();
				}
				icon.SetUnitDetailStartFlag(UnitDetail.START_FLAG.LOCK_DI);
                if (charas[i].Sp != null && charas[i].Sp[0] != null)
                {
                    mSpNameLabel[i].text = charas[i].Sp[0].SpName;
                    mSpInfoLabel[i].text = charas[i].Sp[0].Info;
                    UILabelCustom labelCustom = mSpLvLabel[i];
                    labelCustom.text = StringManager.Instance.GetString("COMMON_LV");
					uint spLv = 0;
					if(i < 4){
						spLv = BattleInfoManager.Instance.UnitInfo[i].special_level;
					}else{
						spLv = BattleInfoManager.Instance.HelperUnitInfo.special_level;
					}
					// With MaxLv 5, a special_level of 5 shows the Lv prefix plus the max text in
					// a yellow-to-red gradient. A level of 3 shows the prefix followed by 3, with
					// the gradient off.
					if(spLv >= charas[i].Sp[0].MaxLv){
						labelCustom.text += StringManager.Instance.GetString("UNIT_LV_MAX");
						labelCustom.applyGradient = true;
						labelCustom.gradientTop = Color.yellow;
						labelCustom.gradientBottom = Color.red;
					}else{
						labelCustom.text += spLv;
						labelCustom.applyGradient = false;
					}
                }
            }
            else
            {
                mCharaIconObj[i].SetActive(false);
            }

            if (i == 0 &&  charas[i] != null)
            {
				// Builds a UnitData from the character id only to read its skill list. If several
				// skills are leader triggers, the last one in the loop sets the labels.
				UnitData unitData = UnitDataManager.CreateUnitData(charas[i].Id,1,1,0,null);
                if (unitData.SkillData != null)
                {
                    for (int j = 0; j < unitData.SkillData.Length; ++j)
                    {
                        if (unitData.SkillData[j].IsLeaderTrigger())
                        {
                            mLeaderSkillNameLabel.text = unitData.SkillData[j].Name;
                            mLeaderSkillInfoLabel.text = unitData.SkillData[j].Info;
                        }
                    }
                }
            }
            else if (i == 4 && charas[i] != null)
            {
				UnitData unitData = UnitDataManager.CreateUnitData(charas[i].Id,1,1,0,null);
                if (unitData.SkillData != null)
                {
                    // The name label is overwritten on every pass, so it ends with the last
                    // entry's name. The description changes only for a leader-trigger skill when
                    // the helper's relation is FRIEND.
                    for (int j = 0; j < unitData.SkillData.Length; ++j)
                    {
                        mFriendSkillNameLabel.text = unitData.SkillData[j].Name;
						if (unitData.SkillData[j].IsLeaderTrigger() && BattleInfoManager.Instance.HelperInfo.player_relation_type == (int)PLAYER_RELATION_TYPE.FRIEND)
                        {
                            mFriendSkillInfoLabel.text = unitData.SkillData[j].Info;
                        }
                    }
                }
            }

        }

        // The menu is built hidden, and OpenMenu activates it.
        gameObject.SetActive(false);
    }

    
    /// <summary>
    /// Global button input stays off during the 0.4-second slide and comes back in the top panel's
    /// callback, which also runs endAct. The window panel's callback is empty because both slides
    /// last the same time.
    /// </summary>
    public void OpenMenu(System.Action endAct = null)
    {
        gameObject.SetActive(true);
        UIButtonOnClick.SetAllActive(false);
		mTopSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
        {
            UIButtonOnClick.SetAllActive(true);

            endAct.Call();
        });

        mMenuSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () =>
        {
        });
    }
    
	/// <summary>
	/// Mirrors OpenMenu with the directions reversed. The object is deactivated only when the top
	/// slide ends, so OnDisable unhooks the close button after the animation; then input is
	/// restored and endAct runs.
	/// </summary>
	void CloseMenu(System.Action endAct = null)
    {
        UIButtonOnClick.SetAllActive(false);

		mTopSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () =>
        {
            gameObject.SetActive(false);

            UIButtonOnClick.SetAllActive(true);
            endAct.Call();
        });

		mMenuSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
        {
        });
    }

    /// <summary>
    /// Chains the owner's action after the close animation. mCloseBtnAct is read when the slide
    /// ends, so whichever action is assigned at that moment is the one that runs.
    /// </summary>
    void ClickCloseBtn(GameObject obj)
    {
        CloseMenu(()=>{mCloseBtnAct.Call();});
    }









}
