/*
 * Runs a tutorial script, one line per command, through a CommandController that this component
 * updates every frame and disposes when destroyed. The command classes below do their work in
 * their constructors by calling TutorialEventManager.Instance. Those that override IsEnd set it
 * from DoUpdate once a message ends, a time passes, a touch is released or a tutorial flag
 * matches. Jump commands move the controller's position through the shared Instance. Commands that
 * take arguments read them from index 1 onward.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using SydeRel;
using SydeRel.EventScript;

/// <summary>
/// イベントスクリプト.
/// </summary>
public class TutorialEventScript : MonoBehaviour {

	/// <summary>
	/// コマンド制御
	/// </summary>
	public readonly CommandController mCommandController = new CommandController();

	/// <summary>
	/// シングルトンなインスタンス
	/// </summary>
	private static TutorialEventScript mInstance;

	/// <summary>
	/// テキスての更新できるオブジェを取得
	/// </summary>
	/// <value>The instance.</value>
	public static TutorialEventScript Instance { get { return mInstance; } }

	private void Awake() 
	{
		this.Init();
	}

	private void Init()
	{
		mInstance = this;
		// The controller is given this assembly, where the command classes below are defined.
		mCommandController.Assembly = Assembly.GetExecutingAssembly();
	}

	/// <summary>
	/// テキスト追加.
	/// </summary>
	public void Append(object text)
	{
	}

	private void Update()
	{
		// Advances the running script once per frame.
		mCommandController.Update();
	}

	private void OnDestroy()
	{
		mCommandController.Dispose();
	}

	public void SetScript(string[] str, Action endAct)
	{
		// The controller is reset before the new lines start; endAct is then added to mEnded, and
		// a null endAct adds nothing.
		mCommandController.InitEvent();
		mCommandController.Start(str);
		mCommandController.mEnded += endAct;
	}
}

// ==============================================================
// 以下、自作コマンド群
// ==============================================================

/// <summary>
/// チュートリアルのテキスト表示コマンド
/// </summary>
public sealed class TutorialTextCommand : CommandBase
{
	public TutorialTextCommand(CommandArugments args)
	{
		// args[1] is the text and args[2] a WINDOW_TYPE name; the message is shown when the
		// command is built.
		TutorialEventManager.Instance.SetMessage(args[1], args[2]);
		TutorialEventScript.Instance.Append(args);
	}

	public override bool IsEnd { get; protected set; }

	protected override void DoUpdate() 
	{
		// Each frame a touch release may skip the text; the command ends once the window reports
		// that the message has finished.
		TutorialEventManager.Instance.SkipMessage();
		IsEnd = TutorialEventManager.Instance.GetIsEndMessage();
	}
}

/// <summary>
/// チュートリアルボタン矢印表示コマンド
/// </summary>
public sealed class TutorialButtonArrowCommand : CommandBase
{
	public TutorialButtonArrowCommand(CommandArugments args)
	{
		TutorialEventScript.Instance.Append(args);
		TutorialEventManager.Instance.ButtonArrowSettings(args[1], args[2]);
	}
}

/// <summary>
/// チュートリアルボタン矢印非表示コマンド
/// </summary>
public sealed class TutorialButtonArrowHideCommand : CommandBase
{
	public TutorialButtonArrowHideCommand(CommandArugments args)
	{
		TutorialEventScript.Instance.Append(args);
		TutorialEventManager.Instance.ButtonArrowHide(args[1]);
	}
}

/// <summary>
/// チュートリアル矢印表示コマンド
/// </summary>
public sealed class TutorialArrowCommand : CommandBase
{
	public TutorialArrowCommand(CommandArugments args)
	{
		// A non-numeric x or y falls back to 0; args[3] names the direction.
		TutorialEventManager.Instance.SetArrow(args[1].ToIntOrDefault(0), args[2].ToIntOrDefault(0), args[3]);
		TutorialEventScript.Instance.Append(args);
	}
}

/// <summary>
/// チュートリアルテキスト色設定
/// </summary>
public sealed class TutorialTextColorCommand : CommandBase
{
	public TutorialTextColorCommand(CommandArugments args)
	{
		TutorialEventManager.Instance.SetMessageColor(args[1]);
		TutorialEventScript.Instance.Append(args);
	}
}

/// <summary>
/// チュートリアルメッセージ隠す
/// </summary>
public sealed class TutorialMessageHideCommand : CommandBase
{
	public TutorialMessageHideCommand(CommandArugments args)
	{
		TutorialEventManager.Instance.SetHideMessage();
		TutorialEventScript.Instance.Append(args);
	}
}

/// <summary>
/// チュートリアル指隠す
/// </summary>
public sealed class TutorialArrowHideCommand : CommandBase
{
	public TutorialArrowHideCommand(CommandArugments args)
	{
		TutorialEventManager.Instance.SetHideArrow();
		TutorialEventScript.Instance.Append(args);
	}
}

/// <summary>
/// 待機コマンド.
/// </summary>
public sealed class TutorialWaitCommand : CommandBase
{
	private readonly float mDuration;
	private float mTimer;

	public TutorialWaitCommand(CommandArugments args)
	{
		TutorialEventScript.Instance.Append(args);
		// The duration in seconds comes from args[1].
		this.mDuration = args.ToFloat(1);
	}

	public override bool IsEnd { get; protected set; }

	protected override void DoUpdate() 
	{
		mTimer += Time.deltaTime;
		// Time adds up per frame, so a duration of 1.5 with 0.5 s frames ends on the third frame.
		IsEnd = mDuration <= mTimer;
	}
}

/// <summary>
/// 待機
/// </summary>
public sealed class TutorialInputWaitCommand : CommandBase
{
	public TutorialInputWaitCommand(CommandArugments args)
	{
		TutorialEventScript.Instance.Append(args);
	}

	public override bool IsEnd { get; protected set; }
	
	protected override void DoUpdate() 
	{
		// Ends on the first frame a touch release is detected.
		IsEnd = CTouch.isTouchRelease();
	}
}


/// <summary>
/// フラグを待機する
/// </summary>
public sealed class TutorialStateWaitCommand : CommandBase
{
	private string mFlg;

	public TutorialStateWaitCommand(CommandArugments args)
	{
		TutorialEventScript.Instance.Append(args);

		this.mFlg = args[1];
	}

	public override bool IsEnd { get; protected set; }
	
	protected override void DoUpdate() 
	{
		// Ends once the current TutorialManager flag equals the one named in args[1].
		IsEnd = TutorialEventManager.Instance.IsFlag(mFlg);
	}
}

/// <summary>
/// インデックスジャンプ
/// </summary>
public sealed class TutorialJumpIndexCommand : CommandBase
{
	public TutorialJumpIndexCommand(CommandArugments args)
	{
		TutorialEventScript.Instance.Append(args);
		// args[1] is taken as a line index; because SetEventScript drops blank lines, blank lines
		// in the file are not counted.
		TutorialEventScript.Instance.mCommandController.JumpToIndex(args.ToInt(1));
	}
}

/// <summary>
/// タグジャンプ
/// ex) commandA,JUMP_TAG
/// </summary>
public sealed class TutorialJumpTagCommand : CommandBase
{
	public TutorialJumpTagCommand(CommandArugments args)
	{
		TutorialEventScript.Instance.Append(args);
		var cc = TutorialEventScript.Instance.mCommandController;
		// Searches from the current line for one that starts with args[1], so tag JUMP_TAG matches
		// a line beginning JUMP_TAG; this is a prefix match, so JUMP would match that line too.
		int index = cc.FindIndex(cc.CurrentIndex, c => c.StartsWith(args[1]));
		TutorialEventScript.Instance.mCommandController.JumpToIndex(index);
	}
}

/// <summary>
/// ボタン設定
/// </summary>
public sealed class TutorialButtonSettingsCommand : CommandBase
{
	public TutorialButtonSettingsCommand(CommandArugments args)
	{
		TutorialEventScript.Instance.Append(args);

		var list = new List<string>();
		// Index 0 and empty entries are skipped: [x, BTN_GACHA_SELECT, empty,
		// BTN_GACHA_SELECT_YES] yields two names.
		for(int i = 0; i< args.Count; ++i)
		{
			if(i == 0 || args[i].IsNullOrEmpty())
			{
				continue;
			}

			list.Add(args[i]);
		}

		TutorialEventManager.Instance.ButtonSettings(list.ToArray());
	}
}

/// <summary>
/// ボタン全制取得を false
/// </summary>
public sealed class TutorialButtonAllDisableCommand : CommandBase
{
	public TutorialButtonAllDisableCommand(CommandArugments args)
	{
		TutorialEventScript.Instance.Append(args);
		// With null, ButtonSettings stops right after turning everything off.
		TutorialEventManager.Instance.ButtonSettings(null);
	}
}

/// <summary>
/// ボタン制全取得を true
/// </summary>
public sealed class TutorialButtonAllEnableCommand : CommandBase
{
	public TutorialButtonAllEnableCommand(CommandArugments args)
	{
		TutorialEventScript.Instance.Append(args);
		// Only turns all buttons back on; AppManager's tutorial setting is left as it was.
		UIButtonOnClick.SetTutorialAllActive(true);
	}
}

/// <summary>
/// フラグ設定
/// </summary>
public sealed class TutorialSetFlgCommand : CommandBase
{
	public TutorialSetFlgCommand(CommandArugments args)
	{
		TutorialEventScript.Instance.Append(args);
		// Sets the flag that later TutorialStateWaitCommand lines compare against.
		TutorialEventManager.Instance.SetFlg(args[1]);
	}
}

/// <summary>
/// 戦闘フラグ設定
/// </summary>
public sealed class TutorialSetBattleFlagCommand : CommandBase
{
	public TutorialSetBattleFlagCommand(CommandArugments args)
	{
		TutorialEventScript.Instance.Append(args);
		TutorialEventManager.Instance.SetBattleFlg(args[1]);
	}
}
