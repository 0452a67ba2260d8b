/*
 * Runs the achievement scene as a small state machine. Awake registers one state object per STATE
 * value and then enters ACHIEVEMENT_START. That state's begin builds the UI under the UIRoot child
 * and creates the AchievementTop menu, and Update ticks the current state each frame. Reward-claim
 * responses come in through recv_commission_reward_receive_r, which forwards them to the menu and
 * then rebuilds its lists.
 */
using UnityEngine;
using System.Collections;
using SydeRel;
using static LordaNia.CGameClientProtocol;

public class AchievementScene : CSingletonMonoBehaviour<AchievementScene>
{
    CStateManager<AchievementScene> mFSM;

    GameObject mUIRootObj = null;
    GameObject mUIBaseObj = null;

    public AchievementTop mAchievementTop = null;

    public enum STATE
    {
        NONE = 0,
        ACHIEVEMENT_START,
        ACHIEVEMENT_COMPLETE,
        ACHIEVEMENT_INCOMPLETE,
        SIZEOF,
    }

    public GameObject UIRootObj
    {
        get { return mUIRootObj; }
    }

    public ArrayList mCommissionInfoIncomplete;
    public ArrayList mCommissionInfoComplete;

	void Awake()
	{
		
		// A duplicate instance removes only this component and skips all of the setup below.
		if( this != CSingletonMonoBehaviour<AchievementScene>.Instance ){
			Destroy( this );
			return;
		}

        // SIZEOF sets how many state slots the manager has, so any new state must come before it
        // in the enum.
        mFSM = new CStateManager<AchievementScene>(this, (int)STATE.SIZEOF);

        mFSM.add((int)STATE.NONE, new AchievementScene_None());
        mFSM.add((int)STATE.ACHIEVEMENT_START, new AchievementScene_Start());
        mFSM.add((int)STATE.ACHIEVEMENT_COMPLETE, new AchievementScene_Complete());
        mFSM.add((int)STATE.ACHIEVEMENT_INCOMPLETE, new AchievementScene_Incomplete());

        mCommissionInfoIncomplete = new ArrayList();
        mCommissionInfoComplete = new ArrayList();

        // The manager and every state must be registered before this call, since it selects the
        // START state.
        SetState(STATE.ACHIEVEMENT_START);
	}

    void Update()
    {
        mFSM.update();
    }

	void OnDestroy()
	{
		Destroy( gameObject );
	}


    public void SetState(AchievementScene.STATE state)
    {
        mFSM.setState((int)state);
    }

    //CJsonRecvParamCommissionRewardReceiveR受け取り
    public void recv_commission_reward_receive_r(CJsonRecvParamCommissionRewardReceiveR param)
    {
        // The menu updates the lists first, then InitScrollItem redraws both panels so the claimed
        // commission moves from the unclaimed tab to the claimed one. mAchievementTop is only set
        // when the START state begins.
        mAchievementTop.recv_commission_reward_receive_r(param);
        mAchievementTop.InitScrollItem();
    }

    private class AchievementScene_None : IState<AchievementScene>
    {
        public void begin(AchievementScene that)
        {

        }

        public void update(AchievementScene that)
        {

        }

        public void end(AchievementScene that)
        {
        }
    }

    private class AchievementScene_Start : IState<AchievementScene>
    {
        public void begin(AchievementScene that)
        {
            that.mUIRootObj = FTBSUtility.FindObject(that.gameObject, "UIRoot");
            that.mUIBaseObj = FTBSUtility.createUIGameObject(that.mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/AchievementUI/AchievementUI_Base.prefab");

            

            GameObject topMenuObj = FTBSUtility.createUIGameObject(that.mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/AchievementUI/AchievementUI_Top.prefab");
            // AddComponent runs AchievementTop.Awake, which fills both lists from
            // AchievementRecvData, so the commission list must already have been received.
            that.mAchievementTop = topMenuObj.AddComponent<AchievementTop>();
            that.mAchievementTop.OpenMenu();
            
        }

        public void update(AchievementScene that)
        {

        }

        public void end(AchievementScene that)
        {
        }
    }

    private class AchievementScene_Complete : IState<AchievementScene>
    {
        public void begin(AchievementScene that)
        {

        }

        public void update(AchievementScene that)
        {

        }

        public void end(AchievementScene that)
        {
        }
    }

    private class AchievementScene_Incomplete : IState<AchievementScene>
    {
        public void begin(AchievementScene that)
        {

        }

        public void update(AchievementScene that)
        {

        }

        public void end(AchievementScene that)
        {
        }
    }
}
