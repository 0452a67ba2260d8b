/*
 * Holds the story selection shared across scenes, namely the story Id and the before-story,
 * after-story and sub-menu-log flags, all reset by the constructor. It also loads the script text
 * for the current Id.
 */
using System;
using SydeRel;

public class StorySceneManager : SingletonTemplate < StorySceneManager >
{
    /// <summary>
    /// {0} is replaced by Id, so the Id "0" set by Init names result_StoryEventScript_0.txt.
    /// </summary>
    const string FILE_NAME                      = "AssetBundleData/Common/OnMemory/script/result_StoryEventScript_{0}.txt";
    
    string		mId;
	//story_log用
    bool		mBeforStoryFlg;
    bool        mAfterStoryFlg;
    bool        mSubMenuStoryLogFlg;

    public StorySceneManager()
    {
        Init();
    }

    public string Id
    {
        set
        {
            mId         = value;
        }
        get
        {
            return mId;
        }
    }

    public bool BeforStoryFlg
    {
        set
        {
            mBeforStoryFlg      = value;
        }
        get
        {
            return mBeforStoryFlg;
        }
    }

    public bool AfterStoryFlg
    {
        set
        {
            mAfterStoryFlg      = value;
        }
        get
        {
            return mAfterStoryFlg;
        }
    }

    public bool SubMenuStoryLogFlg
    {
        set
        {
            mSubMenuStoryLogFlg = value;
        }
        get
        {
            return mSubMenuStoryLogFlg;
        }
    }

    void Init()
    {
        BeforStoryFlg       = false;
        AfterStoryFlg       = false;
        SubMenuStoryLogFlg  = false;

        Id                  = "0";

    }
    
    public string LoadScriptData()
    {
        // ファイル名
        string fileName = String.Format( FILE_NAME, Id );

        // アセット取得
        UnityEngine.Object resource = FTBSUtility.getResource( fileName, typeof(UnityEngine.TextAsset) );

        // A missing asset gives null, which StoryScene stores as its script data; otherwise the
        // TextAsset's ToString result is returned.
        if ( resource == null ) return null;

        return resource.ToString();
    }

}
