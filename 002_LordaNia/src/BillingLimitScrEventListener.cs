/*
 * Forwards clicks from the year and month selection buttons to the matching
 * RootBillingLimitScrView, which is found by object name at Start.
 */
using UnityEngine;

public class BillingLimitScrEventListener : MonoBehaviour {

    // UI
    private RootBillingLimitScrView scrViewYear;
    private RootBillingLimitScrView scrViewMonth;


	// Use this for initialization
	void Start () {

        scrViewYear = GameObject.Find("RootBillingLimitScrollViewYear").GetComponent<RootBillingLimitScrView>();
        // The month view is optional: when no object has that name, scrViewMonth stays null, and
        // BillingLimitMonthListClicked must not be called.
        if (GameObject.Find("RootBillingLimitScrollViewMonth") != null)
        {
            scrViewMonth = GameObject.Find("RootBillingLimitScrollViewMonth").GetComponent<RootBillingLimitScrView>();
        }

	}
	
	// Update is called once per frame
	void Update () {
	
	}


    /// <summary>
    /// 年選択のクリックイベント
    /// </summary>
    public void BillingLimitYearListClicked()
    {
        scrViewYear.OnClickPopButton();
    }


    /// <summary>
    /// 月選択のクリックイベント
    /// </summary>
    public void BillingLimitMonthListClicked()
    {
        scrViewMonth.OnClickPopButton();
    }
}
