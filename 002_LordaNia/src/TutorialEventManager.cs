/*
 * Loads a tutorial script text asset by id, splits it into lines and hands them to the
 * TutorialEventScript component added in Awake. The script's commands then call back through
 * Instance to show and hide the message window and arrow, set colors and tutorial flags, and limit
 * which buttons respond. The constants below route button names from scripts to the quest, unit,
 * gacha, battle or app-wide handler. Awake must run before SetEventScript, because it sets the
 * Instance that commands use and also creates the TutorialEventScript.
 */
using System;
using UnityEngine;
using SydeRel;

/// <summary>
/// チュートリアルイベントマネージャー.
/// </summary>
public class TutorialEventManager : MonoBehaviour {

	/// <summary>
	/// {0} takes the script id, so id "3" loads result_TutorialEventScript_3.txt in this folder.
	/// </summary>
	const string FILE_NAME = "AssetBundleData/Common/OnMemory/script/result_TutorialEventScript_{0}.txt";

	/// <summary>
	/// Button names used as script arguments; ButtonSettings, ButtonArrowSettings and
	/// ButtonArrowHide compare against these to choose which scene handles the button.
	/// </summary>
	public const string BTN_BATTLE_SHUFFLE				= "BTN_BATTLE_SHUFFLE";				// 戦闘スクリーンのシャッフルボタン

	public const string BTN_QUEST_HUB_SELECT			= "BTN_QUEST_HUB_SELECT";			// クエストクエスト階層ボタン
	public const string BTN_QUEST_AREA_SELECT			= "BTN_QUEST_AREA_SELECT";			// クエストクエストエリアボタン
	public const string BTN_QUEST_QUEST_SELECT			= "BTN_QUEST_QUEST_SELECT";			// クエストクエスト選択ボタン
	public const string BTN_QUEST_HELPER_SELECT			= "BTN_QUEST_HELPER_SELECT";		// クエストヘルパー選択ボタン
	public const string BTN_QUEST_QUEST_START			= "BTN_QUEST_QUEST_START";			// クエストクエストスタートボタン

	public const string BTN_PLAYER_UI_HOME				= "BTN_PLAYER_UI_HOME";				// プレイヤーUI HOMEボタン
	public const string BTN_PLAYER_UI_UNIT				= "BTN_PLAYER_UI_UNIT";				// プレイヤーUI ユニットボタン
	public const string BTN_PLAYER_UI_GACHA				= "BTN_PLAYER_UI_GACHA";			// プレイヤーUI ガチャカット
	
	public const string BTN_UNIT_TOP_COMBINE			= "BTN_UNIT_TOP_COMBINE";			// ユニット合成ボタン
	public const string BTN_UNIT_COMBINE_BASE_LIST		= "BTN_UNIT_COMBINE_BASE_LIST";		// ユニット合成ベース選択ボタン
	public const string BTN_UNIT_COMBINE_FABRIC_SELECT	= "BTN_UNIT_COMBINE_FABRIC_SELECT";	// ユニット合成素材選択ボタン
	public const string BTN_UNIT_COMBINE_FABLIC_LIST	= "BTN_UNIT_COMBINE_FABLIC_LIST";	// ユニット合成素材リスト
	public const string BTN_UNIT_COMBINE_FABLIC_OK		= "BTN_UNIT_COMBINE_FABLIC_OK";		// ユニット合成素材リストOK
	public const string BTN_UNIT_COMBINE_COMBINE_SELECT	= "BTN_UNIT_COMBINE_COMBINE_SELECT";// ユニット合成 合成決定ボタン
	public const string BTN_UNIT_TOP_EQUIP				= "BTN_UNIT_TOP_EQUIP";				// ユニット装備ボタン
	public const string BTN_UNIT_EQUIP_BASE_LIST		= "BTN_UNIT_EQUIP_BASE_LIST";		// ユニット装備ベース選択ボタン
	public const string BTN_UNIT_EQUIP_ITEM_LIST		= "BTN_UNIT_EQUIP_ITEM_LIST";		// ユニット装備アイテムリストボタン
	public const string BTN_UNIT_EQUIP_YES				= "BTN_UNIT_EQUIP_YES";				// ユニット装備はいボタン
	public const string BTN_UNIT_TEAM_SELECT_LIST		= "BTN_UNIT_TEAM_SELECT_LIST";		// ユニット装備アイテムリストボタン
	public const string BTN_UNIT_TEAM_UNIT_SELECT_LIST	= "BTN_UNIT_TEAM_UNIT_SELECT_LIST";	// ユニット装備アイテムリストボタン

