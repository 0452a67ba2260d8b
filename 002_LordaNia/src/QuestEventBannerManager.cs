/*
 * Singleton store for event banner data. SetEventBannerInfo replaces the banner list wholesale and
 * keys it by array position. Downloaded textures are held by URL, and CheckBannerType classifies a
 * banner by searching its link text for fixed markers.
 */
using UnityEngine;
using System.Collections.Generic;

using SydeRel;
using static LordaNia.CGameClientProtocol;

//*************************************************
// イベントバナーマネージャー
//*************************************************
public class QuestEventBannerManager : SingletonTemplate<QuestEventBannerManager>
{
	// Consts
	public enum BANNER_TYPE
	{
		BANNER_TYPE_NONE = 0,		// 無効データ
		BANNER_TYPE_WEBSITE,		// webサイト	(url)
		BANNER_TYPE_QUEST,			// クエスト選択画面	(questid)
		BANNER_TYPE_GACHA,			// ガチャ			(gacha)
		BANNER_TYPE_GUILD,			// ギルド			(gulld_event)
		BANNER_TYPE_SHOP,			// ショップ			(shop)
		BANNER_TYPE_INVITE,			// 招待				(invite)
		BANNER_TYPE_ERROR,			// 処理に失敗			(ERROR)
		BANNER_TYPE_NUM,			// enum全体数
	}

	// メンバー変数定義
	Dictionary<int, EventBannerInfo> mBannerDataList;

	// 読み込み後のテクスチャ格納先変数
	Dictionary<string, Texture> mBannerTexture = null;

	// イベントバナー格納用
	public QuestEventBannerManager()
	{
		mBannerDataList = new Dictionary<int, EventBannerInfo>();
		mBannerTexture = new Dictionary<string, Texture>();
	}

	public BANNER_TYPE CheckBannerType(EventBannerInfo bannerParam)
	{
		// Markers are tested in order and the first one found wins; for example, a link containing
		// both "url:" and "SHOP" is a website banner. Contains is case-sensitive, and a link with
		// no marker stays BANNER_TYPE_NONE.
		BANNER_TYPE type = BANNER_TYPE.BANNER_TYPE_NONE;

		// webサイト
		if(bannerParam.link_value.Contains("url:") == true)
		{
			type = BANNER_TYPE.BANNER_TYPE_WEBSITE;
		}
		// クエスト選択画面	
		else if(bannerParam.link_value.Contains("questid:") == true)
		{
			type = BANNER_TYPE.BANNER_TYPE_QUEST;
		}
		// ガチャ
		else if(bannerParam.link_value.Contains("GACHA") == true)
		{
			type = BANNER_TYPE.BANNER_TYPE_GACHA;
		}
		// ギルド			
		else if(bannerParam.link_value.Contains("GUILDEVENT") == true)
		{
			type = BANNER_TYPE.BANNER_TYPE_GUILD;
		}
		// ショップ			
		else if(bannerParam.link_value.Contains("SHOP") == true)
		{
			type = BANNER_TYPE.BANNER_TYPE_SHOP;
		}
		// 招待				
		else if(bannerParam.link_value.Contains("INVITE") == true)
		{
			type = BANNER_TYPE.BANNER_TYPE_INVITE;
		}
        else if (bannerParam.link_value.Contains("ERROR") == true)
        {
            type = BANNER_TYPE.BANNER_TYPE_ERROR;
        }

		return type;
	}

	public void SetEventBannerInfo(EventBannerInfo[] eBannerData)
	{
		// Clearing first keeps the keys exactly 0..Length-1, which QuestBannerRoot relies on when
		// it indexes with a loop counter.
		mBannerDataList.Clear();

		// 配列データ全部を格納
		for(int i=0; i<eBannerData.Length; i++)
		{
			mBannerDataList.Add(i, eBannerData[i]);
		}
	}

	// ダウンロードしたテクスチャを格納する
	public void SetLoadedTexture(Dictionary<string, Texture> textures)
	{
		// The passed dictionary replaces the current one instead of being merged into it.
		mBannerTexture = textures;
	}
	
	// 読み込まれたテクスチャを返す
	public Texture GetLoadedTexture(string url)
	{
		// URLs whose download failed, or was never made, return null.
		if( mBannerTexture.ContainsKey(url) == false )
		{
			return null;
		}

		return mBannerTexture[url];
	}

	// イベントバナー情報を返す
	public Dictionary<int, EventBannerInfo> GetEventBannerInfo()
	{
		return mBannerDataList;
	}
};
