using UnityEngine;

//-------------------------------------------------
//!	@class	UIBaseTempStringInit
//! ※作業用スクリプト
//!	@brief	NGUI用仮StringManager初期化
//-------------------------------------------------
public class UIBaseTempStringInit : MonoBehaviour
{
	void Awake()
	{
		// Both files are loaded into the same StringManager in this order, the shared CSV first
		// and the local one second.
		SydeRel.SingletonTemplate<StringManager>.Instance.Load("AssetBundleData/Common/OnMemory/csv/ui_string.csv",false);
		SydeRel.SingletonTemplate<StringManager>.Instance.Load("LocalData/Text/local_ui_string.csv",false);
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
