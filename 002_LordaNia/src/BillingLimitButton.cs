/*
 * Handles clicks on the billing limit screen's buttons: the button type set on the component picks
 * a display state number, which goes to RootBillingLimit.ChangeDisp on the object named
 * BaseRootBillingLimit. Only the entry button does more, first reading the year and month shown in
 * the two selection scroll views and storing them on RootBillingLimit.
 */
using UnityEngine;

public class BillingLimitButton : MonoBehaviour
{
    public enum B_L_BUTTON_TYPE
    {
        B_L_B_ENTRY = 0,
        B_L_B_ENTRY_CONF,
        B_L_B_MODIFY,
        B_L_B_LIMIT_DETAIL,
    };

    public B_L_BUTTON_TYPE buttonType;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

    private void OnClickButton()
    {
        // Stays 0 if buttonType holds a value that none of the cases match.
        int nowDispState = 0;

        switch (buttonType)
        {
            case B_L_BUTTON_TYPE.B_L_B_ENTRY:
                nowDispState = EntryButton();
                break;
            case B_L_BUTTON_TYPE.B_L_B_ENTRY_CONF:
                nowDispState = EntryConfButton();
                break;
            case B_L_BUTTON_TYPE.B_L_B_MODIFY:
                nowDispState = ModifyButton();
                break;
            case B_L_BUTTON_TYPE.B_L_B_LIMIT_DETAIL:
                nowDispState = LimitDetailButton();
                break;
        }

        RootBillingLimit BilLimit = GameObject.Find("BaseRootBillingLimit").GetComponent<RootBillingLimit>();
        BilLimit.ChangeDisp(nowDispState);
    }

    private int EntryButton()
    {
        RootBillingLimit BilLimit = GameObject.Find("BaseRootBillingLimit").GetComponent<RootBillingLimit>();

        //選択中の月を取得
        GameObject monthObj = FTBSUtility.FindObject(BilLimit.gameObject, "RootBillingLimitScrollViewMonth");
        // Reads the text of SelectLabel under each scroll view's ScrollPanelBase, so the stored
        // month and year are the label strings exactly as displayed.
        GameObject tmpObj = monthObj.transform.FindChild("ScrollPanelBase").transform.FindChild("SelectLabel").gameObject;
        string month = tmpObj.GetComponent<UILabelCustom>().text;

        //選択中の年を取得
        GameObject yearObj = FTBSUtility.FindObject(BilLimit.gameObject, "RootBillingLimitScrollViewYear");
        tmpObj = yearObj.transform.FindChild("ScrollPanelBase").transform.FindChild("SelectLabel").gameObject;
        string year = tmpObj.GetComponent<UILabelCustom>().text;

        BilLimit.SetYear(year);
        BilLimit.SetMonth(month);

        return 1;
    }

    private int EntryConfButton()
    {
        return 4;
    }

    private int ModifyButton()
    {
        return 0;
    }

    private int LimitDetailButton()
    {
        return 2;
    }
}
