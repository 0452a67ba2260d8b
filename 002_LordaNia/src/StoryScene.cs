/*
 * Runs the story scene. On Awake it stops sound, registers itself as the singleton and loads the
 * story UI prefab from an asset bundle. In the load callback it builds the background, character,
 * map and message wrappers, chooses which script StorySceneManager loads, and calls
 * StoryEventScript.Init. Script commands then call the public Set, Play and Stop methods through
 * Instance, and these forward to the wrappers or to CSoundManager. The UI object stays hidden
 * until a fade-out completes. End picks the next scene from the same tutorial, sub-menu and
 * before-story flags that chose the script.
 */
using UnityEngine;
using SydeRel;

public class StoryScene : MonoBehaviour {

    /// <summary>
    /// Only the member count is used, to size mCharaObj. The order matches CreateCharaPos: Left 0,
    /// Center 1, Right 2.
    /// </summary>
    enum CHARA_POS
    {
        LEFT,
        CENTER,
        RIGHT
    };

    /// <summary>
    /// Non-null only when a StoryCheckScene is on this object. Its presence selects the script by
    /// its storyID and makes End stop the music without leaving the scene.
    /// </summary>
    StoryCheckScene mCheckScene;

    static StoryScene       mInstance;
    StoryBgObj              mBgObj;
    StoryCharaObj[]         mCharaObj;
    StoryMapObj             mMapObj;
    StoryMessageObj         mMessageObj;
    GameObject              mUIRoot;
    GameObject              mUIObject;
    UIButtonOnClick         mSkipBtn;
    /// <summary>
    /// Cleared when a fade starts and set in the fade's completion callback; the fade commands poll
    /// it through IsFadeEnd.
    /// </summary>
    bool                    mIsFadeEnd;

    /// <summary>
    /// Text of the chosen script, or null when StorySceneManager found no asset.
    /// </summary>
    string                  mScriptData;
    
    public static StoryScene Instance
    {
        get
        {
            return mInstance;
        }
    }

    public bool IsFadeEnd
    {
        get
        {
            return mIsFadeEnd;
        }
    }

