/*
 * Persists the BGM, SE and voice volumes and a recording flag in a serializable record with its
 * own save file. Defaults are full volume with recording off. Save stamps SAVE_VARSION, and Load
 * returns null for a file with another version.
 */
using UnityEngine;
using SydeRel;

[System.Serializable]
public class OptionData
{
	public const uint		SAVE_VARSION		= 0;

	/// <summary>
	/// Range only constrains the Inspector slider; code can still store values outside 0 to 1.
	/// </summary>
	[Range( 0.0f, 1.0f )]	public float			mBgmValue;		//BGM音量
	[Range( 0.0f, 1.0f )]	public float			mSeValue;		//SE音量
	[Range( 0.0f, 1.0f )]	public float			mVoiceValue;	//ボイス音量

	public bool				mLobiRec;		//LOBIの記録を行うか

	
	public uint				mSaveVarsion;	//セーブデータバージョン
	
	public OptionData()
	{
		Clear();
	}
	
	public void Clear()
	{
		mBgmValue			= 1.0f;
		mSeValue			= 1.0f;
		mVoiceValue			= 1.0f;
		// Clear does not touch mSaveVarsion, which only Save sets.
		mLobiRec			= false;
	}
	
	public void Save()
	{
		mSaveVarsion	= SAVE_VARSION;
		CSaveData.save( this, CUtility.getApplicationPath() + GameSaveData.SAVEDATA_FOLDER, GameSaveData.OPTIONSAVEDATA_NAME, true );
	}
	
	public static OptionData Load()
	{
		OptionData	ret	= (OptionData)CSaveData.load( typeof(OptionData), CUtility.getApplicationPath() + GameSaveData.SAVEDATA_FOLDER, GameSaveData.OPTIONSAVEDATA_NAME, true );
		if ((ret != null) && (ret.mSaveVarsion != SAVE_VARSION))
		{
			return null;
		}
		return ret;
	}
	
	public static void Delete()
	{
		//データの掃除
		CSaveData.delete( CUtility.getApplicationPath() + GameSaveData.SAVEDATA_FOLDER, GameSaveData.OPTIONSAVEDATA_NAME );
	}
}
