using UnityEngine;

/// <summary>
/// Each frame, copies the year and month stored on the billing-limit root into this label.
/// </summary>
public class BillingBirthLabel : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
        // GameObject.Find runs every frame, and it throws if the root is absent or inactive.
        RootBillingLimit BilLimit = GameObject.Find("BaseRootBillingLimit").GetComponent<RootBillingLimit>();
        
        string month = BilLimit.GetMonth();
        string year = BilLimit.GetYear();

        this.GetComponent<UILabelCustom>().text = year + "年" + month + "月 生まれ";
	}
}
