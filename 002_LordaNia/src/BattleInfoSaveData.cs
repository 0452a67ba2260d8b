/*
 * Keeps the setup data for one stored battle and writes it to, or reads it from, battleinfo.dat
 * under the application's Data folder through CSaveData. Each nested Save class holds one protocol
 * or log object as the string returned by CJSONDataManager.toJSONData. Its Load rebuilds the
 * object with parseJSONData, so the outer object stores only strings, arrays, lists and flags.
 * Callers fill the fields and call Save. The static Load later returns null for a file whose
 * stamped version is not 1, and Delete removes the file.
 */
using SydeRel;
using static LordaNia.CGameClientProtocol;
using System.Collections.Generic;

public class BattleInfoSaveData
{
	/// <summary>
	/// Every nested wrapper here follows the same pattern. Save overwrites mData with the
	/// serialized text, and Load parses a new object from it, so both calls must use the same type.
	/// A Load before any Save passes a null mData to the parser, except in the quest wrapper.
	/// </summary>
	public class SaveBattleInfo
	{
		public string mData;

		public void Save(BattleInfo data)
		{
			mData = CJSONDataManager.toJSONData(data);
		}

		public BattleInfo Load()
		{
			BattleInfo result = CJSONDataManager.parseJSONData<BattleInfo>(mData);
			return result;
		}
	}

	public class SaveEnemyInfo
	{
		public string mData;

		public void Save(EnemyInfo data)
		{
			mData = CJSONDataManager.toJSONData(data);
		}

		public EnemyInfo Load()
		{
			EnemyInfo result = CJSONDataManager.parseJSONData<EnemyInfo>(mData);
			return result;
		}
	}

	public class SaveQuestInfo
	{
		public string mData;

		public void Save(QuestInfo data)
		{
			mData = CJSONDataManager.toJSONData(data);
		}

		public QuestInfo Load()
		{
			// Unlike the other wrappers, a quest entry that was never saved returns null here and
			// never reaches the parser.
			if (mData == null)
			{
				return null;
			}
			QuestInfo result = CJSONDataManager.parseJSONData<QuestInfo>(mData);
			return result;
		}
	}

	public class SaveUnitInfo
	{
		public string mData;

		public void Save(LordaNia.CGameClientProtocol.UnitInfo data)
		{
			mData = CJSONDataManager.toJSONData(data);
		}

		public LordaNia.CGameClientProtocol.UnitInfo Load()
		{
			LordaNia.CGameClientProtocol.UnitInfo result = CJSONDataManager.parseJSONData<LordaNia.CGameClientProtocol.UnitInfo>(mData);
			return result;
		}
	}

	public class SavePlayerInfo
	{
		public string mData;

		public void Save(LordaNia.CGameClientProtocol.PlayerInfo data)
		{
			mData = CJSONDataManager.toJSONData(data);
		}

		public LordaNia.CGameClientProtocol.PlayerInfo Load()
		{
			LordaNia.CGameClientProtocol.PlayerInfo result = CJSONDataManager.parseJSONData<LordaNia.CGameClientProtocol.PlayerInfo>(mData);
			return result;
		}
	}

	public class SaveRentalPlayerInfo
	{
		public string mData;

		public void Save(LordaNia.CGameClientProtocol.RentalPlayerInfo data)
		{
			mData = CJSONDataManager.toJSONData(data);
		}

		public LordaNia.CGameClientProtocol.RentalPlayerInfo Load()
		{
			LordaNia.CGameClientProtocol.RentalPlayerInfo result = CJSONDataManager.parseJSONData<LordaNia.CGameClientProtocol.RentalPlayerInfo>(mData);
			return result;
		}
	}

	public class SavePlayerSummaryInfo
	{
		public string mData;

		public void Save(PlayerSummaryInfo data)
		{
			mData = CJSONDataManager.toJSONData(data);
		}

