/*
 * Central static holder for the game's save records, each stored in its own file named by the
 * constants here inside SAVEDATA_FOLDER under the application path. Load must run first, because
 * the static fields start null and the Get, Save and Clear methods use them directly. For each
 * category, Load reads the file; when that yields null, it creates a defaulted instance and writes
 * it back at once. Save methods persist the cached instance, Delete methods remove only files, and
 * Clear methods reset only the in-memory object without writing it.
 */
using UnityEngine;
using SydeRel;

//-------------------------------
//--ゲーム用セーブデータクラス
//-------------------------------
public class GameSaveData
{
	//セーブデータの保存場所
	public const string	SAVEDATA_FOLDER = "/Data";
	
	//バトルセーブデータのファイル名
	public const string BATTLE_SAVEDATA_NAME = "battle.dat";
	
	//バトル情報セーブデータのファイル名
	public const string BATTLEINFO_SAVEDATA_NAME = "battleinfo.dat";
	
	//オプションセーブデータのファイル名
	public const string OPTIONSAVEDATA_NAME = "optiondata.dat";
	
	//uuidセーブデータのファイル名
	public const string UUIDSAVEDATA_NAME = "uuidsavedata.dat";

	//プレイヤーIdセーブデータのファイル名
	public const string PLAYERIDSAVEDATA_NAME = "playeridsavedata.dat";

	//その他セーブデータのファイル名
	public const string ETCSAVEDATA_NAME = "etcsavedata.dat";

	//サウンドバージョンデータのファイル名
	public const string SOUNDVERSIONDATA_NAME = "soundversiondata.dat";

	//課金データのファイル名
	public const string BILLINGSAVEDATA_NAME = "billingdata.dat";
	
	//オプションデータ本体
	private static OptionData			mOptionData			= null;
	
	//uuidデータ本体
	private static UUIDSaveData			mUUIDSaveData		= null;
	
	//プレイヤーIdデータ本体
	private static PlayerIDSaveData		mPlayerIDSaveData	= null;	

	//その他データ本体
	private static EtcSaveData			mEtcSaveData		= null;	
	
	//サウンドバージョンデータ本体
	private static SoundVersionData		mSoundVersionData	= null;	

	//バトルデータ本体
	private static BattleSaveData		mBattleSaveData		= null;
	
	//バトル情報データ本体
	private static BattleInfoSaveData	mBattleInfoSaveData	= null;
	
	//課金データ本体
	private static BillingData         mBillingData         = null;
	
	//オプションデータの取得
	public static OptionData GetOptionData()
	{
		// Returns the cached instance, which is null until Load has run.
		return mOptionData;
	}
	
	//uuidデータの取得
	public static UUIDSaveData GetUUIDSaveData()
	{
		return mUUIDSaveData;
	}

	//プレイヤーIdデータの取得
	public static PlayerIDSaveData GetPlayerIDSaveData()
	{
		return mPlayerIDSaveData;
	}

	//その他データの取得
	public static EtcSaveData GetEtcSaveData()
	{
		return mEtcSaveData;
	}

	//サウンドバージョンデータの取得
	public static SoundVersionData GetSoundVersionData()
	{
		return mSoundVersionData;
	}
	
	//バトルデータの取得
	public static BattleSaveData GetBattleSaveData()
	{
		return mBattleSaveData;
	}
	
	//課金データの取得
	public static BillingData GetBillingData()
	{
		return mBillingData;
	}
	
	//バトル情報データの取得
	public static BattleInfoSaveData GetBattleInfoSaveData()
	{
		return mBattleInfoSaveData;
	}
	
	//データの読み込み
	public static void Load()
	{
		{
			// On first run or after a version mismatch, the defaults are saved right away so the
			// next Load finds a file with the current version.
			mOptionData = OptionData.Load();
			if (mOptionData == null)
			{
				mOptionData = new OptionData();
				mOptionData.Save();
			}
		}
		{
			mUUIDSaveData = UUIDSaveData.Load();
			if (mUUIDSaveData == null)
			{
				mUUIDSaveData = new UUIDSaveData();
				mUUIDSaveData.Save();
			}
		}
		{
			mPlayerIDSaveData = PlayerIDSaveData.Load();
			if (mPlayerIDSaveData == null)
			{
				mPlayerIDSaveData = new PlayerIDSaveData();
				mPlayerIDSaveData.Save();
			}
		}
		{
			mEtcSaveData = EtcSaveData.Load();
			if (mEtcSaveData == null)
			{
				mEtcSaveData = new EtcSaveData();
				mEtcSaveData.Save();
			}
		}
		{
			mSoundVersionData = SoundVersionData.Load();
			if (mSoundVersionData == null)
			{
				mSoundVersionData = new SoundVersionData();
				mSoundVersionData.Save();
			}
		}
		{
			mBattleSaveData = BattleSaveData.Load();
			if (mBattleSaveData == null)
			{
				mBattleSaveData = new BattleSaveData();
				mBattleSaveData.Save();
			}
		}
		{
			mBattleInfoSaveData = BattleInfoSaveData.Load();
			if (mBattleInfoSaveData == null)
			{
				mBattleInfoSaveData = new BattleInfoSaveData();
				mBattleInfoSaveData.Save();
			}
		}
		{
			// Billing follows the same pattern, so after Load every Get method returns a non-null
			// instance.
			mBillingData = BillingData.Load();
			if (mBillingData == null)
			{
				mBillingData = new BillingData();
				mBillingData.Save();
			}
		}
	}
	
