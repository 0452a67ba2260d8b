/*
 * Shows the options screen: three volume sliders applied live to the sound manager, a Lobi
 * recording toggle confirmed through a dialog, and a back button. Awake finds the parts, loads the
 * saved values into the sliders and the flag, then hooks the slider change handlers and hides the
 * object. Settings are written back in CloseMenu and again whenever the object is disabled.
 * OpenMenu and CloseMenu slide the title and menu panels in and out with all buttons disabled
 * until the title slide ends.
 */
using UnityEngine;
using System;
using SydeRel;

public class SubMenuOption : MonoBehaviour
{
    SlideFadeObject mTopSlideObj = null; 
    SlideFadeObject mMenuSlideObj = null;

    UIButtonOnClick mBackBtn;
    
    UISlider mBgmSlider;
    UISlider mSeSlider;
    UISlider mVoiceSlider;

    UIButtonOnClick mLobiRecSetting;
    GameObject mLobiRecObj;

    /// <summary>
    /// The recording choice that is shown and saved. It is set true only through the confirmation
    /// dialog and forced false wherever recording is unsupported.
    /// </summary>
    bool mIsLobiRecOpt = false;
    /// <summary>
    /// When set, _Open hides the recording row; Awake resets it to false.
    /// </summary>
    protected bool mIsBattleOpend = false;
    protected SystemWindow mLobiWin;
    
    /// <summary>
    /// Handlers are added on each enable and removed on each disable, so none is doubled; the
    /// button and sliders are found in Awake.
    /// </summary>
    void OnEnable()
    {
        mBackBtn.onClickEvent 	+= ClickBackBtn;
        mSeSlider.onDragFinished += SeChangeFinish;
        mVoiceSlider.onDragFinished += VoiceChangeFinish;
    }
    
    void OnDisable()
    {       
        mBackBtn.onClickEvent 	-= ClickBackBtn;
        mSeSlider.onDragFinished -= SeChangeFinish;
        mVoiceSlider.onDragFinished -= VoiceChangeFinish;

        // Disabling also saves, so the settings persist even when the screen is hidden without
        // going through CloseMenu.
        SavedOptionData();
    }   
    
    void Awake()
    {
        mBackBtn = FTBSUtility.FindObject(gameObject, "BackBtn").GetComponent<UIButtonOnClick>();
        
        GameObject objBgm = FTBSUtility.FindObject(gameObject, "Bgm");
        mBgmSlider = FTBSUtility.FindObject(objBgm, "BarFrame").GetComponent<UISlider>();
        
        GameObject objSe = FTBSUtility.FindObject(gameObject, "Se");
        mSeSlider = FTBSUtility.FindObject(objSe, "BarFrame").GetComponent<UISlider>();

        GameObject objVoice = FTBSUtility.FindObject(gameObject, "Voice");
        mVoiceSlider = FTBSUtility.FindObject(objVoice, "BarFrame").GetComponent<UISlider>();

        mLobiRecObj = FTBSUtility.FindObject(gameObject, "Rec");
        mLobiRecSetting = FTBSUtility.FindObject(mLobiRecObj, "BtnRecSetting").GetComponent<UIButtonOnClick>();
        mLobiRecSetting.onClickEvent = (GameObject obj) => {
            // A missing LobiManager or an unsupported device shows a note; otherwise the dialog
            // offers the opposite of the current choice.
            if( !LobiManager.Instance || !LobiManager.IsRecSupported())
            {
                LobiRecNoMobile();
            }
            else if (mIsLobiRecOpt)
            {
                LobiRecOffEvent();
            }
            else
            {
                LobiRecOnEvent();
            }
        };

        Init();
        mIsBattleOpend = false;
        // Loading runs before the onChange handlers below are set, so those handlers do not run
        // for the loaded values.
        LoadOptionData();

        mLobiWin = new SystemWindow();

        // EventDelegate.Set replaces any delegates already on the list, so each slider keeps just
        // this one change handler.
        EventDelegate.Set(mBgmSlider.onChange, ()=>{
            CSoundManager.Instance.BgmVolume = mBgmSlider.value;
        });
        EventDelegate.Set(mSeSlider.onChange, ()=>{
            CSoundManager.Instance.SeVolume = mSeSlider.value;
            // The SE slider drives both the SE and the jingle volume.
            CSoundManager.Instance.JingleVolume = mSeSlider.value;
        });
        EventDelegate.Set(mVoiceSlider.onChange, ()=>{
            CSoundManager.Instance.VoiceVolume = mVoiceSlider.value;
        });

        gameObject.SetActive(false);
    }

