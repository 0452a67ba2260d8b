/*
 * One entry of an NGUI quest list. On Start it collects every quest ID from QuestManager and shows
 * the one whose index comes from this GameObject's name. Hovering turns the label red, and a click
 * sends the shown ID to MV_Model_PL.QuestIDChange and turns the label black.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuestList : MonoBehaviour 
{
    private List<string> questIDList;
    private MV_Model_PL mvModelPl;

	// Use this for initialization
	void Start ()
    {
        // 各objectの生成先
        GameObject objectPos = GameObject.Find( "ModelControl" );

        // MV_Model_PLの取得
        mvModelPl = objectPos.GetComponent<MV_Model_PL>(); 

		QuestManager.Instance.Load();
        questIDList = new List<string>();

        Dictionary<uint, QuestManager.MasterInfo> questMasterList = QuestManager.Instance.GetMasterAllInfo();

        foreach (var value in questMasterList)
        {
            // IDs are stored as decimal strings in the dictionary's enumeration order.
            questIDList.Add(value.Key.ToString());
        }

        // 名前の表示
        GameObject scrollViewObject = GameObject.Find("ScrollView");
        UIScrollView scrollView = scrollViewObject.GetComponent<UIScrollView>();
        float momentumY = scrollView.currentMomentum.y;

        // The object's name, converted by ToInt, picks the list index, so an object named "3"
        // shows the fourth ID.
        int num = SydeRel.StringParseExtensions.ToInt(name);

        // textの結びつけ
        GameObject labelObj = transform.Find("Quest_Label").gameObject;
        labelObj.GetComponent<UILabelCustom>().text = questIDList[num];
	}


	// Update is called once per frame
	void Update () 
    {
	}

    // マウスがオーバーしたら赤に
    void OnHover(bool isOver)
    {
        GameObject labelObj = transform.Find("Quest_Label").gameObject;

        if (isOver)
        {
            // An alpha of 255 / 255f is simply 1, fully opaque.
            labelObj.GetComponent<UILabelCustom>().color = new Color(1f, 0f, 0f, 255 / 255f);
        }
        else
        {
            labelObj.GetComponent<UILabelCustom>().color = new Color(1f, 1f, 1f, 255 / 255f);
        }
    }

    // クリックしたらクエストIDを切り替えて黒に変更
    void OnClick()
    {
        GameObject labelObj = transform.Find("Quest_Label").gameObject;

        // 名前の表示
        GameObject scrollViewObject = GameObject.Find("ScrollView");

        // The label text set in Start is the ID that gets passed on.
        mvModelPl.QuestIDChange(labelObj.GetComponent<UILabelCustom>().text);

        labelObj.GetComponent<UILabelCustom>().color = new Color(0.0f, 0.0f, 0.0f, 255 / 255f);
    }
}
