/*
 * Holds per-level data for special moves: a MasterSpecialLvEffectData maps each level to a
 * MasterSpecialLvEffect with its text and effect IDs, and LoadSpecialLvEffectData fills it.
 */
using System.Collections.Generic;

//------------------------------------
//特殊技レベルアップmasterデータ
//CMasterSpecialLvEffect
//------------------------------------
public class MasterSpecialLvEffect
{

	public string				mInfo;				//説明文
	public string[]				mSpecialEffectId;	//追加効果
	
	//コンストラクタ
	public MasterSpecialLvEffect()
	{
	
	}
}


//------------------------------------
//特殊技レベルアップmasterデータ
//CMasterSpecialLvEffect
//------------------------------------
public class MasterSpecialLvEffectData
{
	//IDは識別名
	public string mId;
	//キーはレベル
	public Dictionary< uint, MasterSpecialLvEffect > mSpecialData;
	
	//コンストラクタ
	public MasterSpecialLvEffectData()
	{
		
	}
	//クローン
	public MasterSpecialLvEffectData(MasterSpecialLvEffectData data)
	{
		mId = data.mId;
		
		// The new dictionary has its own keys, but its MasterSpecialLvEffect values are the same
		// objects as the source's, and a null mSpecialData throws.
		mSpecialData = new Dictionary< uint, MasterSpecialLvEffect >(data.mSpecialData);
	}
}
