/*
 * Runs a debug scene that shows the current Unix time, tests saving and reading a UUID, logs
 * player data and plays sounds from labels. Start must run first: it creates the sound manager,
 * loads save data, resolves the labels and subscribes the button handlers. Update then reacts to
 * mouse clicks, using the GUID made at the end of Start.
 */
using UnityEngine;
using System;

public class ZenrorexDebugScene : MonoBehaviour
{
	private Guid guid;
	private GameObject panel1;
	private GameObject panel2;
	private GameObject panel3;
	private Transform t1;
	private Transform t2;
	private Transform t3;
	private UILabel label1;
	private UILabel label2;
	private UILabel label3;
	private UILabel label_bgm;
	private UILabel label_jingle;
	private UILabel label_se;
	/// <summary>
	/// String form of guid, set at the end of Start and written to save data on a right click.
	/// </summary>
	private string uuid = string.Empty;
	
	void Start()
	{
		SydeRel.CSoundManager.Create();

		string iosAppstoreJsonData = "{" +
		                              	"\"result\" : \"0\", " +
		                              	"\"receiptData\" :\"" +
		                             		"RECEIPT_DATA_PLACEHOLDER" +
		                                "\"}";

		IOSTest iosTest = SydeRel.CJSONDataManager.parseJSONData<IOSTest>(iosAppstoreJsonData);

		// Loaded before Update reads GetUUIDSaveData, so the first left click shows the stored
		// value.
		GameSaveData.Load();

		panel1 = GameObject.Find("Panel1");
		panel2 = GameObject.Find("Panel2");
		panel3 = GameObject.Find("Panel3");

		// FindChild looks for a direct child named Label, so each panel must have one or the
		// GetComponent calls below fail.
		t1 = panel1.transform.FindChild ("Label");
		t2 = panel2.transform.FindChild ("Label");
		t3 = panel3.transform.FindChild ("Label");

		label1 = t1.GetComponent<UILabel> ();
		label2 = t2.GetComponent<UILabel> ();
		label3 = t3.GetComponent<UILabel> ();


		GameObject obj = GameObject.Find ("bgm");
		label_bgm = obj.GetComponent<UILabel> ();
		// Each sound label holds its buttons as children, and the label's own text is the sound
		// name the handler plays.
		label_bgm.transform.FindChild ("bgmbutton").GetComponent<UIButtonOnClick>().onClickEvent += ClickBGM;
		label_bgm.transform.FindChild ("stopbutton").GetComponent<UIButtonOnClick>().onClickEvent += ClickStop;
		obj = GameObject.Find ("jingle");
		label_jingle = obj.GetComponent<UILabel> ();
		label_jingle.transform.FindChild ("jinglebutton").GetComponent<UIButtonOnClick>().onClickEvent += ClickJINGLE;
		obj = GameObject.Find ("se");
		label_se = obj.GetComponent<UILabel> ();
		label_se.transform.FindChild ("sebutton").GetComponent<UIButtonOnClick>().onClickEvent += ClickSE;
		


		PlayerData.Instance.Name="test";
		PlayerData.Instance.Level=2;
		PlayerData.Instance.NowExp=3;
		PlayerData.Instance.testinit ();
		Debug.Log (PlayerData.Instance.Name);
		Debug.Log (PlayerData.Instance.Level);
		Debug.Log (PlayerData.Instance.NowExp);
		Debug.Log (PlayerData.Instance.NextLevelUpExp);
		Debug.Log (PlayerData.Instance.NowStamina);
		Debug.Log (PlayerData.Instance.MaxStamina);

		guid = Guid.NewGuid ();
		uuid = guid.ToString ();
	}


	void Update()
	{
		long time = UnixTime.GetNowTime ();
		// Overwritten every frame, so the set: text written on a right click stays visible for
		// only that frame.
		label1.text = time.ToString ();

		if (Input.GetMouseButtonDown(0))
		{
			string str = GameSaveData.GetUUIDSaveData().mUUID;
			label2.text = str;
		}
		if (Input.GetMouseButtonDown(1))
		{
			// Stores this run's GUID in the cached record, then saves it, and a later left click
			// reads it back into label2.
			GameSaveData.GetUUIDSaveData().mUUID = uuid;
			GameSaveData.SaveUUIDSaveData();
			label1.text = "set:" + uuid;
		}

	}

	void OnGUI()
	{
	}


	void OnClick(GameObject clickObj)
	{
		LordaNia.CGameClientProtocol.Authentication authent = new LordaNia.CGameClientProtocol.Authentication();
		NetworkManager.Instance.Init( Config.mAppUrl );
	}

	void ClickStop(GameObject clickObj)
	{
		SydeRel.CSoundManager.StopBgm ();
	}
	void ClickBGM(GameObject clickObj)
	{
		SydeRel.CSoundManager.PlayBgm (label_bgm.text);
	}

	void ClickJINGLE(GameObject clickObj)
	{
		SydeRel.CSoundManager.PlayJingle (label_jingle.text);
	}

	void ClickSE(GameObject clickObj)
	{
		SydeRel.CSoundManager.PlaySe (label_se.text);
	}
	/// <summary>
	/// Target of the JSON parse in Start, and its field names match the keys result and
	/// receiptData.
	/// </summary>
	public class IOSTest
	{
		public string result = string.Empty;
		public string receiptData = string.Empty;
	}
}
