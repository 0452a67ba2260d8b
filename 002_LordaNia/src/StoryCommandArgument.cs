/*
 * Defines the story script's command objects and two wrappers for parts of the story UI. Each
 * command's constructor runs its effect at once through the StoryScene singleton and passes its
 * arguments to StoryEventScript.Instance.Append. Argument 0 is never read here: values start at
 * index 1. The commands that override IsEnd (the two fades, the timed wait and the input wait)
 * recompute it in DoUpdate, so the fade commands rely on SetFadeIn or SetFadeOut having cleared
 * IsFadeEnd in the same constructor. The jump commands move StoryEventScript's command controller,
 * and StoryMessageObj drives the message window's text feed, vibration and next indicator.
 */
using System;
using SydeRel;
using SydeRel.EventScript;
using UnityEngine;

/// <summary>
/// 背景変更
/// </summary>
public sealed class StoryBgCommand : CommandBase
{
    public StoryBgCommand( CommandArugments args ) : base()
    {
        // Argument 1 is the background id, and 1 is passed as the fallback value to
        // ToUIntOrDefault.
        StoryScene.Instance.SetBg(args[ 1 ].ToUIntOrDefault(1));

        StoryEventScript.Instance.Append(args);
    }
}

/// <summary>
/// フェードイン
/// </summary>
public sealed class StoryFadeInCommand : CommandBase
{
    /// <summary>
    /// Becomes true only once DoUpdate sees StoryScene report that the fade has finished.
    /// </summary>
    public override bool IsEnd { get; protected set; }

    public StoryFadeInCommand(CommandArugments args) : base()
    {
        // Argument 1 is a color name or number handed to StoryScene.CreateColor, and argument 2 is
        // the duration. SetFadeIn clears IsFadeEnd before starting, so DoUpdate cannot read a true
        // value left over from an earlier fade.
        StoryScene.Instance.SetFadeIn(args[ 1 ], args[ 2 ].ToFloatOrDefault());

        StoryEventScript.Instance.Append(args);
    }

    protected override void DoUpdate()
    {
        IsEnd = StoryScene.Instance.IsFadeEnd;
    }
}

/// <summary>
/// フェードアウト
/// </summary>
public sealed class StoryFadeOutCommand : CommandBase
{
    public override bool IsEnd { get; protected set; }

    public StoryFadeOutCommand( CommandArugments args ) : base()
    {
        // Uses the same argument layout as the fade-in command. StoryScene also makes the story UI
        // object visible when this fade completes.
        StoryScene.Instance.SetFadeOut(args[ 1 ], args[ 2 ].ToFloatOrDefault());

        StoryEventScript.Instance.Append(args);
    }

    protected override void DoUpdate()
    {
        IsEnd = StoryScene.Instance.IsFadeEnd;
    }
}

/// <summary>
/// キャラクター表示
/// </summary>
public sealed class StoryCharaDispCommand : CommandBase
{
    public StoryCharaDispCommand( CommandArugments args ) : base()
    {
        // Arguments: 1 is the position name (Left, Center or Right; anything else means Left), 2
        // is the character id, and 3 and 4 are the x and y offsets.
        StoryScene.Instance.SetCharaDisp(args[ 1 ], args[ 2 ].ToUIntOrDefault(), args[ 3 ].ToIntOrDefault(), args[ 4 ].ToIntOrDefault());

        StoryEventScript.Instance.Append(args);
    }
}

/// <summary>
/// キャラクター非表示
/// </summary>
public sealed class StoryCharaHideCommand : CommandBase
{
    public StoryCharaHideCommand( CommandArugments args ) : base()
    {
        StoryScene.Instance.SetCharaHide(args[ 1 ]);

        StoryEventScript.Instance.Append(args);
    }
}

