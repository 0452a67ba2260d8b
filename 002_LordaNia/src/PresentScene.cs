using SydeRel;
using static LordaNia.CGameClientProtocol;
using System.Collections.Generic;
using UnityEngine;

// プレゼント画面シーンの管理
public class PresentScene : MonoBehaviour
{
	/// <summary> UIの入っているルートオブジェクト </summary>
	private GameObject mUIRootObj;
	/// <summary> シーンの上に乗っているベースオブジェクト </summary>
	private GameObject mUIBaseObj;
	/// <summary> プレゼント画面のベースUI        </summary>
	PresentUIBase mPresentUIBase;
	/// <summary> 新規ユニットリスト              </summary>
	private List<uint> mNewUnitList;
	/// <summary> 新規ユニットカウント            </summary>
	private int count;
	/// <summary> プレゼント受取結果              </summary>
	private int mReceiveResult;

	/// <summary>
	/// インスタンスの作成
	/// </summary>
	private static PresentScene mInstance = null;
	public static PresentScene Instance
	{
		get { return mInstance; }
	}

	///<summary>
	///UIの入っているルートを返す
	///</summary>
	public GameObject UIRootObj
	{
		get { return mUIRootObj; }
	}

	/// <summary>
	/// オブジェクト生成時に呼ばれる関数
	/// </summary>
	private void Awake()
	{
		// インスタンスの作成
		mInstance = this;
		// UIの入っているルートを探す
		mUIRootObj = GameObject.Find("UIRoot");

        // UIのbaseオブジェクトの生成
        mUIBaseObj = CYDELIXUtility.createUIGameObject(mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/PresentUI/PresentUI_Base.prefab");
        // ベースUIのコンポーネント取得
		mPresentUIBase = mUIBaseObj.GetComponent<PresentUIBase>();

		// スクロールビューのコンポーネントを取得
		ScrollView scrollView = CYDELIXUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();
		// ScrollView内のテストフラグ
		scrollView.testFlg = false;
		// 受取結果
		mReceiveResult = 0;
        // アイテムリスト更新
        RefreshItemList();
		AppManager.ResetMoveLavel();
		AppManager.SetMoveText(SydeRel.SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_PRESENT"));
	}

	// オブジェクトの削除
	private void OnDestroy()
	{
		mInstance = null;
	}

	/// <summary>
	/// プレゼント通知情報一覧
	/// </summary>
	/// <param name="presentInfo">プレゼント通知情報一覧</param>
	public void recv_present_list_r(PresentInfo[] presentInfo)
	{
		// プレゼント通知リストのセットアップ
		mPresentUIBase.SetUpScrollList(presentInfo);
	}

	/// <summary>
	/// プレゼント情報一覧受信
	/// </summary>
	/// <param name="param">プレゼント情報一覧</param>
	public void recv_present_get_list_r(CJsonRecvParamPresentGetListR param)
	{
		// プレゼントアイテムリストのセットアップ
		mPresentUIBase.SetUpPresentItemList();
	}

	/// <summary>
	/// プレゼント情報一部削除受信
	/// </summary>
	/// <param name="param">プレゼント情報一部削除情報</param>
	public void recv_present_delete_r(CJsonRecvParamPresentDeleteR param)
	{
		// プレゼント情報一覧要求
		SydeRel.CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_present_get_list();
	}

	/// <summary>
	/// プレゼント受取受信
	/// </summary>
	/// <param name="receiveResult">受取結果</param>
	public void recv_present_receive_r(int receiveResult)
	{
		// 受取結果
		mReceiveResult = receiveResult;
		// アイテムリスト更新
		RefreshItemList();
	}

	/// <summary>
	/// アイテムリストを更新する
	/// </summary>
	public void RefreshItemList()
	{
		// 新規ユニットリスト取得
		mNewUnitList = UnitDataManager.Instance.GetNewUnitList();
		// 新規ユニットカウント
		count = 0;
		// 新規ユニットチェックへ
		CheckNewFirst();
	}

	/// <summary>
	/// 新規ユニットチェック
	/// </summary>
	private void CheckNewFirst()
	{
		if ( count < mNewUnitList.Count)
		{
			// ユニットコードから獲得済みユニット取得
			UnitDataManager.HaveInfo n = SydeRel.SingletonTemplate<UnitDataManager>.Instance.GetHaveInfoFromUnitId(mNewUnitList[count]);
			// 獲得画面へ
			UnitDetail.Instance.Start(n, () => {},  () => CheckNew(), () => {}, UnitDetail.START_FLAG.TYPE_OBTAIN | UnitDetail.START_FLAG.FLAG_LIST | UnitDetail.START_FLAG.FLAG_SHOW);
		}
		else
		{
			// The present list is re-requested only when the result is 0. RefreshItemList runs
			// either way, once all new units have been shown or straight away if there are none.
			if ( mReceiveResult == 0 )
			{
				// プレゼント情報一覧要求
				NetworkManager.Instance.Protocol.send_present_get_list();
			}
			mPresentUIBase.RefreshItemList(mReceiveResult);
		}
	}

	/// <summary>
	/// 新規ユニットチェック
	/// </summary>
	private void CheckNew()
	{
		// count is the index of the unit currently shown. It advances here and never goes back, so
		// RefreshItemList must reset it before a new pass.
		count++;
		if (count < mNewUnitList.Count )
		{
			// ユニットコードから獲得済みユニット取得
			UnitDataManager.HaveInfo n = SydeRel.SingletonTemplate<UnitDataManager>.Instance.GetHaveInfoFromUnitId(mNewUnitList[count]);
			// 獲得画面へ
			UnitDetail.Instance.Start(n, () => {},  () => CheckNew(), () => {}, UnitDetail.START_FLAG.TYPE_OBTAIN | UnitDetail.START_FLAG.FLAG_LIST | UnitDetail.START_FLAG.FLAG_SHOW);
		}
		else
		{
			if ( mReceiveResult == 0 )
			{
				// プレゼント情報一覧要求
				NetworkManager.Instance.Protocol.send_present_get_list();
			}
			mPresentUIBase.RefreshItemList(mReceiveResult);
		}
	}
}
