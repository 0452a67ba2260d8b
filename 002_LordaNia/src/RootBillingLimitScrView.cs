/*
 * Drop-down for one year or month list. A toggle button shows or hides the ScrollView under
 * ScrollPanelBase. Picking an item hides the list and shows the choice in SelectLabel, which the
 * entry popup reads.
 */
using UnityEngine;
using SydeRel;

public class RootBillingLimitScrView : MonoBehaviour {

    private bool isActive;
    private GameObject scrollView;

    // 年もしくは月のScrollViewを開いた時，一番上に選択されているものを変える
    private UILabelCustom selectLabel;

	// Use this for initialization
	void Start () {
        // The list starts hidden, and isActive mirrors whether it is visible.
        this.scrollView = this.transform.FindChild("ScrollPanelBase").FindChild("ScrollView").gameObject;
        this.isActive = false;
        this.scrollView.SetActive(this.isActive);
        
        this.selectLabel = this.transform.FindChild("ScrollPanelBase").FindChild("SelectLabel").GetComponent<UILabelCustom>();
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void OnClickPopButton()
    {
        this.isActive = !this.isActive;
        this.scrollView.SetActive(this.isActive);
    }

    // Scrollviewの選択肢を選んだら，一番上段に表示される値を表示する．
    public void OnSelectScrItem(string selectItem)
    {
        this.isActive = false;
        this.scrollView.SetActive(this.isActive);

        // isActive is false at this point, so the select label is always shown.
        this.selectLabel.SetActive(!this.isActive);

        this.selectLabel.text = selectItem;
    }
}
