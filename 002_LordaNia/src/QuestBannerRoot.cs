/*
 * Runs the event banner strip on the quest screen. Init reads the banner list from
 * QuestEventBannerManager, sizes the scroll view to it and starts the Load coroutine. Load
 * downloads each banner image in turn, hands the textures to the manager, fills each scroll item,
 * and then tells QuestScene the banners are ready. Update moves the strip one item forward every
 * five seconds of real time and wraps to the first item, while PressBannaer and ReleaseBannaer
 * pause and restart that timer. ClickBannaer asks the manager to classify the banner's link text,
 * then opens a web page, another scene or a quest screen state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using SydeRel;
using static LordaNia.CGameClientProtocol;

public class QuestBannerRoot : MonoBehaviour
{
	// 定数定義
	const uint SCROLL_TIME = 5;

	// メンバー変数定義
	private float mStartTime;

	int bannerNum;
	GameObject bannerScrView;

	QuestScene qScene;

	int currentAccessID;

	/// <summary>
	/// Banner data keyed 0..Count-1 by the manager, so Load and SetUp can index it directly with a
	/// loop counter.
	/// </summary>
	private Dictionary<int, EventBannerInfo> bParams;
	
	/// <summary>
	/// True while the user holds the strip; Update does not scroll while it is set.
	/// </summary>
	bool mIsPress;
	
	/// <summary>
	/// Created once in Start and reused by BannerWebsite for every web banner.
	/// </summary>
	GameObject mWebViewObject;  // WEBVIEW表示用

	// 開始関数
	void Start ()
	{
		mStartTime = TimeManager.realTime;
		GameObject webViewObj = (GameObject)FTBSUtility.getResource("LocalData/Prefab/UI/WebView.prefab", typeof(GameObject));
		mWebViewObject = Instantiate(webViewObj) as GameObject;
		mWebViewObject.transform.parent = QuestScene.Instance.UIRootObject.transform;
		mWebViewObject.transform.localScale = Vector3.one;
	}

	// 更新関数
	void Update ()
	{
		// 5秒間経過したら
		if (mIsPress == false && TimeManager.realTime - mStartTime > SCROLL_TIME)
		{	// スクロールさせる
			// These early returns leave mStartTime unchanged, so once a populated scroll view is
			// present the first step happens on that frame.
			if(bannerScrView == null)
			{
				return;
			}

			ScrollView scrView = bannerScrView.GetComponent<ScrollView>();
			
			if(scrView == null)
			{
				return;
			}

			// スクロールビューの最大数
			int iMax = scrView.ItemNum;
			if(iMax == 0)
			{
				return;
			}
			// スクロールビューのインデックス数
			int iIndex = scrView.CurrentIdx;
			
			// Example with 3 items: index 0 goes to 1, 1 goes to 2, and at index 2 the else branch
			// jumps back to 0.
			if(iIndex < (iMax - 1))
			{
				iIndex++;
				scrView.JumpScrlIndex( iIndex );
			}
			else
			{
				scrView.JumpScrlIndex( 0 );
			}
			
			mStartTime = TimeManager.realTime;
		}
	}
	// 初期化
	public void Init()
	{
		// Must run before Load, which reads bParams and bannerScrView; the scroll view gets one
		// item per banner, so SetUp's ItemNum matches bParams.Count.
		bParams = QuestEventBannerManager.Instance.GetEventBannerInfo();

		bannerNum = bParams.Count;
		
		bannerScrView = FTBSUtility.FindObject(gameObject, "ScrollView");
		bannerScrView.GetComponent<ScrollView>().SetScrollView( bannerNum );
		
		qScene = GameObject.Find("QuestScene").GetComponent<QuestScene>();

		StartCoroutine("Load");
	}
	
	public IEnumerator Load()
	{
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		for (int i=0; i < bParams.Count; ++i)
		{
			// Downloads run one after another, because the coroutine yields until each finishes. A
			// failed download is skipped, so that URL gets no texture and GetLoadedTexture returns
			// null for it.
			WWW www = new WWW(bParams[i].image_url);
			yield return www;
			if(www.error != null)
			{
				continue;
			}

			// Two banners with the same image URL share one entry, and the later download replaces it.
			textures[bParams[i].image_url] = www.texture;
		}
		
		// Stored before SetUp runs, so the textures are in the manager before the items are
		// initialised.
		QuestEventBannerManager.Instance.SetLoadedTexture(textures);

		SetUp();
		
		// Reached only after every download has finished or failed and SetUp has run.
		qScene.End_Init_EventBanner();
	}
	
	// セットアップ
	public void SetUp()
	{
		ScrollView scrView = bannerScrView.GetComponent<ScrollView>();

		GameObject Grid = bannerScrView.transform.FindChild("Grid").gameObject;

		for (int i=0; i<scrView.ItemNum; ++i)
		{
			GameObject obj = scrView.GetItemObject(i);
			
			obj.SafeGetComponent<QuestBannerItem>().Init(bParams[i]);
		}
	}
	// クリックされた時の処理
	public void ClickBannaer(EventBannerInfo bannerParam, GameObject bannerObj)
	{
		QuestEventBannerManager.BANNER_TYPE type = QuestEventBannerManager.Instance.CheckBannerType(bannerParam);
		
		// BANNER_TYPE_NONE has no case, so a link the manager cannot classify does nothing.
		switch(type)
		{
			case QuestEventBannerManager.BANNER_TYPE.BANNER_TYPE_WEBSITE:
                BannerWebsite(bannerParam, bannerObj);
				break;
			case QuestEventBannerManager.BANNER_TYPE.BANNER_TYPE_QUEST:
                BannerQuest(bannerParam, bannerObj);
				break;
			case QuestEventBannerManager.BANNER_TYPE.BANNER_TYPE_GACHA:
                BannerGacha(bannerParam, bannerObj);
				break;
			case QuestEventBannerManager.BANNER_TYPE.BANNER_TYPE_GUILD:
                BannerGuild(bannerParam, bannerObj);
				break;
			case QuestEventBannerManager.BANNER_TYPE.BANNER_TYPE_SHOP:
                BannerShop(bannerParam, bannerObj);
				break;
			case QuestEventBannerManager.BANNER_TYPE.BANNER_TYPE_INVITE:
                BannerInvite(bannerParam, bannerObj);
				break;
            case QuestEventBannerManager.BANNER_TYPE.BANNER_TYPE_ERROR:
                BannerError(bannerParam, bannerObj);
                break;
		}
	}

	//ドラッグされたので一定時間バナーのスクロールを止める
	public void PressBannaer()
	{
		mIsPress = true;
	}
	// ドラッグ終わったので一定時間バナーのスクロールを許可する
	public void ReleaseBannaer()
	{
		// Resetting the timer as well gives a full SCROLL_TIME after the drag ends before the next
		// automatic step.
		mIsPress = false;

		mStartTime = TimeManager.realTime;
	}


        /**** クリック処理 ****/
    // Webページへ飛ぶ
    void BannerWebsite(EventBannerInfo bannerParam, GameObject bannerObj)
    {
        print("BannerWebsite");

        string str = bannerParam.link_value;
        // Replace removes every "url:" in the text; for example "url:abc" becomes "abc".
        str = str.Replace("url:", string.Empty);

        WebView webView = mWebViewObject.GetComponent<WebView>();
        webView.SetCaption(StringManager.Instance.GetString("LOCAL_WEBVIEW_CAPTION_INFOMATION"));
        webView.SetUrl(str);
        webView.Open();
    }
    // クエストへ飛ぶ
    void BannerQuest(EventBannerInfo bannerParam, GameObject bannerObj)
    {
        print("BannerQuest");

        string str = bannerParam.link_value;
        str.Replace("questid:", string.Empty);

        qScene.SetQuestState(QuestScene.QUEST_STATE.EVENT_SELECT);
    }
    // ガチャへ飛ぶ
    void BannerGacha(EventBannerInfo bannerParam, GameObject bannerObj)
    {
        print("BannerGacha");
		AppManager.LoadLevel("GachaScene", null, true);
    }
    // ギルドへ飛ぶ
    void BannerGuild(EventBannerInfo bannerParam, GameObject bannerObj)
    {
		print("BannerGuild");
    }
    // ショップへ飛ぶ
    void BannerShop(EventBannerInfo bannerParam, GameObject bannerObj)
    {
        print("BannerShop");
        AppManager.LoadLevel( "ShopScene", null, true );
    }
    // 招待メニューへ飛ぶ
    void BannerInvite(EventBannerInfo bannerParam, GameObject bannerObj)
    {
        print("BannerInvite");
        SubMenuScene.mFarstState = SubMenuScene.STATE.MENU_INVITE;
        AppManager.LoadLevel("SubMenuScene", null, true);
    }
    // エラーのreturnで同じシーンをリロードする
    void BannerError(EventBannerInfo bannerParam, GameObject bannerObj)
    {
        Application.LoadLevel("QuestScene");
    }
}
