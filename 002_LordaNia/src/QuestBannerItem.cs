/*
 * Sets up one quest event banner: it stores the banner data, shows the cached texture from
 * image_url, and forwards click, press and release to the QuestBannerRoot object found by name.
 */
using UnityEngine;
using SydeRel;
using LordaNia;

public class QuestBannerItem : MonoBehaviour
{
    private CGameClientProtocol.EventBannerInfo mBannerParam;

	void Start () 
	{
	}
	
	void Update () 
	{	
	}

    public void Init(CGameClientProtocol.EventBannerInfo bannerParam)
    {
        mBannerParam = bannerParam;

        // ボタンが押された時のイベント追加
        var button = this.GetComponent<UIButtonOnClick>();
        button.onClickEvent += ClickEvent;
        button.onPressEvent += PressEvent;
        button.onReleaseEvent += ReleaseEvent;

        // キャッシュからテクスチャを引っ張る
        var bannerTex = this.GetComponent<UITexture>();
        // When the cache has no texture, link_value is set to "ERROR" and the texture is not set.
        var tex = QuestEventBannerManager.Instance.GetLoadedTexture(bannerParam.image_url);
        if (tex != null)
        {
            bannerTex.mainTexture = tex;
        }
        else 
        {
            // テクスチャは必ずある前提なのでこうなったらエラー
            mBannerParam.link_value = "ERROR";
        }
    }

    /// <summary>
    /// The handlers are static, so each one finds the root by name when it fires. The click handler
    /// reads the banner data from the clicked object's own component.
    /// </summary>
    static void ClickEvent(GameObject clickObj)
    {
        var root = GameObject.Find("QuestBannerRoot").GetComponent<QuestBannerRoot>();
        root.ClickBannaer(clickObj.SafeGetComponent<QuestBannerItem>().mBannerParam,clickObj);
    }

    static void PressEvent(GameObject clickObj)
    {
        var root = GameObject.Find("QuestBannerRoot").GetComponent<QuestBannerRoot>();
        root.PressBannaer();
    }

    static void ReleaseEvent(GameObject clickObj)
    {
        var root = GameObject.Find("QuestBannerRoot").GetComponent<QuestBannerRoot>();
        root.ReleaseBannaer();
    }
}
