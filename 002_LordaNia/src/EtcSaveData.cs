/*
 * Keeps miscellaneous preferences in one serializable record with its own save file. These are a
 * sort type and reverse flag for four lists, a cache-clean marker, the last chosen minor version
 * string and an agreement check value. The constructor applies the same defaults as Clear, and
 * Save stamps SAVE_VARSION before writing. Load returns null on a version mismatch, and
 * GameSaveData.Load then replaces the record with defaults.
 */
using UnityEngine;
using SydeRel;

[System.Serializable]
public class EtcSaveData
{
	public const uint SAVE_VARSION	= 0;
	
	public UnitScene.SortType			mUnitSortType;			//ユニットソートタイプ
	public bool							mUnitSortIsReverse;		//ユニットソート反転フラグ

	public SubMenuUnit.SortType			mUnitLibSortType;			//ユニット図鑑ソートタイプ
	public bool							mUnitLibSortIsReverse;		//ユニット図鑑ソート反転フラグ

	public EquipSortWindow.SortType		mEquipSortType;			//装備ソートタイプ
	public bool							mEquipSortIsReverse;	//装備ソート反転フラグ

	public ItemSpecialItem.SortType		mSpSortType;			//特別アイテムソートタイプ
	public bool							mSpSortIsReverse;		//特別アイテムソート転フラグ

	public string						mCleanCacheVersion;		//キャッシュクリーンを実施したかのバージョン
	public string						mMinorVersion;			//最後に選択したマイナーバージョン番号
	
	public uint							mSaveVarsion;			//セーブデータバージョン	

	public uint							mAgreementCheck;		//規約表示チェックフラグ
	
	public EtcSaveData()
	{
		Clear();
	}
	
	/// <summary>
	/// Resets every preference but leaves mSaveVarsion untouched. Save overwrites that field
	/// anyway, so the stamp only matters for a loaded record.
	/// </summary>
	public void Clear()
	{
		mUnitSortType = UnitScene.SortType.ELEMENT;
		mUnitSortIsReverse = false;

		mUnitLibSortType = SubMenuUnit.SortType.ID;
		mUnitLibSortIsReverse = false;

		mEquipSortType = EquipSortWindow.SortType.ID;
		mEquipSortIsReverse = false;

		mSpSortType = ItemSpecialItem.SortType.ID;
		mSpSortIsReverse = false;

		// Both version strings default to the text "0" rather than an empty string.
		mCleanCacheVersion = "0";

		mMinorVersion = "0";

		mAgreementCheck = 0;

	}
	
	public void Save()
	{
		mSaveVarsion	= SAVE_VARSION;
		CSaveData.save( this, CUtility.getApplicationPath() + GameSaveData.SAVEDATA_FOLDER, GameSaveData.ETCSAVEDATA_NAME, true );
	}
	
	public static EtcSaveData Load()
	{
		EtcSaveData	ret	= (EtcSaveData)CSaveData.load( typeof(EtcSaveData), CUtility.getApplicationPath() + GameSaveData.SAVEDATA_FOLDER, GameSaveData.ETCSAVEDATA_NAME, true );
		// A missing file passes through as null. A file written under a different SAVE_VARSION is
		// treated the same as no file.
		if ((ret != null) && (ret.mSaveVarsion != SAVE_VARSION))
		{
			return null;
		}
		return ret;
	}
	
	public static void Delete()
	{
		//データの掃除
		CSaveData.delete( CUtility.getApplicationPath() + GameSaveData.SAVEDATA_FOLDER, GameSaveData.ETCSAVEDATA_NAME );
	}
}
