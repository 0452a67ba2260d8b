/*
 * Holds the battle state of one enemy. SetData copies stats from an EnemyData and rebuilds skill,
 * SP, AI and drop wrappers. During battle, HP, attack, turn counters, status flags and a
 * skill-effect list change. Calls must run in order SetData, then optional SetBoss, then SetUI.
 * SetData clears the boss flag, and SetUI reads that flag to choose the heal effect. After SetUI,
 * SetHp, SetRestTurn, Damage and Heal keep the EnemyUI up to date. SetLv rebuilds everything
 * through SetData at a new level while keeping the drop entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SydeRel;
using static LordaNia.CGameClientProtocol;

public class BattleEnemyData
{
	private string						mId;							// キャラクターID
	private string						mUnitId;						// ユニットID
	private string						mName;							// キャラクター名
	private uint						mLv;							// キャラクターレベル

	private ELEMENT_TYPE				mElementType;					// 属性タイプ
	private UNIT_GROUP_TYPE[]			mUnitGroupType;					// グループ
	private BattleDefine.CHARA_STATES_TYPE	mStatesType;				// ステータスタイプ
	private float						mHp;							// HP
	private float						mMaxHp;							// MaxHP
	private float						mDefaultMaxHp;					// Default最大HP
	private float						mDefaultAtk;					// Default攻撃力
	private float						mAtk;							// 攻撃力
	private int							mDefaultTurn;					// Defaultターン数
	private int							mTurn;							// ターン数
	private int							mActionTurnNum;					// 行動ターン数

	private BattleSkillData[]			mSkill;							// スキルデータ

	private string						mAtkMotionId;					// 攻撃モーションID
	private BattleSpecialData[]			mSp;							// SPデータ
	private BattleEnemyAiData[]			mAiData;						// AIデータ
	/// <summary>
	/// SetData resets these to index 0 and group "A".
	/// </summary>
	private int							mSelectAiIndex;					// 現在のAIringパターンインデックス
	private string						mSelectGroup;					// 現在のAIringグループ文字列

	private string						mModelId;						// モデルID
	private string						mMotionId;						// モーションID

	private uint						mJewel;							// ジュエル

	private uint						mExp;							// 経験値

	private EnemyUI						mUI;							// UI
	/// <summary>
	/// Position passed to SetData, handed to the UI in SetUI, and kept across SetLv.
	/// </summary>
	private int mUIIndex;
	private int							mActionCount;					// 行動した回数

	private string						mCameraRangeAttack;
	private int							mCameraTypeAttack;
	private string						mCameraRangeSp;
	private int							mCameraTypeSp;
	private EnemyDrop[]					mDropInfo				= null;

	/// <summary>
	/// Replaced by a new list in every SetData, and can be swapped for a caller's list by
	/// SetSkillEffectList.
	/// </summary>
	private List<BattleSkillEffectData>	mSkillEffectList		= new List<BattleSkillEffectData>();		// バトルスキルデータ

	private uint						mAiIndex;						// バトル中のAIインデックス

	private UILWFObject					mHealLwf;						// 回復エフェクト用
	private bool						mIsBoss;

	/// <summary>
	/// Wraps one drop entry and looks up its rarity. drop_type 2 reads an item, 1 reads a unit. Any
	/// other type, or a failed lookup, leaves Rare at 0.
	/// </summary>
	public class EnemyDrop
	{
		private EnemyDropInfo		mDropInfo;
		private int					mRare;
		public EnemyDrop( EnemyDropInfo data )
		{
			mDropInfo	= data;
			mRare		= 0;

			// ItemDrop
			if(mDropInfo.drop_type == 2)
			{
				ItemData item_data = ItemDataManager.CreateItemData(mDropInfo.drop_id);
				if(item_data != null)
				{
					mRare		= item_data.Rare;
				}
			}
			// UnitDrop
			else if(mDropInfo.drop_type == 1)
			{
				// Builds a unit only to read its rarity.
				UnitData unit_data = UnitDataManager.CreateUnitData(mDropInfo.drop_id, 1, 1, 0.0, null);
				if(unit_data != null)
				{
					mRare		= unit_data.Rare;
				}
			}
		}
		public EnemyDropInfo	DropInfo{ get{return mDropInfo; } }
		public int				Rare{ get{return mRare;} }
	};

	/// <summary>
	/// Does nothing; the object has no stats or lists until SetData runs.
	/// </summary>
	public BattleEnemyData()
	{

	}

	public string Id
	{
		get{ return mId;}
	}

	public string UnitId
	{
		get{return mUnitId;}
	}

	public string Name
	{
		get{return mName;}
	}

	public uint Lv
	{
		get{return mLv;}
	}

	public ELEMENT_TYPE ElementType
	{
		get{return mElementType;}
	}

	public UNIT_GROUP_TYPE[] UnitGroupType
	{
		get{return mUnitGroupType;}
	}

	public BattleDefine.CHARA_STATES_TYPE StatesType
	{
		get{return mStatesType;}
	}

	public float Hp
	{
		get{return mHp;}
	}

	public float MaxHp
	{
		get{return mMaxHp;}
	}

	public float DefaultMaxHp
	{
		get{return mDefaultMaxHp;}
	}

	public float DefaultAtk
	{
		get{return mDefaultAtk;}
	}

	public float Atk
	{
		get{return mAtk;}
	}

	public int DefaultTurn
	{
		get{return mDefaultTurn;}
	}

	public int Turn
	{
		get{return mTurn;}
	}
	public int ActionTurnNum
	{
		get{return mActionTurnNum;}
	}

	public BattleSkillData[] Skill
	{
		get{return mSkill;}
	}

	public string AtkMotionId
	{
		get{return mAtkMotionId;}
	}

	public BattleSpecialData[] Sp
	{
		get{return mSp;}
	}

	public BattleEnemyAiData[] AiData
	{
		get{ return mAiData; }
	}
	public int SelectAiIndex
	{
		get{ return mSelectAiIndex; }
	}
	public string SelectGroup
	{
		get{ return mSelectGroup; }
	}

	public string ModelId
	{
		get{return mModelId;}
	}

	public string MotionId
	{
		get{return mMotionId;}
	}

	public uint Jewel
	{
		get{ return mJewel; }
	}

	public uint Exp
	{
		get{ return mExp; }
	}

	public EnemyUI UI
	{
		get{ return mUI; }
	}

	public int UIIndex
	{
		get{ return mUIIndex; }
	}

	public int ActionCount
	{
		get{ return mActionCount; }
		set{ mActionCount = value; }
	}

	public string CameraRangeAttack
	{
		get{ return mCameraRangeAttack; }
	}
	public int CameraTypeAttack
	{
		get{ return mCameraTypeAttack; }
	}
	public string CameraRangeSp
	{
		get{ return mCameraRangeSp; }
	}
	public int CameraTypeSp
	{
		get{ return mCameraTypeSp; }
	}
	public EnemyDrop[] DropInfo
	{
		get{return mDropInfo;}
	}

	public uint AiIndex
	{
		get{return mAiIndex;}
	}

	/// <summary>
	/// ボス設定
	/// </summary>
	public void SetBoss()
	{
		mIsBoss = true;
	}

	/// <summary>
	/// データ設定
	/// </summary>
	public void SetData( EnemyData data, int index )
	{
		// Fully reinitialises the enemy. HP and attack return to their defaults, and the state
		// becomes NORMAL, which clears DEAD.
		mUIIndex		= index;
		mStatesType		= BattleDefine.CHARA_STATES_TYPE.NORMAL;
		mId				= data.Id;
		mUnitId			= data.UnitId;
		mName			= data.Name;
		mElementType	= data.ElementType;
		mLv				= data.Lv;
		mDefaultMaxHp	= data.HpValue;
		mHp				= mDefaultMaxHp;
		mMaxHp			= mDefaultMaxHp;
		mDefaultAtk		= data.AtkValue;
		mAtk			= mDefaultAtk;
		mDefaultTurn	= data.Turn;
		mTurn			= mDefaultTurn;
		mAtkMotionId	= data.AtkMotionID;
		mModelId		= data.ModelId;
		mMotionId		= data.MotionId;
		mJewel			= data.Jewel;
		mExp			= data.Exp;
		mUnitGroupType	= data.UnitGroupType;
		
		// スキル
		mSkill = null;
		if( data.SkillData != null )
		{
			mSkill = new BattleSkillData[data.SkillData.Length];
			for( int i=0; i < mSkill.Length; ++i )
			{
				mSkill[i] = new BattleSkillData();
				mSkill[i].SetData( data.SkillData[i] );
			}
		}
		
		// SP
		mSp = null;
		if( data.SpData != null )
		{
			mSp = new BattleSpecialData[data.SpData.Length];
			for( int i=0; i < data.SpData.Length; ++i )
			{
				mSp[i] = new BattleSpecialData();
				mSp[i].SetData( data.SpData[i] );
			}
		}

		// SkillEffect
		mSkillEffectList	= new List<BattleSkillEffectData>();
		
		// AIデータ
		mAiData = new BattleEnemyAiData[data.AiData.Count];
		for( int i = 0; i < data.AiData.Count; ++i )
		{
			// New AI wrappers mean every pattern's trigger bits and counts start from zero.
			mAiData[i] = new BattleEnemyAiData( data.AiData[i] );
		}
		mSelectAiIndex	= 0;
		mSelectGroup	= "A";
		
		mActionCount	= 0;
		mActionTurnNum	= 0;

		mCameraRangeAttack	= data.CameraRangeAttack;
		mCameraTypeAttack	= data.CameraTypeAttack;
		mCameraRangeSp		= data.CameraRangeSp;
		mCameraTypeSp		= data.CameraTypeSp;
		
		mDropInfo			= null;
		// Without drop data, mDropInfo stays null rather than becoming an empty array.
		if(data.DropInfo != null)
		{
			mDropInfo	= new EnemyDrop[data.DropInfo.Length];
			mDropInfo.Length.Times( i =>
				{
					mDropInfo[i] = new EnemyDrop( data.DropInfo[i] );
				}
			);
		}
		// Cleared here, so SetBoss must come after SetData and before SetUI to take effect.
		mIsBoss				= false;
	}
	
	/// <summary>
	/// UI設定
	/// </summary>
	public void SetUI( EnemyUI ui, System.Action<int> act )
	{
		// Pushes the stored turn, name, HP and element to the UI, so SetData must have run first.
		mUI = ui;
		mUI.SetUIIndex(mUIIndex);

        mUI.SetActive( true );
		mUI.SetRestLabel( mTurn );
		mUI.SetNameLabel( mName );
		mUI.SetHPLabel( mHp, mMaxHp );
		mUI.SetType( mElementType );
		mUI.SetCharaClick( act );
        mUI.SetTargetMark( false );

		GameObject objectPrefab = BattleSceneManager.Instance.LwfWidgetPrefab;

		GameObject parent = mUI.HpBar.gameObject; 
		// The heal effect is a child of the HP bar, so it appears with that bar.
		GameObject obj = NGUITools.AddChild(parent, objectPrefab);
		mHealLwf = obj.GetComponent<UILWFObject>();

		string lwfResource = "AssetBundleData/Scene/Battle/LWF/Battle/battle_enemy_hp_eff_heal.lwfdata/battle_enemy_hp_eff_heal";
		if(mIsBoss)
		{
			lwfResource = "AssetBundleData/Scene/Battle/LWF/Battle/battle_boss_hp_eff_heal.lwfdata/battle_boss_hp_eff_heal";
		}
		// The callback deactivates the effect object again. Heal reactivates it before playing.
		mHealLwf.SetLwfResouce(lwfResource, Vector3.zero, 9, false, () =>
		{
			mHealLwf.SetActive(false);
		});

		obj.AddComponent<LwfControlBattle>();
		// Starts hidden and is only shown by Heal.
		obj.SetActive(false);
	}

	/// <summary>
	/// UI
	/// </summary>
	public void SetUIActive( bool flg )
	{
		mUI.SetActive( flg );
	}
	
	/// <summary>
	/// HP設定
	/// </summary>
	public void SetHp( float num, float max )
	{
		// Max is stored first so the clamp uses the new value. For example, SetHp(150, 120) gives
		// 120 of 120, and a negative num gives 0.
		mMaxHp		= max;
		mHp			= UnityEngine.Mathf.Clamp( num, 0.0f, mMaxHp );
		mUI.SetHPLabel( mHp, mMaxHp );
	}
	
	/// <summary>
	/// ATK設定
	/// </summary>
	public void SetAtk( float num )
	{
		mAtk			= num;
	}

	/// <summary>
	/// あとＮターンを設定
	/// </summary>
	public void SetRestTurn( int turn )
	{
		mTurn			= turn;
		mUI.SetRestLabel( mTurn );
	}
	/// <summary>
	/// アクションした最終ターン数
	/// </summary>
	public void SetActionTurn( int turn )
	{
		// Only stored; unlike SetRestTurn, it does not touch the UI.
		mActionTurnNum	= turn;
	}

	/// <summary>
	/// ダメージ処理
	/// </summary>
	public void Damage( float num )
	{
		// Example: 30 HP hit for 50 becomes 0, never negative. A negative num raises HP but never
		// above max.
		mHp	= UnityEngine.Mathf.Clamp( mHp-num, 0.0f, mMaxHp );	
		mUI.SetHPLabel( mHp, mMaxHp );
		mUI.SetVib(()=>
		{
			// Checked when the vibration callback runs. The UI is hidden at 0 HP unless MPFManager
			// reports IsMPF.
			if( mHp <= 0.0f )
			{
				if( !MPFManager.Instance.IsMPF )
				{
					mUI.SetActive(false);
				}
			}
		});
	}

	/// <summary>
	/// 回復処理
	/// </summary>
	public void Heal( float num )
	{
		// Clamped to max, and the heal effect still plays when HP was already full.
		mHp	= UnityEngine.Mathf.Clamp( mHp + num, 0.0f, mMaxHp );	
		mUI.SetHPLabel( mHp, mMaxHp );
		mHealLwf.SetActive(true);
		mHealLwf.play();
	}

	/// <summary>
	/// スキルエフェクト追加
	/// </summary>
	public void AddSkillEffect( BattleSkillEffectData data )
	{
		mSkillEffectList.Add( data );
	}

	/// <summary>
	/// スキルエフェクト削除
	/// </summary>
	public void RemoveSkillEffectIndex( int index )
	{
		// Compares the argument with Uid and collects all matches first, so the list is not
		// changed while being searched.
		List<BattleSkillEffectData> removeData = mSkillEffectList.FindAll( n =>
		{
			if( n.Uid == index )
			{
				return true;
			}
			return false;
		});
		
		if( removeData != null )
		{
			removeData.ForEach( n =>
			{
				mSkillEffectList.Remove(n);
			});
		}
	}

	/// <summary>
	/// スキルエフェクトリスト取得
	/// </summary>
	public List<BattleSkillEffectData> GetSkillEffectList()
	{
		// Returns the live list, so changes made by callers also change this enemy's effects.
		return mSkillEffectList;
	}

	/// <summary>
	/// クリア
	/// </summary>
	public void ClearSkillEffect()
	{
		mSkillEffectList.Clear();
	}

	/// <summary>
	/// AIパターンインデックス設定
	/// </summary>
	public void SetAiIndex( int num )
	{
		mSelectAiIndex = num;
	}
	/// <summary>
	/// AIパターンインデックス取得
	/// </summary>
	public int GetAiIndex()
	{
		return mSelectAiIndex;
	}

	/// <summary>
	/// AIグループ文字列	設定
	/// </summary>
	public void SetAiGroup( string str )
	{
		mSelectGroup = str;
	}
	/// <summary>
	/// AIグループ文字列	取得
	/// </summary>
	public string GetAiGroup()
	{
		return mSelectGroup;
	}

	/// <summary>
	/// ステータス追加
	/// </summary>
	public void AddStatesType( BattleDefine.CHARA_STATES_TYPE type )
	{
		mStatesType |= type;
	}

	/// <summary>
	/// ステータス削除
	/// </summary>
	public void RemoveStatesType( BattleDefine.CHARA_STATES_TYPE type )
	{
		mStatesType &= ~type;
	}

	/// <summary>
	/// ステータス判定
	/// </summary>
	public bool GetIsStatesType( BattleDefine.CHARA_STATES_TYPE type )
	{
		// True when any bit of type is set, so passing NONE always gives false.
		return ( ( mStatesType & type ) != 0 );
	}
	
	/// <summary>
	/// バトルスキルデータ設定
	/// </summary>
	public void SetSkillEffectList( List<BattleSkillEffectData> data )
	{
		// Stores the given list itself; later changes through either reference affect both.
		mSkillEffectList = data;
	}

	/// <summary>
	/// グループを持っているかどうか
	/// </summary>
	public bool GetIsUnitGropu( UNIT_GROUP_TYPE[] type )
	{
		// True when at least one entry of type also appears in this enemy's groups, for example
		// {A, C} against {C} gives true.
		bool ret = false;
		
		type.ForEach(
			n =>
			{
				if( mUnitGroupType.Exists(
					  t =>
					  {
							return t == n;
					  } ) )
				{
					ret = true;
				}
			}
		);
		
		return ret;
	}

	/// <summary>
	/// レベル設定
	/// </summary>
	public void SetLv( uint lv )
	{
		// Gathers the current drop entries so they survive the rebuild below.
		List<EnemyDropInfo> dropData = new List<EnemyDropInfo> ();
		
		if(mDropInfo != null)
		{
			mDropInfo.ForEach (n => {
				dropData.Add(n.DropInfo);	
			});
		}		

		EnemyData	edata		= EnemyDataManager.Instance.CreateEnemyData( mId, lv, 1, dropData.ToArray());
		// SetData resets HP, turns, skill effects, AI state and the boss flag to the new level's
		// data, keeping mUIIndex.
		SetData( edata, mUIIndex );
	}

	/// <summary>
	/// Jewel設定
	/// </summary>
	public void SetJewel( uint num )
	{
		mJewel	= num;
	}

	/// <summary>
	/// ドロップ判定
	/// </summary>
	public bool IsDrop()
	{
		// True when at least one drop entry has a nonzero drop_type; null drop data gives false.
		bool ret = false;
		if(mDropInfo != null)
		{
			EnemyDrop[] drops = mDropInfo.FindAll (n => {
				return (n.DropInfo.drop_type != 0);
			});
			if(drops.Length > 0)
			{
				ret = true;
			}
		}		
	
		return ret;
	}


	/// <summary>
	/// デバッグ用ターン調整
	/// </summary>
	public void DebugDefaultTurn( int num)
	{
		// Changes both the default and the current turn count, and updates the rest label through
		// SetRestTurn.
		mDefaultTurn	= num;
		SetRestTurn( mDefaultTurn );
	}
}