	public const string BTN_GACHA_SELECT				= "BTN_GACHA_SELECT";				// ガチャガチャ選択ボタン
	public const string BTN_GACHA_SELECT_YES			= "BTN_GACHA_SELECT_YES";			// ガチャガチャはいボタン

	/// <summary>
	/// シングルトンなインスタンス
	/// </summary>
	private static TutorialEventManager mInstance;

	/// <summary>
	/// テキスての更新できるオブジェを取得
	/// </summary>
	/// <value>The instance.</value>
	public static TutorialEventManager Instance { get { return mInstance; } }

	/// <summary>
	/// 現在のスクリプトID
	/// </summary>
	public string current_script_id{get;set;}

	/// <summary>
	/// チュートリアルメッセージウィンドソー
	/// </summary>
	private TutorialMessageWindow mWindow;

	/// <summary>
	/// チュートリアル矢印
	/// </summary>
	private TutorialArrow mArrow;


	private void Awake() 
	{
		// Commands reach this manager only through Instance, so it points to the most recent
		// manager to wake.
		mInstance = this;

		//メッセージウィンドウ初期化
		mWindow = FTBSUtility.FindObject(gameObject, "TutorialMessageWindow").AddComponent<TutorialMessageWindow>();

		//矢印初期化
		mArrow = FTBSUtility.FindObject(gameObject, "TutorialArrow").AddComponent<TutorialArrow>();

		// Both stay hidden until a script command calls SetMessage or SetArrow.
		mWindow.SetActive(false);
		mArrow.SetActive(false);

		// Adding the component runs its Awake right away while this object is active, which sets
		// the TutorialEventScript.Instance that SetEventScript needs.
		gameObject.AddComponent<TutorialEventScript>();
	}

	/// <summary>
	/// シーン終了時
	/// </summary>
	public void DestroyScene()
	{
		// This also destroys the added TutorialEventScript, whose OnDestroy disposes its command
		// controller.
		Destroy(gameObject);
	}

	/// <summary>
	/// チュートリアルイベントスクリプトを設定
	/// </summary>
	/// <param name="id">Identifier.</param>
	public void SetEventScript(string id, Action endAct = null)
	{
		// The id is stored before loading, so it changes even when no asset is found.
		current_script_id = id;
		var data = LoadScriptData(id);
		if(data == null)
		{
			// With no asset, nothing starts and endAct is never called.
			return;
		}
		// Converting CRLF to LF keeps a stray carriage return off the end of each line after the
		// split.
		data = data.Replace("\r\n", "\n");

		data = data.Trim();
		// Blank lines are dropped: text A, an empty line, then B gives two lines, A and B.
		var scripts = data.Split('\n').FindAll(n => !n.IsNullOrEmpty()); 
		TutorialEventScript.Instance.SetScript(scripts, endAct);
	}

	/// <summary>
	/// スクリプトを読み込む
	/// </summary>
	/// <param name="id">Identifier.</param>
	string LoadScriptData(string id)
	{
		var path = string.Format(FILE_NAME, id);
		// A missing resource returns null, which SetEventScript treats as no script.
		var resTextAsset = FTBSUtility.getResource(path, typeof(TextAsset));	
		if (resTextAsset == null) {
			return null;
		}
		
		return resTextAsset.ToString();
	}

