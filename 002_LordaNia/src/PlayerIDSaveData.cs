/*
 * Stores a player id string and a numeric unique id in their own save file. Clear, also run by the
 * constructor, empties both. Save stamps the version, and Load treats a mismatched version as no
 * data by returning null.
 */
using UnityEngine;
using SydeRel;

[System.Serializable]
public class PlayerIDSaveData
{
	public const uint	SAVE_VARSION	= 0;

	public string         mPlayerID = string.Empty;		//PlayerID
	public ulong          mPlayeruniqueID;				//Playeruniqueid
	
	public uint			mSaveVarsion;	//セーブデータバージョン
	
	public PlayerIDSaveData()
	{
		Clear();
	}
	
	public void Clear()
	{
		mPlayerID		= string.Empty;
		// Zero and an empty string are the values a fresh or cleared record holds.
		mPlayeruniqueID = 0;
	}
	
	public void Save()
	{
		mSaveVarsion	= SAVE_VARSION;
		CSaveData.save( this, CUtility.getApplicationPath() + GameSaveData.SAVEDATA_FOLDER, GameSaveData.PLAYERIDSAVEDATA_NAME, true );
	}
	
	public static PlayerIDSaveData Load()
	{
		PlayerIDSaveData	ret	= (PlayerIDSaveData)CSaveData.load( typeof(PlayerIDSaveData), CUtility.getApplicationPath() + GameSaveData.SAVEDATA_FOLDER, GameSaveData.PLAYERIDSAVEDATA_NAME, true );
		if ((ret != null) && (ret.mSaveVarsion != SAVE_VARSION))
		{
			return null;
		}
		return ret;
	}
	
	public static void Delete()
	{
		//データの掃除
		CSaveData.delete( CUtility.getApplicationPath() + GameSaveData.SAVEDATA_FOLDER, GameSaveData.PLAYERIDSAVEDATA_NAME );
	}
}
