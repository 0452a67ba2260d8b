/*
 * Fills a label once at Start with localised text chosen by labelID: each ID maps to a
 * StringManager key, while the current-billing ID instead shows a localised prefix followed by
 * this month's billing count read from RootBillingLimit.
 */
using SydeRel;
using UnityEngine;

public class BillingLimitConstLabel : MonoBehaviour
{
    public enum B_L_CONST_LABEL_ID
    {
	    B_L_CL_AGE_U16 = 0,
	    B_L_CL_AGE_U16_LIMIT,
	    B_L_CL_AGE_16TO19,
	    B_L_CL_AGE_16TO19_LIMIT,
	    B_L_CL_AGE_O20,
	    B_L_CL_AGE_O20_LIMIT,
	    B_L_CL_ATTENTION,
	    B_L_CL_ATTENTION_CONF,
	    B_L_CL_ATTENTION_LIMIT,
        B_L_CL_CUR_BILLING,
    };

    public B_L_CONST_LABEL_ID labelID;

	// Use this for initialization
	void Start ()
	{
        // Stays empty for B_L_CL_CUR_BILLING, whose text is replaced right after the lookup below.
        string sText = string.Empty;

	    switch(labelID)
	    {
            case B_L_CONST_LABEL_ID.B_L_CL_AGE_U16:
                sText = "BILLING_LIMIT_AGE_U16";
                break;
            case B_L_CONST_LABEL_ID.B_L_CL_AGE_U16_LIMIT:
                sText = "BILLING_LIMIT_AGE_U16_LIMIT";
                break;
            case B_L_CONST_LABEL_ID.B_L_CL_AGE_16TO19:
                sText = "BILLING_LIMIT_AGE_16TO19";
                break;
            case B_L_CONST_LABEL_ID.B_L_CL_AGE_16TO19_LIMIT:
                sText = "BILLING_LIMIT_AGE_16TO19_LIMIT";
                break;
            case B_L_CONST_LABEL_ID.B_L_CL_AGE_O20:
                sText = "BILLING_LIMIT_AGE_O20";
                break;
            case B_L_CONST_LABEL_ID.B_L_CL_AGE_O20_LIMIT:
                sText = "BILLING_LIMIT_AGE_O20_LIMIT";
                break;
            case B_L_CONST_LABEL_ID.B_L_CL_ATTENTION:
                sText = "BILLING_LIMIT_ATTENTION";
                break;
            case B_L_CONST_LABEL_ID.B_L_CL_ATTENTION_CONF:
                sText = "BILLING_LIMIT_ATTENTION_CONF";
                break;
            case B_L_CONST_LABEL_ID.B_L_CL_ATTENTION_LIMIT:
                sText = "BILLING_LIMIT_ATTENTION_LIMIT";
                break;
            case B_L_CONST_LABEL_ID.B_L_CL_CUR_BILLING:
                break;
	    }

        // Runs for every ID, the current-billing one included, before the special case below
        // overwrites the text.
        this.GetComponent<UILabelCustom>().text = SingletonTemplate<StringManager>.Instance.GetString(sText);

        // The text is set only in Start, so a later change in the billing count shows only when
        // the component starts again.
        if (labelID == B_L_CONST_LABEL_ID.B_L_CL_CUR_BILLING)
        {
            RootBillingLimit BilLimit = GameObject.Find("BaseRootBillingLimit").GetComponent<RootBillingLimit>();

            // The count is appended with plain ToString, so 3000 shows as the prefix followed by
            // 3000 with no grouping.
            int monthlyBillingCount = BilLimit.GetCurrentMonthBilling();
            this.GetComponent<UILabelCustom>().text = SingletonTemplate<StringManager>.Instance.GetString("BILLING_LIMIT_CUR_BILLING") + monthlyBillingCount.ToString();
        }
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