/// <summary>
/// キャラクターフェードイン
/// </summary>
public sealed class StoryCharaFadeInCommand : CommandBase
{
    public StoryCharaFadeInCommand( CommandArugments args ) : base()
    {
        // Arguments are as for display, except that the fade time is inserted at 3 and the offsets
        // move to 4 and 5.
        StoryScene.Instance.SetCharaFadeIn(args[ 1 ], args[ 2 ].ToUIntOrDefault(), args[ 3 ].ToFloatOrDefault(), args[ 4 ].ToIntOrDefault(), args[ 5 ].ToIntOrDefault());

        StoryEventScript.Instance.Append(args);
    }
}

/// <summary>
/// キャラクターフェードアウト
/// </summary>
public sealed class StoryCharaFadeOutCommand : CommandBase
{
    public StoryCharaFadeOutCommand(CommandArugments args) : base()
    {
        StoryScene.Instance.SetCharaFadeOut(args[ 1 ], args[ 2 ].ToUIntOrDefault(), args[ 3 ].ToFloatOrDefault(), args[ 4 ].ToIntOrDefault(), args[ 5 ].ToIntOrDefault());

        StoryEventScript.Instance.Append(args);
    }
}

/// <summary>
/// キャラクター振動
/// </summary>
public sealed class StoryCharaVibCommand : CommandBase
{
    public StoryCharaVibCommand(CommandArugments args) : base()
    {
        // Argument 2 is the vibration time and argument 3 its range, applied to the character in
        // the slot named by argument 1.
        StoryScene.Instance.SetCharaVib(args[ 1 ], args[ 2 ].ToFloatOrDefault(), args[ 3 ].ToFloatOrDefault());

        StoryEventScript.Instance.Append(args);
    }
}

/// <summary>
/// 待ち
/// </summary>
public sealed class StoryWaitCommand : CommandBase
{
    public override bool IsEnd { get; protected set; }

    /// <summary>
    /// Seconds to wait, read from argument 1.
    /// </summary>
    private readonly float mDuration;

    /// <summary>
    /// Seconds accumulated since the first update, starting at 0.
    /// </summary>
    private float mTimer;

    public StoryWaitCommand( CommandArugments args ) : base()
    {
        StoryEventScript.Instance.Append(args);

        mDuration = args.ToFloat(1);
    }

    protected override void DoUpdate()
    {
        mTimer += Time.deltaTime;

        // With a duration of 1.0 and a steady deltaTime of 0.25, the timer reads 0.25, 0.5, 0.75
        // and 1.0, so the command ends on the fourth update. A duration of 0 or less ends on the
        // first update.
        IsEnd = mDuration <= mTimer;
    }
}

/// <summary>
/// 入力があるまで待機
/// </summary>
public sealed class StoryInputWaitCommand : CommandBase
{
    public override bool IsEnd { get; protected set; }

    public StoryInputWaitCommand( CommandArugments args ) : base()
    {
        StoryEventScript.Instance.Append(args);
    }

    protected override void DoUpdate()
    {
        // Polled on every update; the command finishes on the first frame that CTouch reports a
        // touch release.
        IsEnd = CTouch.isTouchRelease();
    }
}

/// <summary>
/// 位置ジャンプ
/// </summary>
public sealed class StoryJumpIndexCommand : CommandBase
{
    public StoryJumpIndexCommand( CommandArugments args ) : base()
    {
        StoryEventScript.Instance.Append(args);

        // Argument 1 is passed straight to JumpToIndex as the target command index.
        StoryEventScript.Instance.mCommandController.JumpToIndex(args.ToInt(1));
    }
}

/// <summary>
/// タグジャンプ
/// </summary>
public sealed class StoryJumpTagCommand : CommandBase
{
    public StoryJumpTagCommand( CommandArugments args ) : base()
    {
        StoryEventScript.Instance.Append(args);

        // Searches from the current index for the first command whose text starts with argument 1.
        // Because this is a prefix match, a tag "A" also matches a command beginning "AB".
        var skipPoint = StoryEventScript.Instance.mCommandController.FindIndex(
            StoryEventScript.Instance.mCommandController.CurrentIndex,
            c =>
        {
            return c.StartsWith(args[ 1 ]);
        });

        StoryEventScript.Instance.mCommandController.JumpToIndex(skipPoint);
    }
}

