/*
 * Spawns, saves and restores a set of lacryma objects for a tutorial battle. Start reads the type
 * and size weights from BattleSetting, then fills the clip root up to LACRYMA_NUM_MAX with
 * randomly typed and sized pieces. Save turns each live object into a SaveBattleLacrymaData and
 * writes the list through TutorialLacrymaSaveData as an XML file named after the caller's key.
 * Load reads that file back, destroys the current objects and rebuilds them at their stored
 * positions and rotations.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SydeRel;


public class TutorialLacrymaSaveData
{
	/// <summary>
	/// Version stamped into every file written; Load treats a file carrying any other value as
	/// absent.
	/// </summary>
	public const uint SAVE_VARSION = 0u;
	public uint mSaveVarsion;

	public List<BattleSaveData.SaveBattleLacrymaData>	mData;

	/// <summary>
	/// Clear runs here, so mData is never null on a new instance.
	/// </summary>
	public TutorialLacrymaSaveData()
	{
		Clear();
	}

	public void Clear()
	{
		mData = null;
		mData = new List<BattleSaveData.SaveBattleLacrymaData>();
	}

	/// <summary>
	/// The file is written to application path + SAVEDATA_PATH, named by putting name into
	/// SAVEDATA_NAME; for example, "a" gives "tutorial_lacryma_a.xml".
	/// </summary>
	public void Save(string name)
	{
		mSaveVarsion = SAVE_VARSION;
		CSaveData.save(this, CUtility.getApplicationPath() + Tutorial_BattleLacrymaCreate.SAVEDATA_PATH, string.Format(Tutorial_BattleLacrymaCreate.SAVEDATA_NAME, name), false);
	}

	/// <summary>
	/// A null from CSaveData.load is passed straight through, and a version mismatch also returns
	/// null, so callers cannot tell a missing file from a stale one.
	/// </summary>
	public static TutorialLacrymaSaveData Load(string name)
	{
		TutorialLacrymaSaveData data = (TutorialLacrymaSaveData)CSaveData.load(typeof(TutorialLacrymaSaveData), CUtility.getApplicationPath() + Tutorial_BattleLacrymaCreate.SAVEDATA_PATH, string.Format(Tutorial_BattleLacrymaCreate.SAVEDATA_NAME, name), false);
		if (data != null)
		{
			if (data.mSaveVarsion != SAVE_VARSION)
			{
				return null;
			}
		}
		return data;
	}
}


public class Tutorial_BattleLacrymaCreate : MonoBehaviour
{
	public const string SAVEDATA_PATH = "Assets/Resources/LocalData/Text/";
	
	public const string SAVEDATA_NAME= "tutorial_lacryma_{0}.xml";
	
	private static Tutorial_BattleLacrymaCreate mInstance;

	/// <summary>
	/// Relative weights for picking a type, copied from BattleSetting in Start; only their ratios
	/// matter.
	/// </summary>
	public int SUN_LACRYMA_RATE = 0;
	public int MOON_LACRYMA_RATE = 0;
	public int EARTH_LACRYMA_RATE = 0;
	public int STAR_LACRYMA_RATE = 0;
	public int HEAL_LACRYMA_RATE = 0;

	/// <summary>
	/// Relative weights for picking a size, also copied from BattleSetting in Start.
	/// </summary>
	public int SMALL_LACRYMA_RATE = 0;
	public int MIDDLE_LACRYMA_RATE = 0;
	public int LARGE_LACRYMA_RATE = 0;
	
	private GameObject mBattleUiObj;
	private GameObject mLacrymaPrefab;
	private List<GameObject> mLacrymaList;
	private GameObject mLacrymaClipRoot;
	
	public List<BattleSaveData.SaveBattleLacrymaData>	mData;

	public static Tutorial_BattleLacrymaCreate Instance
	{
		get { return mInstance; }
	}
	public List<GameObject> LacrymaList
	{
		get { return mLacrymaList; }
	}


	/// <summary>
	/// BattleSetting.SetData must run before the rates and LACRYMA_NUM_MAX are read, and
	/// mLacrymaList must exist before CreateLacryma adds to it.
	/// </summary>
	void Start()
	{
		mInstance = this;
		SingletonTemplate<BattleSetting>.Instance.SetData();
		mBattleUiObj		= FTBSUtility.createUIGameObject(FTBSUtility.FindObject(gameObject, "UIRoot"), "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleTopUI.prefab");
		mLacrymaPrefab		= (GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/Lacryma.prefab", typeof(GameObject));
		mLacrymaClipRoot	= FTBSUtility.FindObject(mBattleUiObj, "LacrymaClipRoot");

		SUN_LACRYMA_RATE	= SingletonTemplate<BattleSetting>.Instance.SUN_LACRYMA_RATE;
		MOON_LACRYMA_RATE	= SingletonTemplate<BattleSetting>.Instance.MOON_LACRYMA_RATE;
		EARTH_LACRYMA_RATE	= SingletonTemplate<BattleSetting>.Instance.EARTH_LACRYMA_RATE;
		STAR_LACRYMA_RATE	= SingletonTemplate<BattleSetting>.Instance.STAR_LACRYMA_RATE;
		HEAL_LACRYMA_RATE	= SingletonTemplate<BattleSetting>.Instance.HEAL_LACRYMA_RATE;

		SMALL_LACRYMA_RATE	= SingletonTemplate<BattleSetting>.Instance.SMALL_LACRYMA_RATE;
		MIDDLE_LACRYMA_RATE	= SingletonTemplate<BattleSetting>.Instance.MIDDLE_LACRYMA_RATE;
		LARGE_LACRYMA_RATE	= SingletonTemplate<BattleSetting>.Instance.LARGE_LACRYMA_RATE;
		
		mLacrymaList		= new List<GameObject>();
		
		// The value passed here is not used as a count; CreateLacryma(int) works out the number
		// itself from the current list size.
		CreateLacryma(SingletonTemplate<BattleSetting>.Instance.LACRYMA_NUM_MAX);
		
		mData = new List<BattleSaveData.SaveBattleLacrymaData>();
	}


	/// <summary>
	/// The random spread puts x in -200..200 and y in 85..145 around the fixed height of 115, local
	/// to the clip root.
	/// </summary>
	private void SetLacryma(Tutorial_BattleLacrymaObject lacryma)
	{
		float x = UnityEngine.Random.Range(-200f, 200f);
		int y = 115;
		float z = UnityEngine.Random.Range(-30f, 30f);

		lacryma.SetLocalPosition(new Vector3(x, y + z, 0));
	}

	/// <summary>
	/// Instantiates the prefab under the clip root, sets its data, scatters it and registers it in
	/// mLacrymaList, which Save and Load both walk.
	/// </summary>
	public Tutorial_BattleLacrymaObject CreateLacryma(LACRYMA_TYPE type, LACRYMA_SIZE size, int point)
	{
		GameObject 							obj		 = NGUITools.AddChild(mLacrymaClipRoot, mLacrymaPrefab);
		Tutorial_BattleLacrymaObject	lacryma = obj.SafeGetComponent<Tutorial_BattleLacrymaObject>();
		lacryma.Init(type, size, point);
		SetLacryma(lacryma);
		
		mLacrymaList.Add(obj);
		
		return lacryma;
	}

	/// <summary>
	/// num is replaced by LACRYMA_NUM_MAX minus the current count; with a max of 10 and 7 present,
	/// 3 are made. At the max it returns at once, and above the max the difference is negative and
	/// nothing is made.
	/// </summary>
	public void CreateLacryma(int num)
	{
		if (mLacrymaList.Count != SingletonTemplate<BattleSetting>.Instance.LACRYMA_NUM_MAX)
		{
			num = SingletonTemplate<BattleSetting>.Instance.LACRYMA_NUM_MAX - mLacrymaList.Count;
		}
		else
		{
			return;
		}
		
		if (num < 0)
		{
			return;
		}
		
		for (int i = 0; i < num; ++i)
		{
			LACRYMA_TYPE 					type  = SetNextType();
			LACRYMA_SIZE 					size  = SetNextSize(type);
			int 							point = (int)size;
			// Heal pieces ignore the rolled size and are always MIDDLE, with the point value
			// recomputed from that size.
			if (type == LACRYMA_TYPE.HEAL)
			{
				size  = LACRYMA_SIZE.MIDDLE;
				point = (int)size;
			}
			CreateLacryma(type, size, point);
		}
	}

	/// <summary>
	/// Weighted roulette: the dice falls in 0..total-1 and picks the first slot whose running sum
	/// exceeds it. With weights 0,10,20,30,30,10 and dice 25, the sums are 0,10,30, so slot 2 wins.
	/// </summary>
	public LACRYMA_TYPE SetNextType()
	{
		// The leading 0 weight makes slot 0 unreachable unless every rate is zero, in which case
		// no sum exceeds the dice and selection stays 0.
		int[] my_prob = 
		{
			0,
			SUN_LACRYMA_RATE,
			MOON_LACRYMA_RATE,
			EARTH_LACRYMA_RATE,
			STAR_LACRYMA_RATE,
			HEAL_LACRYMA_RATE
		};
		int total = 0;
		
		for ( int i = 0; i < my_prob.Length; i++ )
		{
			total += my_prob[i];
		}
		
		int dice = UnityEngine.Random.Range( 0, total );
		int add_probability = 0;
		int selection = 0;
		
		for ( int i = 0; i < my_prob.Length; i++ )
		{
			add_probability += my_prob[i];
			
			if ( dice < add_probability )
			{
				selection = i;
				break;
			}
		}
		// Slots map by position into Enum.GetValues, which is ordered by value, so this array must
		// stay aligned with the declaration order of LACRYMA_TYPE.
		return (LACRYMA_TYPE)(int)(Enum.GetValues(typeof(LACRYMA_TYPE)).GetValue(selection));
	}

	/// <summary>
	/// Uses the same roulette as SetNextType over a leading zero plus the three size weights; the
	/// type argument does not affect the roll.
	/// </summary>
	public LACRYMA_SIZE SetNextSize(LACRYMA_TYPE type)
	{
		int[] my_prob = 
		{
			0,
			SMALL_LACRYMA_RATE,
			MIDDLE_LACRYMA_RATE,
			LARGE_LACRYMA_RATE
		};
		int total = 0;
		
		for ( int i = 0; i < my_prob.Length; i++ )
		{
			total += my_prob[i];
		}
		
		int dice = UnityEngine.Random.Range( 0, total );
		int add_probability = 0;
		int selection = 0;
		
		for ( int i = 0; i < my_prob.Length; i++ )
		{
			add_probability += my_prob[i];
			
			if ( dice < add_probability )
			{
				selection = i;
				break;
			}
		}
		return (LACRYMA_SIZE)(int)Enum.GetValues(typeof(LACRYMA_SIZE)).GetValue(selection);
	}

	/// <summary>
	/// mData is rebuilt from the live objects on each call, so it always reflects the current
	/// scene; the freeze flag is always written as false.
	/// </summary>
	public void Save(string name)
	{
		mData.Clear();
		
		List<BattleSaveData.SaveBattleLacrymaData> datas = new List<BattleSaveData.SaveBattleLacrymaData>();
		mLacrymaList.ForEach(n =>
		                     {
			Tutorial_BattleLacrymaObject	lacryma			= n.GetComponent<Tutorial_BattleLacrymaObject>();

			BattleSaveData.SaveBattleLacrymaData data		= new BattleSaveData.SaveBattleLacrymaData();
			data.mIsFreeze = false;
			data.mType		= lacryma.GetLacrymaType();
			data.mSize		= lacryma.GetLacrymaSize();
			data.mPointNum	= lacryma.GetLacrymaPoint();
			data.mPos		= n.GetLocalPosition();
			data.mRotate	= n.transform.localRotation;
			mData.Add(data);
		});
		
		
		// An existing file is loaded only to be cleared, and its list is then replaced by mData,
		// so the result matches a fresh instance.
		TutorialLacrymaSaveData saveData = TutorialLacrymaSaveData.Load(name);
		if (saveData == null)
		{
			saveData = new TutorialLacrymaSaveData();
		}
		else
		{
			saveData.Clear();
		}
		
		saveData.mData = mData;
		saveData.Save(name);
	}
	
	/// <summary>
	/// Returns early without touching the scene when no usable file exists.
	/// </summary>
	public void Load(string name)
	{
		TutorialLacrymaSaveData saveData = TutorialLacrymaSaveData.Load(name);
		if (saveData == null)
		{
			return;
		}
		
		// The list is cleared straight away, so the replacements are added to an empty list even
		// though the old objects may still exist until Unity finishes destroying them.
		mLacrymaList.ForEach(n => { UnityEngine.Object.DestroyObject(n); });
		mLacrymaList.Clear();
		
		saveData.mData.ForEach(n =>
		                       {
			// CreateLacryma gives each piece a random position, which the saved position and
			// rotation then overwrite.
			Tutorial_BattleLacrymaObject	lacryma = CreateLacryma(n.mType, n.mSize, n.mPointNum);
			lacryma.SetLocalPosition(n.mPos);
			lacryma.transform.localRotation = n.mRotate;
		});
	}
}
