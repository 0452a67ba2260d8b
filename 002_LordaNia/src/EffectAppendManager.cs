/*
 * Loads effect-append rows from a CSV resource into a dictionary keyed by id and serves lookups
 * from it. GetData and GetDataList see only what Load has stored since the last Clear.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SydeRel;

public class EffectAppendManager : SydeRel.SingletonTemplate<EffectAppendManager>
{

	public enum EFFECTAPPEND
	{
		ID = 0,
		EFFECT_NAME,
		EFFECT_VALUE
	}

	private Dictionary<string, EffectAppendData>	mEffectAppendDataList;

	public class EffectAppendData
	{
		public string	id;
		public string	effectName;
		public int		effectValue;
	}

	public EffectAppendManager()
	{
		mEffectAppendDataList = new Dictionary<string, EffectAppendData>();
	}

	public void Load()
	{
		// A non-empty table means Load already ran, so repeat calls do nothing until Clear empties
		// it.
		if (mEffectAppendDataList.Count != 0)
			return;

		string path = "AssetBundleData/Common/OnMemory/csv/cl_effect_append.csv";
		UnityEngine.Object obj = FTBSUtility.getResource(path, typeof(UnityEngine.Object));
		if (obj == null)
			return;

		string data = obj.ToString();
		string[][] csvArray = SydeRel.CUtility.parseCsvData(data);

		string	 str;
		for (int i = 0; i < csvArray.Length; i++)
		{
			EffectAppendData m = new EffectAppendData();

			m.id = csvArray[i][(int)EFFECTAPPEND.ID];
			m.effectName = csvArray[i][(int)EFFECTAPPEND.EFFECT_NAME];
			str = csvArray[i][(int)EFFECTAPPEND.EFFECT_VALUE];
			// int.Parse throws on a non-numeric value, so a malformed third field stops the load
			// and keeps the rows added before it.
			m.effectValue = int.Parse(str);

			// Dictionary.Add throws if an id repeats.
			mEffectAppendDataList.Add(m.id, m);
		}
	}
	
	public void Clear()
	{
		if (mEffectAppendDataList != null)
			mEffectAppendDataList.Clear();
	}
	
	public EffectAppendData GetData(string key)
	{
		EffectAppendData m = null;
		// A missing key gives null rather than an exception.
		if (!mEffectAppendDataList.ContainsKey(key))
			return m;
		
		m = mEffectAppendDataList[key];
		return m;
	}
	
	public Dictionary<string, EffectAppendData> GetDataList()
	{
		return mEffectAppendDataList;
	}
}
