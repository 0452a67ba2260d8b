/*
 * Shows a month number on a list item and reports a click to the month scroll view; the number is
 * the object's name plus one, so items named 0 to 11 read 1 to 12.
 */
using SydeRel;
using UnityEngine;

public class BillingLimitMonthItem : MonoBehaviour
{

    void Start()
    {
        GameObject obj = transform.Find("Label").gameObject;
        obj.GetComponent<UILabelCustom>().text = (this.name.ToInt() + 1).ToString();
    }
	
	// Update is called once per frame
	void Update ()
	{
        // Recomputed every frame, so renaming the item changes its label too.
        GameObject obj = transform.Find("Label").gameObject;
        obj.GetComponent<UILabelCustom>().text = (this.name.ToInt()+1).ToString();

	}

    private void OnClick()
    {
        RootBillingLimitScrView scrView = GameObject.Find("RootBillingLimitScrollViewMonth").GetComponent<RootBillingLimitScrView>();

        GameObject obj = transform.Find("Label").gameObject;
        obj.GetComponent<UILabelCustom>().color = Color.white;
        scrView.OnSelectScrItem(obj.GetComponent<UILabelCustom>().text);
    }
}