    void Awake()
    {
        StopSound();

        // Instance is set right away, but the wrapper fields stay null until the load callback
        // below runs. StoryEventScript.Init is called only from that callback.
        mInstance   = this;
        mUIRoot     = FTBSUtility.FindObject(gameObject, "UIRoot");

        AssetLoadManager.Instance.GetResourceFromAssetbundle
        (
           "AssetBundleData/Scene/Home/Prefab/UI/StoryUI/StoryUI.prefab",
            typeof( GameObject ),
            ( obj ) =>
            {
                mCheckScene = GetComponent<StoryCheckScene>();

                GameObject obj2 = ( GameObject )Instantiate( obj );
                obj2.transform.parent           = mUIRoot.transform;
                obj2.transform.localPosition    = obj2.transform.position;
                obj2.transform.localScale       = Vector3.one;
                mUIObject                       = obj2;
                mSkipBtn                        = FTBSUtility.FindObject(mUIObject, "Skip").GetComponent<UIButtonOnClick>();
                mSkipBtn.onClickEvent           = ClickSkip;

                // One slot per CHARA_POS value, which makes three slots.
                mCharaObj                       = new StoryCharaObj[ (int)EnumUtils.GetLength<CHARA_POS>() ];

                for ( int i = 0; i < mCharaObj.Length; i++ )
                {
                    GameObject charaObj         = FTBSUtility.FindObject(mUIObject, StoryUIObjName.Get_CharaX( i ) );

                    // A slot stays null when its named object is not found in the prefab.
                    if ( charaObj == null ) continue;

                    mCharaObj[ i ]              = new StoryCharaObj();
                    mCharaObj[ i ].SetObj       ( charaObj );
                }

                mBgObj                          = new StoryBgObj        ( mUIObject );
                mMapObj                         = new StoryMapObj       ( mUIObject );
                mMessageObj                     = new StoryMessageObj   ( mUIObject );
                var storyEventScript            = GetComponent<StoryEventScript>();
                // Hidden here; SetFadeOut's completion callback is what shows it.
                mUIObject.SetActive(false);

                // The script source is chosen in this order: the tutorial story step (a fixed id,
                // with the skip button hidden), the sub-menu story log (keeping whatever Id
                // StorySceneManager already holds), StoryCheckScene's storyID, and finally the
                // current quest's before-story or after-story id.
                if (SingletonTemplate<TutorialManager>.Instance.IsTutorial == true && SingletonTemplate<TutorialManager>.Instance.GetState() == TutorialManager.TUTORIAL_STATE.TUTORIAL_STORY)
                {
                    SingletonTemplate<StorySceneManager>.Instance.Id = "2010101011";

                    mScriptData = SingletonTemplate<StorySceneManager>.Instance.LoadScriptData();

                    mSkipBtn.SetActive( false );

                    storyEventScript.Init();
                }
                else if(SingletonTemplate<StorySceneManager>.Instance.SubMenuStoryLogFlg == true)
                {
                    mScriptData = SingletonTemplate<StorySceneManager>.Instance.LoadScriptData();
                    
                    storyEventScript.Init();
                }
                else if (mCheckScene != null)
                {
                    SingletonTemplate<StorySceneManager>.Instance.Id = mCheckScene.storyID.ToString();

                    mScriptData = SingletonTemplate<StorySceneManager>.Instance.LoadScriptData();

                    storyEventScript.Init();
                }
                else
                {
                    uint questID = SingletonTemplate<QuestManager>.Instance.RcvQuestID;

                    //バトルが無い時にデバックで直接STORYに行くときは このquestIDでチェック
                    if( questID == 0 )
                    {
                        // A zero quest id is replaced by a fixed one only when the app is offline;
                        // when online, 0 is looked up as it is.
                        if( AppManager.IsNetOffline == true )
                        {
                            questID		= 10010001;
                        }
                    }
                    
                    SingletonTemplate< QuestManager >.Instance.Load();
					QuestManager.MasterInfo questInfo = SingletonTemplate<QuestManager>.Instance.GetMasterInfo(questID);
					string befor_storyID = questInfo.befor_storyId;
					string after_storyID = questInfo.after_storyId;

                    // BeforStoryFlg selects the quest's before-story id, otherwise its after-story
                    // id. End reads the same flag to choose between the battle scene and the quest
                    // scene.
                    if ( SingletonTemplate< StorySceneManager >.Instance.BeforStoryFlg == true )
                    {
                        SingletonTemplate<StorySceneManager>.Instance.Id = befor_storyID;

                        mScriptData = SingletonTemplate<StorySceneManager>.Instance.LoadScriptData();
                    }
                    else
                    {
                        SingletonTemplate<StorySceneManager>.Instance.Id = after_storyID;
                        
                        mScriptData = SingletonTemplate<StorySceneManager>.Instance.LoadScriptData();
                        
                    }
                    

                    // In every branch, Init runs only after mScriptData has been assigned.
                    storyEventScript.Init();
                }
            }
        );
    }

    void OnDestroy()
    {
        // Clears the singleton so that later Instance reads return null rather than a destroyed
        // scene.
        mInstance = null;
    }

    public string GetScriptData()
    {
        return mScriptData;
    }

    public void SetCharaName( string str )
    {
        mMessageObj.SetCharaName( str );
    }

    public void SetMapName(string str)
    {
        mMapObj.SetMapName(str);
    }

    public void SetMessage( string name, string message )
    {
        SetCharaName    ( name );
        mMessageObj.SetMessage  ( message );
    }

    public bool GetIsEndMessage()
    {
        return mMessageObj.IsEndMessage;
    }

    public void SkipMessage()
    {
        // Skips only while a message is feeding and CTouch reports a release this frame. Otherwise
        // the call does nothing, so it can be made on every update.
        if ( mMessageObj.IsStartMessage && CTouch.isTouchRelease() )
        {
            mMessageObj.SkipMessage();
        }
    }

    public void SetVibMessage( float time, float range )
    {
        mMessageObj.SetVib(
            time,
            range
        );
    }

    public void SetMessageColor( string color )
    {
        Color easeColor = CreateColor(color);
        mMessageObj.SetMessageColor(easeColor);
    }

