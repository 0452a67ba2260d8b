/*
 * Story script commands. Each class's constructor receives one parsed script line, with its
 * parameters in args[1] and later. The constructor applies its effect to StoryScene at once, then
 * passes the whole args to StoryEventScript.Append for the script log. Only StoryTextCommand
 * overrides DoUpdate and IsEnd, reporting completion once the message has finished.
 * StoryScene.Instance and StoryEventScript.Instance must both be set before any command is built.
 */
using UnityEngine;
using SydeRel;
using SydeRel.EventScript;


//// テキスト送り
public sealed class StoryTextCommand : CommandBase
{
	/// <summary>
	/// The setter is protected, so only DoUpdate below changes it.
	/// </summary>
	public override bool IsEnd { get; protected set; }	
	public StoryTextCommand(CommandArugments args)
	{
		// IDだけ送る
		StoryScene.Instance.SetMessage(args[1],args[2]);
		
		StoryEventScript.Instance.Append(args);
	}
	protected override void DoUpdate()
	{
		// Each update calls SkipMessage, then copies StoryScene's end-of-message flag into IsEnd.
		StoryScene.Instance.SkipMessage();
		IsEnd = StoryScene.Instance.GetIsEndMessage();
	}
}


// マップname
public sealed class StoryMapNameCommand : CommandBase
{
	public StoryMapNameCommand(CommandArugments args)
	{
		// IDだけ送る
		StoryScene.Instance.SetMapName(args[1]);

		StoryEventScript.Instance.Append(args);
	}

}




public sealed class StoryTextVibCommand : CommandBase
{
	public StoryTextVibCommand(CommandArugments args)
	{
		// Both parameters are converted with ToFloatOrDefault, not float.Parse, before being
		// passed to SetVibMessage.
		StoryScene.Instance.SetVibMessage(args[1].ToFloatOrDefault(),args[2].ToFloatOrDefault() );

		StoryEventScript.Instance.Append(args);
	}
}


public sealed class StoryTextColorCommand : CommandBase
{
	public StoryTextColorCommand(CommandArugments args)
	{
		// 色を変えます
		StoryScene.Instance.SetMessageColor(args[1]);
		
		StoryEventScript.Instance.Append(args);
	}
}

public sealed class StoryCharaNameCommand : CommandBase
{
	public StoryCharaNameCommand(CommandArugments args)
	{
		// キャラネームを設定する
		StoryScene.Instance.SetCharaName(args[1]);
		
		StoryEventScript.Instance.Append(args);
	}
}

public sealed class StoryCharaNameColorCommand : CommandBase
{
	public StoryCharaNameColorCommand(CommandArugments args)
	{
		StoryScene.Instance.SetCharaNameColor(args[1]);
		
		StoryEventScript.Instance.Append(args);
	}
}

public sealed class StoryMapNameColorCommand : CommandBase
{
	public StoryMapNameColorCommand(CommandArugments args)
	{
		StoryScene.Instance.SetMapNameColor(args[1]);
		
		StoryEventScript.Instance.Append(args);
	}
}

// BGM再生
public sealed class StoryPlayBgmCommand : CommandBase
{
	public StoryPlayBgmCommand(CommandArugments args)
	{				
		// Only args[1] is passed on, as the BGM to play; playback itself is handled by StoryScene.
		StoryScene.Instance.PlayBgm(args[1]);
		
		StoryEventScript.Instance.Append(args);
	}
}

// SE再生
public sealed class StoryPlaySeCommand : CommandBase
{
	public StoryPlaySeCommand(CommandArugments args)
	{
		StoryScene.Instance.PlaySe(args[1]);

		StoryEventScript.Instance.Append(args);
	}
}

// BGM停止
public sealed class StoryStopBgmCommand : CommandBase
{
	public StoryStopBgmCommand(CommandArugments args)
	{
		StoryScene.Instance.StopBgm();

		StoryEventScript.Instance.Append(args);
	}
}

// SE停止
public sealed class StoryStopSeCommand : CommandBase
{
	public StoryStopSeCommand(CommandArugments args)
	{
		StoryScene.Instance.StopSe();
		
		StoryEventScript.Instance.Append(args);
	}
}


// BGM・SE停止
public sealed class StoryStopSoundCommand : CommandBase
{
	public StoryStopSoundCommand(CommandArugments args)
	{
		StoryScene.Instance.StopSound();

		StoryEventScript.Instance.Append(args);
	}
}
