/*
 * Keeps a UUID string in its own save file, defaulting to empty. Save stamps SAVE_VARSION, and
 * Load returns null for a file with another stamp.
 */
using UnityEngine;
using SydeRel;

[System.Serializable]
public class UUIDSaveData
{
	public const uint	SAVE_VARSION	= 0;

	public string         mUUID;		//UUID
	
	public uint			mSaveVarsion;	//セーブデータバージョン
	
	public UUIDSaveData()
	{
		Clear();
	}
	
	public void Clear()
	{
		// Clear resets only the UUID. The change reaches disk only after Save.
		mUUID		= string.Empty;
	}
	
	public void Save()
	{
		mSaveVarsion	= SAVE_VARSION;
		CSaveData.save( this, CUtility.getApplicationPath() + GameSaveData.SAVEDATA_FOLDER, GameSaveData.UUIDSAVEDATA_NAME, true );
	}
	
	public static UUIDSaveData Load()
	{
		UUIDSaveData	ret	= (UUIDSaveData)CSaveData.load( typeof(UUIDSaveData), CUtility.getApplicationPath() + GameSaveData.SAVEDATA_FOLDER, GameSaveData.UUIDSAVEDATA_NAME, true );
		if ((ret != null) && (ret.mSaveVarsion != SAVE_VARSION))
		{
			return null;
		}
		return ret;
	}
	
	public static void Delete()
	{
		//データの掃除
		CSaveData.delete( CUtility.getApplicationPath() + GameSaveData.SAVEDATA_FOLDER, GameSaveData.UUIDSAVEDATA_NAME );
	}
}