    public void SetCharaNameColor( string color )
    {
        Color easeColor = CreateColor(color);
                
        mMessageObj.SetNameColor(easeColor);
    }

    public void SetMapNameColor(string color)
    {
        Color easeColor = CreateColor(color);

        mMapObj.SetMapNameColor(easeColor);
    }

    /// <summary>
    /// Maps the listed case-sensitive names to Unity's built-in colors. Any other string, including
    /// "red" in lower case, is parsed as a number, and white is used when parsing fails.
    /// </summary>
    public Color CreateColor( string color )
    {
        Color easeColor = new Color();
        switch ( color )
        {
            case "Red":
                easeColor = Color.red;
                break;

            case "Black":
                easeColor = Color.black;
                break;

            case "White":
                easeColor = Color.white;
                break;

            case "Blue":
                easeColor = Color.blue;
                break;

            case "Cyan":
                easeColor = Color.cyan;
                break;

            case "Gray":
                easeColor = Color.gray;
                break;

            case "Green":
                easeColor = Color.green;
                break;

            case "Grey":
                easeColor = Color.grey;
                break;

            case "Yellow":
                easeColor = Color.yellow;
                break;

            default:
            {
                var convertToColor  = color.ToUIntOrNull();

                if ( convertToColor == null )
                {
                    easeColor = Color.white;
                }
                else
                {
                    // The number is read as 0xRRGGBB, and bits above 24 are masked away. For
                    // example, 16711680 (0xFF0000) gives r 255, g 0 and b 0, which CUtility
                    // converts for Unity's 0–1 channels. The three-argument Color constructor sets
                    // alpha to 1.
                    int r  = ( int )( convertToColor >> 16 ) & 0xFF;
                    int g  = ( int )( convertToColor >> 8 ) & 0xFF;
                    int b  = ( int )( convertToColor ) & 0xFF;

                    easeColor = new Color(
                        CUtility.getAdjustConversion_255To1( r ),
                        CUtility.getAdjustConversion_255To1( g ),
                        CUtility.getAdjustConversion_255To1( b )
                    );
                }
                break;
            }
        }

        return easeColor;
    }

    public void SetFadeIn( string color, float time )
    {
        Color easeColor = CreateColor( color );

        // The flag and the buttons are reset before the fade starts, so a polling command waits
        // and no button can be pressed during the fade.
        mIsFadeEnd              = false;
        UIButtonOnClick.SetAllActive( false );
        
        FadeManager.Instance.StartFadeIn(
            AppManager.SystemUIRoot,
            easeColor,
            time,
            UIDepthManager.PANEL_DEPTH.LETTER_BOX,
            -1,
            () =>
            {
                // FadeManager is reset when the fade-in ends, whereas SetFadeOut resets it before
                // starting instead.
                FadeManager.Instance.Reset();
                mIsFadeEnd              = true;
                UIButtonOnClick.SetAllActive( true );
            }
        );
    }

    public void SetFadeOut( string color, float time )
    {
        Color easeColor = CreateColor( color );

        FadeManager.Instance.Reset();
        mIsFadeEnd              = false;
        UIButtonOnClick.SetAllActive(false);

        FadeManager.Instance.StartFadeOut(
            AppManager.SystemUIRoot,
            easeColor,
            time,
            UIDepthManager.PANEL_DEPTH.LETTER_BOX,
            -1,
            () =>
            {
                // This is where the story UI first becomes visible.
                mUIObject.SetActive( true );
                mIsFadeEnd              = true;
                UIButtonOnClick.SetAllActive(true);
            }
        );
    }

    public void PlayBgm( string bgmFileName )
    {
        CSoundManager.PlayBgm( bgmFileName );
    }

    public void PlaySe( string seFileName )
    {
        CSoundManager.PlaySe( seFileName );
    }

    public void StopBgm()
    {
        CSoundManager.StopBgm();
    }

    public void StopSe()
    {
        CSoundManager.StopSe();
    }

    public void StopSound()
    {
        CSoundManager.Stop();
    }

