/*
 * Keeps the player's friend entries in one list, where each entry's status marks it as a friend, a
 * sent request or a received request, and routes friend server responses. The load and friend-list
 * responses replace the whole list, and only the friend-list response recounts friend_num; the
 * menu screens also adjust friend_num and edit entries directly. Most other responses go on to
 * FriendMenuScene, while a friend request response goes to FriendMenuScene or BattleResultScene
 * depending on IsFriendMenu, which must be set before it arrives. The Get methods filter by status
 * and return new lists holding the same entry objects.
 */
using System.Collections.Generic;
using static LordaNia.CGameClientProtocol;
using SydeRel;

/// <summary>
/// フレンド情報 (シングルトン)
/// </summary>
public class FriendManager : SingletonTemplate<FriendManager>
{
	/// <summary> フレンドリスト取得用 </summary>
	public List<FriendInfo> friend_info { get; private set; }

	/// <summary> 友達メニュー画面かどうか (フレンドの表示用) </summary>
	public bool IsFriendMenu { get; set; }

	/// <summary> 友達リストの数 (1次キャッシュ) </summary>
	public int friend_num { get; set; }

	public FriendManager()
	{
		// Starts with an empty list so the Get methods return empty lists before any response
		// arrives.
		Init();
	}
	/// <summary> 初期化 </summary>
	private void Init()
	{
		friend_info = new List<FriendInfo>();
		friend_num = 0;
	}
	#region 通信データ
	/// <summary> ゲームデータロード応答 </summary>
	public bool recv_load_friend_r(CJsonRecvParamLoadFriendR param)
	{
		// Replaces the list but leaves friend_num as it was.
		SetFriendInfo(param.friend_info);
		return true;
	}

	/// <summary> フレンドリスト取得応答 </summary>
	public bool recv_friend_list_r(CJsonRecvParamFriendListR param)
	{
		SetFriendInfo(param.friend_info);
		// Counts only FRIEND entries: with 3 friends, 2 sent requests and 1 received request,
		// friend_num becomes 3.
		friend_num = GetFriendList().Count;
		return true;
	}
	/// <summary> 友達リスト取得応答 </summary>
	public bool recv_friend_get_list_r(CJsonRecvParamFriendGetListR param)
	{
		FriendMenuScene.Instance.recv_friend_get_list_r(param);
		return true;
	}

	/// <summary> おすすめリスト取得応答 </summary>
	public bool recv_friend_search_recommend_r(CJsonRecvParamFriendSearchRecommendR param)
	{
		FriendMenuScene.Instance.recv_friend_search_recommend_r(param);
		return true;
	}
	/// <summary> フレンド検索 ID応答 </summary>
	public bool recv_friend_search_id_r(CJsonRecvParamFriendSearchIdR param)
	{
		FriendMenuScene.Instance.recv_friend_search_id_r(param);
		return true;
	}
	/// <summary> フレンド検索 名前応答 </summary>
	public bool recv_friend_search_name_r(CJsonRecvParamFriendSearchNameR param)
	{
		FriendMenuScene.Instance.recv_friend_search_name_r(param);
		return true;
	}
	/// <summary> フレンド申請受信応答 </summary>
	public bool recv_friend_request_r(CJsonRecvParamFriendRequestR param)
	{
		// The flag picks which screen handles this response; false sends it to BattleResultScene.
		if(IsFriendMenu)
		{
			FriendMenuScene.Instance.recv_friend_request_r(param);
		}
		else
		{
			BattleResultScene.Instance.recv_friend_request_r(param);
		}
		return true;
	}
	/// <summary> フレンド申請承諾応答 </summary>
	public bool recv_friend_request_apply_r(CJsonRecvParamFriendRequestApplyR param)
	{
		FriendMenuScene.Instance.recv_friend_request_apply_r(param);
		return true;
	}
	/// <summary> フレンド申請拒否応答 </summary>
	public bool recv_friend_request_reject_r(CJsonRecvParamFriendRequestRejectR param)
	{
		FriendMenuScene.Instance.recv_friend_request_reject_r(param);
		return true;
	}
	/// <summary> フレンド削除応答 </summary>
	public bool recv_friend_delete_r(CJsonRecvParamFriendDeleteR param)
	{
		FriendMenuScene.Instance.recv_friend_delete_r(param);
		return true;
	}
	/// <summary> お気に入り応答 </summary>
	public bool recv_friend_favorite_r(CJsonRecvParamFriendFavoriteR param)
	{
		FriendMenuScene.Instance.recv_friend_favorite_r(param);
		return true;
	}
	#endregion
	#region public関数
	/// <summary> フレンドリストを返す </summary>
	public List<FriendInfo> GetFriendList()
	{
		// FindAll keeps the list's order and yields an empty list when nothing matches.
		List<FriendInfo> list = friend_info.FindAll(
			delegate(FriendInfo n)
			{
				if(n.status == (int)FRIEND_STATUS.FRIEND)
				{
					return true;
				}
				return false;
			}
		);
		return list;
	}
	/// <summary> フレンド申請リストを返す </summary>
	public List<FriendInfo> GetFriendRequestList()
	{
		List<FriendInfo> list = friend_info.FindAll(
			delegate(FriendInfo n)
			{
				if(n.status == (int)FRIEND_STATUS.REQUEST)
				{
					return true;
				}
				return false;
			}
		);
		return list;
	}
	/// <summary> フレンド受信リストを返す </summary>
	public List<FriendInfo> GetFriendReceiveList()
	{
		List<FriendInfo> list = friend_info.FindAll(
			delegate(FriendInfo n)
			{
				if(n.status == (int)FRIEND_STATUS.RECEIVE)
				{
					return true;
				}
				return false;
			}
		);
		return list;
	}
	/// <summary> フレンドリストを入れる </summary>
	public void SetFriendInfo(FriendInfo[] info)
	{
		// The new list does not depend on the array's length but shares its entries; a null array
		// throws ArgumentNullException.
		friend_info = new List<FriendInfo>(info);
	}
	#endregion
}