		public PlayerSummaryInfo Load()
		{
			PlayerSummaryInfo result = CJSONDataManager.parseJSONData<PlayerSummaryInfo>(mData);
			return result;
		}
	}

	public class SaveBattleLog
	{
		public string mData;

		public void Save(BattleLogData data)
		{
			mData = CJSONDataManager.toJSONData(data);
		}

		public BattleLogData Load()
		{
			BattleLogData result = CJSONDataManager.parseJSONData<BattleLogData>(mData);
			return result;
		}
	}

	public class SaveRaidBossInfo
	{
		public string mData;

		public void Save(LordaNia.CGameClientProtocol.RaidBossBattleInfo data)
		{
			mData = CJSONDataManager.toJSONData(data);
		}

		public LordaNia.CGameClientProtocol.RaidBossBattleInfo Load()
		{
			LordaNia.CGameClientProtocol.RaidBossBattleInfo result = CJSONDataManager.parseJSONData<LordaNia.CGameClientProtocol.RaidBossBattleInfo>(mData);
			return result;
		}
	}

	public class SaveMPFInfo
	{
		public string mData;

		public void Save(LordaNia.CGameClientProtocol.MpfBattleInfo data)
		{
			mData = CJSONDataManager.toJSONData(data);
		}

		public LordaNia.CGameClientProtocol.MpfBattleInfo Load()
		{
			LordaNia.CGameClientProtocol.MpfBattleInfo result = CJSONDataManager.parseJSONData<LordaNia.CGameClientProtocol.MpfBattleInfo>(mData);
			return result;
		}
	}

	public const uint SAVE_VARSION = 1u;

	public List<SaveBattleInfo> mBattleInfo;

	public SaveQuestInfo mQuestInfo;

	public SaveUnitInfo[] mPlayerUnitInfo;

	public SaveUnitInfo mHelperUnitInfo;

	public SavePlayerInfo mPlayerInfo;

	public SaveRentalPlayerInfo mHelperPlayerInfo;

	public SaveBattleLog mLogData;

	public SaveRaidBossInfo mRaidBossInfo;

	public bool mIsRaidBattle;

	public bool mIsMPF;

	public SaveMPFInfo mMPFInfo;

	/// <summary>
	/// This is the stamp that Load compares with 1; Save writes it, so a file written by Save
	/// passes the check.
	/// </summary>
	public uint mSaveVarsion;

	public BattleInfoSaveData()
	{
		Clear();
	}

	/// <summary>
	/// Puts the object back in the state the constructor starts from: wrapper references null and
	/// the raid and MPF flags false.
	/// </summary>
	public void Clear()
	{
		mBattleInfo = null;
		mQuestInfo = null;
		mPlayerUnitInfo = null;
		mHelperUnitInfo = null;
		mPlayerInfo = null;
		mHelperPlayerInfo = null;
		mLogData = null;
		mIsRaidBattle = false;
		mIsMPF = false;
		mMPFInfo = null;
	}

	public void Save()
	{
		// The version is stamped just before writing, so Load's check against 1 accepts this file.
		mSaveVarsion = 1u;
		CSaveData.save(this, CUtility.getApplicationPath() + "/Data", "battleinfo.dat", true);
	}

	public static BattleInfoSaveData Load()
	{
		BattleInfoSaveData battleInfoSaveData = (BattleInfoSaveData)CSaveData.load(typeof(BattleInfoSaveData), CUtility.getApplicationPath() + "/Data", "battleinfo.dat", true);
		// If CSaveData.load gives null, that null is returned unchanged. A loaded object with any
		// other version is also replaced by null, so callers must handle null for both a missing
		// file and a version mismatch.
		if (battleInfoSaveData != null && battleInfoSaveData.mSaveVarsion != 1)
		{
			return null;
		}
		return battleInfoSaveData;
	}

	public static void Delete()
	{
		// Removes the same Data/battleinfo.dat path that Save and Load use.
		CSaveData.delete(CUtility.getApplicationPath() + "/Data", "battleinfo.dat");
	}
}