    public void SeChangeFinish()
    {
        // Stopping first keeps preview sounds from stacking when the slider is released several
        // times in a row.
        CSoundManager.StopSe();
        CSoundManager.PlaySe("se02");
    }

    public void VoiceChangeFinish()
    {
        CSoundManager.StopVoice();
        CSoundManager.PlayVoice("voice_k_00042");
    }
    
    void Init()
    {
        mTopSlideObj = FTBSUtility.FindObject(gameObject, "PageTitle").AddComponent<SlideFadeObject>();         
        mMenuSlideObj = FTBSUtility.FindObject(gameObject, "MenuItem").AddComponent<SlideFadeObject>();   
        
        FTBSUtility.SetUIPageTitle(gameObject, StringManager.Instance.GetString("SUBMENU_OPTION"));    
    }

    void LoadOptionData()
    {
        OptionData option = GameSaveData.GetOptionData();
        
        mBgmSlider.value = option.mBgmValue;
        mSeSlider.value = option.mSeValue;
        mVoiceSlider.value = option.mVoiceValue;
        mIsLobiRecOpt = option.mLobiRec;


        // Recording is forced off where unsupported, whatever value was saved.
        if( !LobiManager.Instance || !LobiManager.IsRecSupported() )
        {
            mIsLobiRecOpt = false;
        }


    }

    void SavedOptionData()
    {
        // Slider values and the recording flag are copied onto the option object from
        // GetOptionData and then written with Save.
        OptionData option = GameSaveData.GetOptionData();
        
        option.mBgmValue = mBgmSlider.value;
        option.mSeValue = mSeSlider.value;
        option.mVoiceValue = mVoiceSlider.value;


        if( !LobiManager.Instance || !LobiManager.IsRecSupported() )
        {
            mIsLobiRecOpt = false;
        }
        option.mLobiRec = mIsLobiRecOpt;
        


        option.Save();
    }


    public void OpenMenu( Action endAct=null )
    {
        _Open(endAct);
    }
    
    void _Open( Action endAct=null )
    {
        gameObject.SetActive(true);
        if (mIsBattleOpend)
        {
            mLobiRecObj.SetActive(false);
        }
        
        UIButtonOnClick.SetAllActive( false );
        mTopSlideObj.StartSlideIn( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, ()=>{
            UIButtonOnClick.SetAllActive( true );
            endAct.Call();
        });
        
        mMenuSlideObj.StartSlideIn( SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, ()=>{
        });
    }
    
    void CloseMenu( Action endAct=null )
    {    
        // Saving happens before the slide-out; the deactivation at its end saves once more through
        // OnDisable.
        SavedOptionData();

        _Close(endAct);
    }
    
    void _Close( Action endAct=null )
    {        
        UIButtonOnClick.SetAllActive( false );
        mTopSlideObj.StartSlideOut( SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, ()=>{
            gameObject.SetActive(false);
            UIButtonOnClick.SetAllActive( true );
            endAct.Call();
        });
        
        mMenuSlideObj.StartSlideOut( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, ()=>{
        });
    }
    
    public void ClickBackBtn( GameObject obj )
    {      
        CloseMenu (() => { _Click();});
    }

    protected virtual void _Click() 
    {
        SubMenuScene.Instance.SetState( SubMenuScene.STATE.MENU_TOP );
    }

    private void LobiRecOnEvent()
    {
        string msg = "OPSION_REC_ON";
	    
	    
	    
        // mIsLobiRecOpt changes only in the first callback; the second one closes the window and
        // leaves the choice as it was.
        mLobiWin.Open(string.Empty, StringManager.Instance.GetString(msg), () => {
            mIsLobiRecOpt = true;
            return true;
        }, () => { return true; });       
    }

    private void LobiRecOffEvent()
    {
        string msg = "OPSION_REC_OFF";
	    
	    
	    
        mLobiWin.Open(string.Empty, StringManager.Instance.GetString(msg), () => {
            mIsLobiRecOpt = false;
            return true;
        }, () => { return true; });       
    }

    private void LobiRecNoMobile()
    {
        string msg = "OPSION_REC_NOTE";


      // The note dialog has a single callback, which also clears the flag.
      mLobiWin.Open(string.Empty, StringManager.Instance.GetString(msg), () => { 
            mIsLobiRecOpt = false;
            return true; 
            
        });      
    }
}