	/// <summary>
	/// メッセージを設定
	/// </summary>
	/// <param name="message">Message.</param>
	public void SetMessage(string message, string type)
	{
		// The window is shown before the text is set; type must name a
		// TutorialMessageWindow.WINDOW_TYPE member.
		mWindow.SetActive(true);
		mWindow.SetMessage(message, EnumUtils.Parse<TutorialMessageWindow.WINDOW_TYPE>(type));
	}

	/// <summary>
	/// 矢印を表示させる
	/// </summary>
	/// <param name="x">The x coordinate.</param>
	/// <param name="y">The y coordinate.</param>
	/// <param name="type">Type.</param>
	public void SetArrow(int x, int y, string type)
	{
		mArrow.SetActive(true);
		// x and y are screen offsets from the top-left, converted by TutorialArrow.SetArrow.
		mArrow.SetArrow(x, y, EnumUtils.Parse<TutorialArrow.ARROW_TYPE>(type));
	}

	/// <summary>
	/// メッセージ隠す
	/// </summary>
	public void SetHideMessage()
	{
		mWindow.SetActive(false);
	}

	/// <summary>
	/// 矢印を隠す
	/// </summary>
	public void SetHideArrow()
	{
		mArrow.SetActive(false);
	}

	/// <summary>
	/// メッセージが最後までついたかを取得
	/// </summary>
	/// <returns><c>true</c>, if is end message was gotten, <c>false</c> otherwise.</returns>
	public bool GetIsEndMessage()
	{
		// TutorialTextCommand polls this every frame to decide when it ends.
		return mWindow.IsEndMessage;
	}

	/// <summary>
	/// メッセージをスキップさせる
	/// </summary>
	public void SkipMessage()
	{
		// Called every frame while text shows; it skips only after the message has started and
		// only on a frame with a touch release.
		if(mWindow.IsStartMessage == true && CTouch.isTouchRelease())
		{
			mWindow.SkipMessage();
		}
	}

	/// <summary>
	/// メッセージの色を設定
	/// </summary>
	/// <param name="color">Color.</param>
	public void SetMessageColor(string color)
	{
		Color col = CreateColor(color);
		mWindow.SetMessageColor(col);
	}

	/// <summary>
	/// カラーをセットする。
	/// </summary>
	/// <param name="color">Color.</param>
	public Color CreateColor(string color)
	{
		// Named colors match case-sensitively; every branch replaces this initial value.
		var col = new Color();
		switch(color)
		{
			case "Red":
				col = Color.red;
				break;
			case "Black":
				col = Color.black;
				break;
			case "White":
				col = Color.white;
				break;
			case "Blue":
				col = Color.blue;
				break;
			case "Cyan":
				col = Color.cyan;
				break;
			case "Gray":
				col = Color.gray;
				break;
			case "Green":
				col = Color.green;
				break;
			case "Grey":
				col = Color.grey;
				break;
			case "Yellow":
				col = Color.yellow;
				break;
			default:
				// Any other string is tried as an unsigned number packing 0xRRGGBB: 0xFF8000
				// (16744448) splits into 255, 128 and 0, each scaled by
				// CUtility.getAdjustConversion_255To1. Bits above the low 24 are ignored.
				var colorNUM = color.ToUIntOrNull();
				if(colorNUM == null)
				{
					// Text that is neither a name nor a number falls back to white.
					col = Color.white;
				}
				else
				{
					var r = CUtility.getAdjustConversion_255To1((float)(colorNUM.Value >> 16 & 0xFF));
					var g = CUtility.getAdjustConversion_255To1((float)(colorNUM.Value >> 8 & 0xFF));
					var b = CUtility.getAdjustConversion_255To1((float)(colorNUM.Value & 0xFF));
					col = new Color(r, g, b);
				}
				break;
		}

		return col;
	}

	/// <summary>
	/// 現在のチュートリアルフラグが一致するかを取得
	/// </summary>
	/// <returns></returns>
	public bool IsFlag(string state)
	{
		bool isFlag = true;
		// True only when the current TutorialManager flag equals the named TUTORIAL_FLAG;
		// TutorialStateWaitCommand polls this.
		var ep_flg = EnumUtils.Parse<TutorialManager.TUTORIAL_FLAG>(state);
		if(TutorialManager.Instance.tutorial_flag != ep_flg)
		{
			isFlag = false;
		}
		return isFlag;
	}


