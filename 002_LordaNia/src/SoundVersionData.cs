/*
 * Stores the sound version number currently registered, in its own save file. It defaults to 0,
 * and Load returns null when the stored save version differs so the caller recreates it.
 */
using UnityEngine;
using SydeRel;

[System.Serializable]
public class SoundVersionData
{
	public const uint	SAVE_VARSION	= 0;

	public uint			mSoundVersion;	//登録中のサウンドバージョン
	
	public uint			mSaveVarsion;	//セーブデータバージョン
	
	public SoundVersionData()
	{
		Clear();
	}
	
	public void Clear()
	{
		mSoundVersion		= 0;
	}
	
	public void Save()
	{
		mSaveVarsion	= SAVE_VARSION;
		CSaveData.save( this, CUtility.getApplicationPath() + GameSaveData.SAVEDATA_FOLDER, GameSaveData.SOUNDVERSIONDATA_NAME, true );
	}
	
	public static SoundVersionData Load()
	{
		SoundVersionData	ret	= (SoundVersionData)CSaveData.load( typeof(SoundVersionData), CUtility.getApplicationPath() + GameSaveData.SAVEDATA_FOLDER, GameSaveData.SOUNDVERSIONDATA_NAME, true );
		// The stored sound version is never compared here; only the save format stamp decides
		// rejection.
		if ((ret != null) && (ret.mSaveVarsion != SAVE_VARSION))
		{
			return null;
		}
		return ret;
	}
	
	public static void Delete()
	{
		CSaveData.delete( CUtility.getApplicationPath() + GameSaveData.SAVEDATA_FOLDER, GameSaveData.SOUNDVERSIONDATA_NAME );
	}
}
