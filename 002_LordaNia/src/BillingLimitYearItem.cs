/*
 * Labels a year-list item with a year counted back from the current one using the object's name,
 * and reports a click to the year scroll view.
 */
using SydeRel;
using UnityEngine;
using System;

public class BillingLimitYearItem : MonoBehaviour
{
    DateTime dt;

    // Use this for initialization
    void Start ()
	{
	    // The date is read once at Start and reused by Update, so a change of year while the list
	    // is open is not picked up.
	    dt = DateTime.Now;

        GameObject obj = transform.Find("Label").gameObject;
        // With current year Y, the item named 99 shows Y and the item named 0 shows Y − 99, so
        // names 0 to 99 span Y − 99 to Y.
        obj.GetComponent<UILabelCustom>().text = (dt.Year - (99 - this.name.ToInt())).ToString();

	}
	
	// Update is called once per frame
	void Update ()
	{
        GameObject obj = transform.Find("Label").gameObject;
        obj.GetComponent<UILabelCustom>().text = (dt.Year - (99 - this.name.ToInt())).ToString();
	}


    private void OnClick()
    {
        RootBillingLimitScrView scrView = GameObject.Find("RootBillingLimitScrollViewYear").GetComponent<RootBillingLimitScrView>();

        GameObject obj = transform.Find("Label").gameObject;
        obj.GetComponent<UILabelCustom>().color = Color.white;
        scrView.OnSelectScrItem(obj.GetComponent<UILabelCustom>().text);
    }
}