	/// <summary>
	/// ボタン制取得設定
	/// </summary>
	/// <param name="name">Name.</param>
	public void ButtonSettings(params string[] name)
	{
		// Every call first turns off all tutorial-restricted buttons and clears AppManager's
		// setting with null; a null list stops here and leaves everything off.
		UIButtonOnClick.SetTutorialAllActive(false);
		AppManager.Instance.TutorialButtonSetings(null);
		if (name == null)
		{
			return;
		}
		
		// Each matching name passes the whole array, not just itself, to its handler, so two quest
		// names call QuestScene twice with the same list; unknown names are ignored.
		name.ForEach(n => {
			switch(n)
			{
				case BTN_BATTLE_SHUFFLE:
				// Only ButtonSettings handles this name; ButtonArrowSettings and ButtonArrowHide
				// have no case for it, so they do nothing with it.
				LacrymaManager.Instance.TutorialButtonSetings(name);
				break;
				
				case BTN_QUEST_HUB_SELECT:
				case BTN_QUEST_AREA_SELECT:
				case BTN_QUEST_QUEST_SELECT:
				case BTN_QUEST_HELPER_SELECT:
				case BTN_QUEST_QUEST_START:
				QuestScene.Instance.TutorialButtonSetings(name);
				break;

				case BTN_PLAYER_UI_HOME:
				case BTN_PLAYER_UI_UNIT:
				case BTN_PLAYER_UI_GACHA:
				AppManager.Instance.TutorialButtonSetings(name);
				break;

				case BTN_UNIT_TOP_COMBINE:
				case BTN_UNIT_COMBINE_BASE_LIST:
				case BTN_UNIT_COMBINE_FABRIC_SELECT:
				case BTN_UNIT_COMBINE_FABLIC_LIST:
				case BTN_UNIT_COMBINE_FABLIC_OK:
				case BTN_UNIT_COMBINE_COMBINE_SELECT:
				case BTN_UNIT_TOP_EQUIP:
				case BTN_UNIT_EQUIP_BASE_LIST:
				case BTN_UNIT_EQUIP_ITEM_LIST:
				case BTN_UNIT_EQUIP_YES:
				case BTN_UNIT_TEAM_SELECT_LIST:
				case BTN_UNIT_TEAM_UNIT_SELECT_LIST:
				UnitScene.Instance.TutorialButtonSetings(name);
				break;

				case BTN_GACHA_SELECT:
				case BTN_GACHA_SELECT_YES:
				GachaScene.Instance.TutorialButtonSetings(name);
				break;
			}
		});
	}


	/// <summary>
	/// ボタン矢印設定
	/// </summary>
	/// <param name="name">Name.</param>
	/// <param name="type">Type.</param>
	public void ButtonArrowSettings(string name, string type)
	{
		// The type is parsed before the name is checked, whatever the name is; each call handles
		// only one button.
		var eType = EnumUtils.Parse<TutorialArrowBtn.ARROW_TYPE>(type);
		switch(name)
		{
			case BTN_QUEST_HUB_SELECT:
			case BTN_QUEST_AREA_SELECT:
			case BTN_QUEST_QUEST_SELECT:
			case BTN_QUEST_HELPER_SELECT:
			case BTN_QUEST_QUEST_START:
			QuestScene.Instance.TutorialButtonArrowSetings(name, eType);
			break;
 
			case BTN_PLAYER_UI_HOME:
			case BTN_PLAYER_UI_UNIT:
			case BTN_PLAYER_UI_GACHA:
			AppManager.Instance.TutorialButtonArrowSetings(name, eType);
			break;

			case BTN_UNIT_TOP_COMBINE:
			case BTN_UNIT_COMBINE_BASE_LIST:
			case BTN_UNIT_COMBINE_FABRIC_SELECT:
			case BTN_UNIT_COMBINE_FABLIC_LIST:
			case BTN_UNIT_COMBINE_FABLIC_OK:
			case BTN_UNIT_COMBINE_COMBINE_SELECT:
			case BTN_UNIT_TOP_EQUIP:
			case BTN_UNIT_EQUIP_BASE_LIST:
			case BTN_UNIT_EQUIP_ITEM_LIST:
			case BTN_UNIT_EQUIP_YES:
			case BTN_UNIT_TEAM_SELECT_LIST:
			case BTN_UNIT_TEAM_UNIT_SELECT_LIST:
			UnitScene.Instance.TutorialButtonArrowSetings(name, eType);
			break;

			case BTN_GACHA_SELECT:
			case BTN_GACHA_SELECT_YES:
			GachaScene.Instance.TutorialButtonArrowSetings(name, eType);
			break;

		}
	}

