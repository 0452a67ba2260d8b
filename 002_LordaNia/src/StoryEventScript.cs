/*
 * Loads the current story script and runs it through a CommandController. Init must be called
 * before use, since it sets the static Instance that the commands use. It fetches the script text
 * from StoryScene, splits it into non-empty lines, and starts the controller with the executing
 * assembly. If there is no script, or when the script ends, it logs "End" and ends StoryScene.
 * Update advances the controller each frame, and OnDestroy disposes it.
 */
using UnityEngine;
using System.Reflection;
using SydeRel;
using SydeRel.EventScript;

public class StoryEventScript : MonoBehaviour {
	
	public readonly CommandController mCommandController = new CommandController();

	// シーン上に置いてある1つしかないオブジェクト
	private static StoryEventScript mInstance;
	/// <summary>
	/// This stays null until Init runs, because Awake does nothing.
	/// </summary>
	public static StoryEventScript Instance{ get { return mInstance; } }
	
	void Awake()
	{

	}
	//仕掛け直すにはこの関数を使う。
	public void Init()
	{
		// 自身のシーン上にある物を保存しておく
		mInstance = this; 

		// eventScript側 セットアップ
		mCommandController.Assembly = Assembly.GetExecutingAssembly();
		
		// ストーリー情報を取得
		var scriptData = GetStory();
		
		// 見つからないときはストーリーをすべて読み終わっているので終了する
		if (scriptData == null) {
			// シーンの終了
			Append("End");
			StoryScene.Instance.End();
			return;
		}
		
		// コマンドコントローラを使って、スクリプトをセットアップする
		SetScript(scriptData,() => {
			// シーンの終了
			Append("End");
			StoryScene.Instance.End();
		});
	}

	public void Append(object text)
	{
		StoryScene.Instance.ChecScriptText(text.ToString());
	}
	
	/// <summary>
	/// ストーリーデータの取得
	/// </summary>
	/// <returns>ストーリーデータ</returns>
	private string[] GetStory(){
		// シーン側にあるストーリー情報を取得
		var content = StoryScene.Instance.GetScriptData();
		// スクリプトに値が未設定の場合... ストーリーをすべて読み込み終わっている
		if (content == null) {
			// A null script means every story has already been read; Init then ends the scene.
			return null;
		}
		// "/n"を解りやすくするためここで交換させておく
		content = content.Replace("\r\n","\n");
		// \nだけを改行文字列の標準にしちゃう
		content = content.Trim();
		
		// \nごとに分割
		// 形はこんな感じ string[] = { "CHANGECHARA,2", "TEXT,こんちは！！",  }
		var split = content.Split('\n');
		// Blank lines are dropped, so "A,1\n\nB" yields {"A,1","B"}.
		var retContent = split.FindAll(n => !n.IsNullOrEmpty());
		return retContent;
	}
	
	void Update()
	{
		// EventScriptのアップデート
		mCommandController.Update();
	}
	
	// 終了時
	void OnDestroy()
	{
		mCommandController.Dispose();
	}
	
	/// <summary>
	/// ストーリーをセットアップ
	/// </summary>
	private void SetScript(string[] str,System.Action endAct)
	{
		// 初期化
		mCommandController.InitEvent();
		// スクリプトをセット
		mCommandController.Start(str);
		// 終了時の処理はここに記述
		mCommandController.mEnded += endAct;
	}
}
