/*
 * Describes an evolve material set: a fixed array of ITEM_MAX slots, each an item ID and count,
 * under one ID. The copy constructor copies slot references, so the copy and the source share the
 * same EvolveMaterial objects.
 */
using UnityEngine;
using SydeRel;

//	マスターユニット進化素材データ
public class EvolveMaterial {
	public const int ITEM_MAX = 5;

	public			uint			mId;								//	item id
	public			int				mCount;								//	数

	public EvolveMaterial()				{}
}

//	マスターユニット進化素材データ
public class MasterUnitEvolveMaterialData {
	public			uint			mId;								//	ID
	public			EvolveMaterial[]mItem = new EvolveMaterial[EvolveMaterial.ITEM_MAX];

	public MasterUnitEvolveMaterialData() {}
	//	コピーコンストラクタ
	public MasterUnitEvolveMaterialData(MasterUnitEvolveMaterialData data) 
	{
		mId = data.mId;
		for (int i = 0; i < EvolveMaterial.ITEM_MAX; i++)
		{
			mItem[i] = data.mItem[i];
		}
	}
}
