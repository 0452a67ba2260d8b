/*
 * Holds the commission list received from the server for the achievement screens and keeps it
 * across scene loads. recv_commission_list_r splits each response into unclaimed and claimed
 * lists. The scroll panels read those lists, and AchievementUnclaimed moves entries between them
 * after a claim.
 */
using UnityEngine;
using System.Collections;
using SydeRel;
using static LordaNia.CGameClientProtocol;

public class AchievementRecvData : CSingletonMonoBehaviour<AchievementRecvData> {

    public ArrayList mCommissionInfoIncomplete;
    public ArrayList mCommissionInfoComplete;


	private void Awake()
	{
        
		// A duplicate instance removes only this component and leaves the first as the singleton.
		if( this != CSingletonMonoBehaviour<AchievementRecvData>.Instance ){
			Destroy( this );
			return;
		}
		DontDestroyOnLoad( gameObject );	//消されないようにする

        

	}

    private void OnDestroy()
	{
	    Destroy( gameObject );
	}

   


    //GET_COMMISSION_LIST.CGI
    public void recv_commission_list_r(CJsonRecvParamCommissionListR param)
    {
        if (mCommissionInfoIncomplete == null)
        {
            mCommissionInfoIncomplete = new ArrayList();
        }

        //受け取り完了の物も格納する
        if (mCommissionInfoComplete == null)
        {
            mCommissionInfoComplete = new ArrayList();
        }

        // Both lists are emptied first, so each response replaces the earlier data instead of
        // adding to it.
        mCommissionInfoIncomplete.Clear();
        mCommissionInfoComplete.Clear();

        for (int i = 0; i < param.commission_list.Length; i++)
        {
            // Only is_reward_receive values 0 and 1 are kept; any other value is dropped from both
            // lists.
            if(param.commission_list[i].is_reward_receive == 0)
            {
                mCommissionInfoIncomplete.Add(param.commission_list[i]);
            }
            else if(param.commission_list[i].is_reward_receive == 1)
            {
                mCommissionInfoComplete.Add(param.commission_list[i]);
            }
        }
    }

    //受け取りが可能なコミッションの数を返す
    public int GetCanRecvRewardValue()
    {
        int num = 0;

        // Needs recv_commission_list_r to have run, since the lists are only created there; counts
        // unclaimed entries with status 1, e.g. statuses 0, 1, 1 give 2.
        for(int i = 0; i < mCommissionInfoIncomplete.Count; i++)
        {
            var data = mCommissionInfoIncomplete[i] as CommissionInfo;
            if(data.status == 1)
            {
                num++;
            }
        }

        return num;
    }


    // COMMISSION_GET_LIST.CGI
    public void recv_commission_get_list_r(CJsonRecvParamCommissionGetListR param)
    {

    }


}