	//データの掃除
	public static void Delete()
	{
		// Removes the option, UUID, player id, etc and both battle files. The sound version and
		// billing files stay, and the cached instances stay loaded, so a later Save writes them
		// back.
		DeleteOptionData();
		DeleteUUIDSaveData();
		DeletePlayerIDSaveData();
		DeleteEtcSaveData();
		DeleteBattleSaveData();
		
		DeleteBattleInfoSaveData();
	}
	
	//オプションデータの保存
	public static void SaveOptionData()
	{
		// Dereferences the cached instance, so calling this before Load throws a
		// NullReferenceException.
		mOptionData.Save();
	}
	
	//uuidデータの保存
	public static void SaveUUIDSaveData()
	{
		mUUIDSaveData.Save();
	}

	//プレイヤーIdデータの保存
	public static void SavePlayerIDSaveData()
	{
		mPlayerIDSaveData.Save();
	}
	
	//その他データの保存
	public static void SaveEtcSaveData()
	{
		mEtcSaveData.Save();
	}
	
	//サウンドバージョンの保存
	public static void SaveSoundVersonData()
	{
		mSoundVersionData.Save();
	}
	
	//バトルデータの保存
	public static void SaveBattleSaveData()
	{
		mBattleSaveData.Save();
	}
	
	//バトル情報データの保存
	public static void SaveBattleInfoSaveData()
	{
		mBattleInfoSaveData.Save();
	}
	
	//課金データの保存
	public static void SaveBillingData()
	{
		mBillingData.Save();
	}
	
	//オプションデータの掃除
	public static void DeleteOptionData()
	{
		// Deletes only the file; mOptionData keeps its values and SaveOptionData would recreate
		// the file.
		OptionData.Delete();
	}
	
	//uuidデータの掃除
	public static void DeleteUUIDSaveData()
	{
		UUIDSaveData.Delete();
	}
	
	//プレイヤーIdデータの掃除
	public static void DeletePlayerIDSaveData()
	{
		PlayerIDSaveData.Delete();
	}
	
	//その他データの掃除
	public static void DeleteEtcSaveData()
	{
		EtcSaveData.Delete();
	}

	//サウンドバージョンデータの掃除
	public static void DeleteData()
	{
		// Deletes only the sound version file.
		SoundVersionData.Delete();
	}
	
	//バトルデータの掃除
	public static void DeleteBattleSaveData()
	{
		BattleSaveData.Delete();
	}
	
	//バトル情報データの掃除
	public static void DeleteBattleInfoSaveData()
	{
		BattleInfoSaveData.Delete();
	}
	
	//課金データの掃除
	public static void DeleteBillingData()
	{
		BillingData.Delete();
	}
	
	//オプションデータの掃除
	public static void ClearOptionData()
	{
		// Resets values in memory only. Call the matching Save method to make the reset persist.
		mOptionData.Clear();
	}
	
	//uuidデータの掃除
	public static void ClearUUIDSaveData()
	{
		mUUIDSaveData.Clear();
	}
	
	//その他データの掃除
	public static void ClearEtcSaveData()
	{
		mEtcSaveData.Clear();
	}
	
	//サウンドバージョンデータの掃除
	public static void ClearSoundVersionData()
	{
		mSoundVersionData.Clear();
	}
	
	//バトルデータの掃除
	public static void ClearBattleSaveData()
	{
		mBattleSaveData.Clear();
	}
	
	//バトル情報データの掃除
	public static void ClearBattleInfoSaveData()
	{
		mBattleInfoSaveData.Clear();
	}
	
	//課金データの掃除
	public static void ClearBillingSaveData()
	{
		// Same as the other Clear methods: nothing is written until SaveBillingData runs.
		mBillingData.Clear();
	}
}
