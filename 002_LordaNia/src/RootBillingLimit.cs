/*
 * Root component for the billing-limit popups. Start creates four popup prefabs as children, each
 * closed, indexed in the order of folder_names: 0 entry, 1 entry confirmation, 2 money
 * confirmation, 3 purchase error. Open picks which one to show from the registration fields, and
 * ChangeDisp swaps the shown popup for another. SetRegistration holds the age-check state and the
 * amounts Open compares.
 */
using UnityEngine;

public class RootBillingLimit : MonoBehaviour
{
    private const int B_L_NUM = 4;

    public bool isRegistered;
    public int regLimitBilling;
    public int regCurrentBilling;
    public int regAge;

    private GameObject currentDispObj;
    private GameObject[] mBillingLimit = new GameObject[B_L_NUM];

    private string month = string.Empty;
    private string year = string.Empty;

    void Awake()
    {
        // Removes the suffix Unity appends to instantiated objects, so the object keeps its prefab
        // name.
        this.gameObject.name = this.gameObject.name.Replace("(Clone)", string.Empty);
        // Defaults until real values are set: not registered, age 10, limit and current billing
        // both 5000.
        this.SetRegistration(false,10,5000,5000);
    }

	void Start ()
	{
        string ASYNC_HOME_PREFAB = "AssetBundleData/Common/Async/Home/Prefab/UI/";

        string[] folder_names = {
                "BillingLimitUI_Entry.prefab",
                "BillingLimitUI_EntryCon.prefab",
                "BillingLimitUI_MoneyConf.prefab",
                "BillingLimitUI_BuyError.prefab"
        };

        for (int i = 0; i < B_L_NUM; ++i)
        {
            // Slots already filled are left as they are.
            if (this.mBillingLimit[i] != null)
            {
                continue;
            }
            this.mBillingLimit[i] = FTBSUtility.createUIGameObject(this.gameObject , ASYNC_HOME_PREFAB + folder_names[i]);
            this.mBillingLimit[i].GetComponent<PopupObject>().Close();
        }
    }

    void Update()
    {
    }

    public void Open()
    {
        int disp_id;

        // 決済許可確認
        if (!this.isRegistered)
        {
            // 年齢確認前
            disp_id = 0;//ENTRY
        }
        else
        {
            // A registered user sees the error popup only once the month's billing has reached the
            // limit. Current 5000 against limit 5000 opens index 3; current 4999 returns without
            // opening anything.
            if (this.regCurrentBilling >= this.regLimitBilling)
            {
                // 使用限度額以上
                disp_id = 3;//BuyError
            }
            else
            {
                //使用限度額以下
                return;
            }
        }
        currentDispObj = this.mBillingLimit[disp_id];
        currentDispObj.GetComponent<PopupObject>().Open();
    }

    public void ChangeDisp(int dispID)
    {
        // Negative ids are ignored, and ids of 4 or more only close the current popup.
        // currentDispObj must already be set by Open, since both later branches use it.
        if (dispID < 0)
        {
            return;
        }

        if (dispID >= B_L_NUM)
        {
            currentDispObj.GetComponent<PopupObject>().Close();
            return;
        }

        currentDispObj.GetComponent<PopupObject>().Close();

        currentDispObj = this.mBillingLimit[dispID];
        currentDispObj.GetComponent<PopupObject>().Open();
    }

    public void SetRegistration(bool _isRegistered, int _age=0, int _limitBilling = 0, int _currentBilling = 0)
    {
        this.isRegistered = _isRegistered;
        this.regLimitBilling = _limitBilling;
        this.regCurrentBilling = _currentBilling;
        this.regAge = _age;
    }

    public string GetMonth()
    {
        return this.month;
    }

    public string GetYear()
    {
        return this.year;
    }

    public int GetCurrentMonthBilling()
    {
        return this.regCurrentBilling;
    }
    public void SetMonth(string _month)
    {
        this.month = _month;
    }

    public void SetYear(string _year)
    {
        this.year = _year;
    }
}
