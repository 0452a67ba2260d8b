/*
 * On Awake, creates a letterbox prefab under this object and puts it and its direct children on
 * the "System" layer, while deeper descendants keep the prefab's layers.
 */
using UnityEngine;


/// システムのほうのUIRoot
public class SystemUIRoot : MonoBehaviour {

	void Awake()
	{
		CreateLetterBox();
	}
	
	//サポート外の画面比率の端末用にレターボックスを作成
	public void CreateLetterBox()
	{
		//親に持たせる
		GameObject prefab = CYDELIXUtility.createUIGameObject(gameObject,"LocalData/Prefab/UI/LetterBox.prefab");
		//レターボックスのレイヤーをシステムに設定
		prefab.layer = LayerMask.NameToLayer("System");
		//子にも同じレイヤーを設定
		for(int ii = 0;ii < prefab.transform.childCount;ii++)
		{
			prefab.transform.GetChild(ii).gameObject.layer = prefab.layer;
		}
	}
}