public class StoryMapObj
{
    GameObject mMapObj;
    UILabelCustom mMapNameLabel;

    public StoryMapObj(GameObject root)
    {
    }

    public void SetMapName(string str)
    {
    }

    public void SetMapNameColor( Color color )
    {
    }
}

/// <summary>
/// Wraps the message window found under the story UI root: the name and message labels, a TextFeed
/// added to the message label, the next indicator sprite and a VibrationObject added to the Message
/// object.
/// </summary>
public class StoryMessageObj
{
    GameObject          mMessageObj;
    UILabelCustom       mCharaNameLabel;
    UILabelCustom       mMessageLabel;
    TextFeed            mMessageTextFeed;
    /// <summary>
    /// True only while a feed is running. mIsEndMessage turns true when the feed completes, and
    /// SetMessage resets both flags.
    /// </summary>
    bool                mIsStartMessage;
    bool                mIsEndMessage;

    UISprite            mNextSpr;

    VibrationObject mVibObj;

    public StoryMessageObj(GameObject root)
    {
        mMessageObj         = FTBSUtility.FindObject(root, "Message");
        mVibObj             = mMessageObj.AddComponent<VibrationObject>();

        mCharaNameLabel     = FTBSUtility.FindObject(root, "CharaNameLabel").GetComponent<UILabelCustom>();
        mMessageLabel       = FTBSUtility.FindObject(root, "MessageLabel").GetComponent<UILabelCustom>();
        mMessageTextFeed    = mMessageLabel.AddComponent<TextFeed>();

        mNextSpr            = FTBSUtility.FindObject(root, "Next").GetComponent<UISprite>();

        mIsStartMessage     = false;
        mIsEndMessage       = false;
        mCharaNameLabel.text    = string.Empty;
        mMessageLabel.text      = string.Empty;

        // The next indicator stays hidden until the first message finishes feeding.
        mNextSpr.SetActive(false);
    }

    public bool IsStartMessage
    {
        get
        {
            return mIsStartMessage;
        }
    }

    public bool IsEndMessage
    {
        get
        {
            return mIsEndMessage;
        }
    }

    public void SetCharaName( string str )
    {
        mCharaNameLabel.text = str;
    }

    public void SetMessage( string str )
    {
        mNextSpr.SetActive(false);

        mIsStartMessage = true;
        mIsEndMessage = false;

        // Tags are converted before feeding, so the feed steps through the converted string.
        str = FTBSUtility.ParseHTMLTag(str);

        mMessageLabel.text = string.Empty;

        // 0.04f is the step value passed to TextFeed. The first callback copies the feed's current
        // partial text into the label on each step; the second marks the message finished and
        // shows the next indicator.
        mMessageTextFeed.StartText(
            str,
            0.04f,
            () =>
            {
                mMessageLabel.text = mMessageTextFeed.Now();
            },
            () =>
            {
                mIsEndMessage = true;
                mIsStartMessage = false;
                mNextSpr.SetActive(true);
            }
        );
    }

    /// <summary>
    /// Skips the current feed and the window's vibration together. StoryScene calls this only while
    /// a message is feeding and a touch release was reported.
    /// </summary>
    public void SkipMessage()
    {
        mMessageTextFeed.Skip();
        mVibObj.Skip();
    }

    public void SetVib( float time, float range )
    {
        mVibObj.StartVibObj(
            time,
            range,
            VibrationObject.MOVE_TYPE.HORIZONTAL
        );
    }

    public void SetMessageColor( Color color)
    {
        mMessageLabel.color = color;
    }

    public void SetNameColor( Color color )
    {
        mCharaNameLabel.color = color;
    }
}
