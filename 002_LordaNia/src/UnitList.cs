/*
 * Each instance labels one list button with a unit entry and hands clicks to the model. Start
 * loads unit master data, builds one "key:modelId" string per unit, and shows the entry at the
 * index that ToInt gives for this object's name. OnHover recolours the label, and OnClick sends
 * the label text to UnitIDChange, so Start must run before any click.
 */
using System.Collections.Generic;
using UnityEngine;
using SydeRel;

public class UnitList : MonoBehaviour {

	/// <summary>
	/// Entries follow the unit dictionary's enumeration order; e.g. key 3 with model id "m01"
	/// becomes "3:m01".
	/// </summary>
	private List<string> unitList;

	private MV_Model_PL mvModelPl;

	// Use this for initialization
	void Start () {
		GameObject mod = GameObject.Find("ModelControl");
		// Cached here because OnClick needs it later.
		mvModelPl = mod.GetComponent<MV_Model_PL>();

		// Load UnitData
		UnitDataManager.Instance.Load();

		//スクロール実装
		unitList = new List<string>();

		//UnitIDを追加していく。
		Dictionary<uint, MasterUnitData> unitData = UnitDataManager.Instance.UnitData.GetUnitData();
		foreach(KeyValuePair<uint, MasterUnitData> u1 in unitData ){
			string modelId = u1.Value.mModelId;
			unitList.Add(u1.Key.ToString() + ":" + modelId);
		}

		GameObject panel = GameObject.Find ("UnitScrollView");
		UIScrollView scrollView = panel.GetComponent<UIScrollView> ();
		float verticalMove = scrollView.currentMomentum.y;
		
		//自分の名前のインデックスを取得（0番から）
		int nameInt = this.name.ToInt ();
		
		//テキスト表示エリア
		GameObject unit_Label = this.transform.Find ("Unit_Label").gameObject;
		// An index outside the list's count makes the List indexer throw, leaving the label text
		// unset.
		unit_Label.GetComponent<UILabelCustom>().text =  unitList[nameInt];
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	///ボタンの上にカーソルが乗ったとき
	void OnHover (bool isOver){
		GameObject unit_Label = this.transform.Find ("Unit_Label").gameObject;
		if(isOver == true){
			unit_Label.GetComponent<UILabelCustom> ().color = Color.red;
		}else{
			unit_Label.GetComponent<UILabelCustom> ().color = Color.white;
		}
	}
	
	///ボタンが押されたとき
	void OnClick(){
		GameObject unit_Label = this.transform.Find ("Unit_Label").gameObject;
		GameObject panel = GameObject.Find ("UnitScrollView");

		// The whole "key:modelId" string is passed, not the key alone.
		mvModelPl.UnitIDChange(unit_Label.GetComponent<UILabelCustom>().text);
		// Black marks the clicked entry until the next hover event sets it to red or white.
		unit_Label.GetComponent<UILabelCustom> ().color = Color.black;
	}
}
