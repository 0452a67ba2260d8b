/*
 * Holds a billing transaction id and receipt in a serializable record that CSaveData writes to its
 * own file in the save folder. Save stamps the current version before writing, and Load rejects a
 * file whose stamp differs, so the caller gets null and builds a fresh record.
 */
using UnityEngine;
using SydeRel;

[System.Serializable]
public class BillingData
{
	public const uint	SAVE_VARSION	= 0;
		
	public uint			mSaveVarsion;	//セーブデータバージョン
	
	public string billing_trans_id = string.Empty;
	
	public string receipt = string.Empty;
	
	public BillingData()
	{
		Clear();
	}
	
	public void Clear()
	{
		billing_trans_id = string.Empty;
		receipt = string.Empty;
	}
	
	public void Save()
	{
		Debug.Log("GameSaveData:Save:billing_trans_id:["+billing_trans_id+"]");
		mSaveVarsion	= SAVE_VARSION;
		CSaveData.save( this, CUtility.getApplicationPath() + GameSaveData.SAVEDATA_FOLDER, GameSaveData.BILLINGSAVEDATA_NAME, true );
	}
	
	public static BillingData Load()
	{
		BillingData	ret	= (BillingData)CSaveData.load( typeof(BillingData), CUtility.getApplicationPath() + GameSaveData.SAVEDATA_FOLDER, GameSaveData.BILLINGSAVEDATA_NAME, true );
		// A null result from CSaveData is passed straight back. Only a record that loaded but
		// carries another version is turned into null.
		if ((ret != null) && (ret.mSaveVarsion != SAVE_VARSION))
		{
			return null;
		}
		return ret;
	}
	
	public static void Delete()
	{
		CSaveData.delete( CUtility.getApplicationPath() + GameSaveData.SAVEDATA_FOLDER, GameSaveData.BILLINGSAVEDATA_NAME );
	}
}