	/// <summary>
	/// ボタン矢印隠す
	/// </summary>
	/// <param name="name">Name.</param>
	public void ButtonArrowHide(string name)
	{
		// Routes to the same handlers as ButtonArrowSettings; unmatched names are ignored.
		switch(name)
		{
			case BTN_QUEST_HUB_SELECT:
			case BTN_QUEST_AREA_SELECT:
			case BTN_QUEST_QUEST_SELECT:
			case BTN_QUEST_HELPER_SELECT:
			case BTN_QUEST_QUEST_START:
			QuestScene.Instance.TutorialButtonArrowHide(name);
			break;
			
			case BTN_PLAYER_UI_HOME:
			case BTN_PLAYER_UI_UNIT:
			case BTN_PLAYER_UI_GACHA:
			AppManager.Instance.TutorialButtonArrowHide(name);
			break;

			case BTN_UNIT_TOP_COMBINE:
			case BTN_UNIT_COMBINE_BASE_LIST:
			case BTN_UNIT_COMBINE_FABRIC_SELECT:
			case BTN_UNIT_COMBINE_FABLIC_LIST:
			case BTN_UNIT_COMBINE_FABLIC_OK:
			case BTN_UNIT_COMBINE_COMBINE_SELECT:
			case BTN_UNIT_TOP_EQUIP:
			case BTN_UNIT_EQUIP_BASE_LIST:
			case BTN_UNIT_EQUIP_ITEM_LIST:
			case BTN_UNIT_EQUIP_YES:
			case BTN_UNIT_TEAM_SELECT_LIST:
			case BTN_UNIT_TEAM_UNIT_SELECT_LIST:
			UnitScene.Instance.TutorialButtonArrowHide(name);
			break;

			case BTN_GACHA_SELECT:
			case BTN_GACHA_SELECT_YES:
			GachaScene.Instance.TutorialButtonArrowHide(name);
			break;
		}
	}

	/// <summary>
	/// チュートリアルコマンド
	/// </summary>
	/// <param name="name">Name.</param>
	public void SetFlg(string name)
	{
		// Sets the flag that TutorialStateWaitCommand waits for through IsFlag.
		TutorialManager.Instance.tutorial_flag = EnumUtils.Parse<TutorialManager.TUTORIAL_FLAG>(name);
	}

	/// <summary>
	/// シーン設定
	/// </summary>
	/// <param name="name">Name.</param>
	public void SetScene(string name)
	{
		// Only "HOME" is acted on, and it loads QuestScene; the match is case-sensitive and other
		// names do nothing.
		if(name.Equals("HOME"))
		{
			AppManager.LoadLevel("QuestScene", null, true);
		}
	}

	/// <summary>
	/// 戦闘フラグ設定
	/// </summary>
	/// <param name="name">Name.</param>
	public void SetBattleFlg(string name)
	{
		// The name must parse as a TutorialManager.TUTORIAL_BATTLE_FLGA member.
		TutorialManager.Instance.SetBattleFlag(EnumUtils.Parse<TutorialManager.TUTORIAL_BATTLE_FLGA>(name));
	}
}