    public void SetBg( uint id )
    {
        mBgObj.SetBg( id );
    }

    public void SetCharaDisp( string pos, uint id, int offset_x = 0, int offset_y = 0 )
    {
        // pos goes through CreateCharaPos, so an unknown name addresses the Left slot. That slot
        // must have been found in Awake.
        mCharaObj[ CreateCharaPos( pos ) ].SetDisp( id, offset_x, offset_y );
    }

    public void SetCharaHide( string pos )
    {
        mCharaObj[ CreateCharaPos( pos ) ].SetHide();
    }

    public void SetCharaFadeIn( string pos, uint id, float time, int offset_x = 0, int offset_y = 0 )
    {
        mCharaObj[ CreateCharaPos( pos ) ].CharaFadeIn( id, time, offset_x, offset_y );
    }

    public void SetCharaFadeOut( string pos, uint id, float time, int offset_x = 0, int offset_y = 0 )
    {
        mCharaObj[ CreateCharaPos( pos ) ].CharaFadeOut( id, time, offset_x, offset_y );
    }

    public void SetCharaVib( string pos, float time, float range )
    {
        mCharaObj[ CreateCharaPos( pos ) ].CharaVib( time, range );
    }

    /// <summary>
    /// Converts a position name to an index into mCharaObj: "Center" gives 1 and "Right" gives 2.
    /// "Left" or any other string, including null or a different casing, gives 0.
    /// </summary>
    public int CreateCharaPos( string pos )
    {
        int index = 0;

        switch ( pos )
        {
            case "Left":
            default:
                break;

            case "Center":
                index = 1;
                break;

            case "Right":
                index = 2;
                break;
        }

        return index;
    }

    public void ClickSkip( GameObject obj )
    {
        // Moves the command controller to an index equal to its Count, the end of the command
        // list, instead of stepping through the remaining commands.
        var commandController = StoryEventScript.Instance.mCommandController;
        StoryEventScript.Instance.mCommandController.JumpToIndex( commandController.Count );
    }

    public void End()
    {
        // In the check scene, ending the story only stops the music and stays in the scene.
        if ( mCheckScene != null )
        {
            StopBgm();
            return;
        }

        if (SingletonTemplate<TutorialManager>.Instance.IsTutorial == true && SingletonTemplate<TutorialManager>.Instance.GetState() == TutorialManager.TUTORIAL_STATE.TUTORIAL_STORY)
        {
            // The tutorial moves to its character-select step before that scene loads. The music
            // is not stopped in this branch.
            SingletonTemplate<TutorialManager>.Instance.SetState(TutorialManager.TUTORIAL_STATE.TUTORIAL_CHARA_SELECT);

            AppManager.LoadLevel(
                "Tutorial_CharaSelectScene",
                null,
                true
            );
            
        }
        else
        {
            StopBgm();
        
            if(SingletonTemplate<StorySceneManager>.Instance.SubMenuStoryLogFlg == true)
            {
				// The flag is cleared before leaving so the next story visit is not loaded as a
				// log entry again. The sub-menu then opens on its story log page.
				SingletonTemplate<StorySceneManager>.Instance.SubMenuStoryLogFlg = false;
                SubMenuScene.mFarstState    = SubMenuScene.STATE.MENU_STORYLOG;

                AppManager.LoadLevel(
                    "SubMenuScene",
                    null,
                    true
                );
            }
            else if ( SingletonTemplate< StorySceneManager >.Instance.BeforStoryFlg == true )
            {

                // A before-quest story continues into battle through the loading scene; an
                // after-quest story returns to the quest scene.
                LoadingScene.mNextSceneName = "BattleScene";

                AppManager.LoadLevel(
                    "LoadingScene",
                    null,
                    true
                );
            }
            else
            {
                LoadingScene.mNextSceneName = "QuestScene";

                AppManager.LoadLevel(
                    "LoadingScene",
                    null,
                    true
                );
            }
        }
    }

    public void ChecScriptText( string str )
    {
        if ( mCheckScene != null )
        {
            // Text is forwarded only in the check scene; elsewhere the call is ignored.
            mCheckScene.AddText( str );
        }
    }
}
