// Stands in for the game's server: friends among the players it keeps (list, favorite, delete, requests, searches).
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	public partial class Account
	{
		/// <summary>The friends this player marked as favorites.</summary>
		public HashSet<Account> FavoriteFriends = new HashSet<Account>();
	}

	public partial class Game
	{
		/// <summary>FRIEND_STATUS 1 REQUEST (sent), 3 FRIEND; RESULT_CODE values of the friend functions.</summary>
		public const int FRIEND_REQUEST = 1, FRIEND_FRIEND = 3, ERROR_FRIEND_APPLY_ALREADY_REQUEST = 59, ERROR_FRIEND_APPLY_ALREADY_RECEIVE = 60,
			ERROR_FRIEND_APPLY_ALREADY_FRIEND = 61, ERROR_FRIEND_IS_MAX_SELF = 62, ERROR_FRIEND_IS_MAX_OTHERS = 63;

		private static object FriendInfo(Account me, Account other, int status)
		{
			return new { player_summary_info = Summary(other), status, is_favorite = (byte)(me.FavoriteFriends.Contains(other) ? 1 : 0), is_gift_send = (byte)0 };
		}

		/// <summary>The FRIEND_LIST_R frame: the player's friends and requests, or the found players (status 0).</summary>
		private static void PushFriends(Call c, IEnumerable<Account> found = null)
		{
			Account me = c.Account;
			c.Push(5503, new {
				friend_info = (found == null ? me.Friends.Select(f => FriendInfo(me, f.Key, f.Value)) : found.Select(a => FriendInfo(me, a, 0))).ToArray(),
			});
		}

		/// <summary>The other player named by player_uniqid, or the server's guide (who may have helped; its friend list holds none).</summary>
		private Account OtherPlayer(Call c)
		{
			string uniqid = c.Param["player_uniqid"]?.ToString();
			return Accounts.Append(TutorialGuide()).FirstOrDefault(a => a != c.Account && a.Player.Uniqid.ToString() == uniqid);
		}

		private static int FriendCount(Account a)
		{
			return a.Friends.Values.Count(s => s == FRIEND_FRIEND);
		}

		/// <summary>Players other than this one, with a leader, not already friends or asked.</summary>
		private IEnumerable<Account> Strangers(Account me)
		{
			return Accounts.Where(a => a != me && LeaderOf(a) != null && !me.Friends.ContainsKey(a));
		}

		[Rpc(5510)]
		private void friend_get_list(Call c)
		{
			PushFriends(c);
			c.Result(0);
		}

		[Rpc(5520)]
		private void friend_search_recommend(Call c)
		{
			PushFriends(c, Strangers(c.Account).OrderByDescending(a => a.Player.Level).Take(10));
			c.Result(0);
		}

		[Rpc(5522)]
		private void friend_search_id(Call c)
		{
			string id = c.Str("player_id");
			PushFriends(c, Accounts.Where(a => a != c.Account && LeaderOf(a) != null && a.Player.PlayerId == id));
			c.Result(0);
		}

		[Rpc(5524)]
		private void friend_search_name(Call c)
		{
			string name = c.Str("player_name") ?? string.Empty;
			PushFriends(c, Accounts.Where(a => a != c.Account && LeaderOf(a) != null && name.Length > 0 && a.Player.Name.Contains(name)).Take(10));
			c.Result(0);
		}

		/// <summary>Asks another player: 59 asked already, 60 they asked first, 61 friends already, 62/63 a friend list is full.</summary>
		[Rpc(5530)]
		private void friend_request(Call c)
		{
			Account me = c.Account, other = OtherPlayer(c);
			if (other == null) {
				c.Result(ERROR_GENERIC);
				return;
			}
			me.Friends.TryGetValue(other, out int status);
			int result = status == FRIEND_REQUEST ? ERROR_FRIEND_APPLY_ALREADY_REQUEST : status == FRIEND_RECEIVE ? ERROR_FRIEND_APPLY_ALREADY_RECEIVE
				: status == FRIEND_FRIEND ? ERROR_FRIEND_APPLY_ALREADY_FRIEND : FriendCount(me) >= me.Player.MaxFriend ? ERROR_FRIEND_IS_MAX_SELF
				: FriendCount(other) >= other.Player.MaxFriend ? ERROR_FRIEND_IS_MAX_OTHERS : 0;
			if (result == 0) {
				me.Friends[other] = FRIEND_REQUEST;
				other.Friends[me] = FRIEND_RECEIVE;
			}
			c.Result(result);
		}

		/// <summary>Accepts a request received: both become friends, unless a friend list is full (62/63). No list follows: the client adds the friend to its count itself.</summary>
		[Rpc(5540)]
		private void friend_request_apply(Call c)
		{
			Account me = c.Account, other = OtherPlayer(c);
			int result = other == null || !me.Friends.TryGetValue(other, out int status) || status != FRIEND_RECEIVE ? ERROR_GENERIC
				: FriendCount(me) >= me.Player.MaxFriend ? ERROR_FRIEND_IS_MAX_SELF : FriendCount(other) >= other.Player.MaxFriend ? ERROR_FRIEND_IS_MAX_OTHERS : 0;
			if (result == 0) {
				me.Friends[other] = FRIEND_FRIEND;
				other.Friends[me] = FRIEND_FRIEND;
			}
			c.Result(result);
		}

		/// <summary>Rejects a request (5550) or ends a friendship (5560): the two are strangers again.</summary>
		[Rpc(5550)]
		private void friend_request_reject(Call c)
		{
			Unfriend(c);
		}

		[Rpc(5560)]
		private void friend_delete(Call c)
		{
			Unfriend(c);
		}

		private void Unfriend(Call c)
		{
			Account me = c.Account, other = OtherPlayer(c);
			if (other != null) {
				me.Friends.Remove(other);
				other.Friends.Remove(me);
				me.FavoriteFriends.Remove(other);
				other.FavoriteFriends.Remove(me);
			}
			PushFriends(c);
			c.Result(other == null ? ERROR_GENERIC : 0);
		}

		[Rpc(5570)]
		private void friend_favorite(Call c)
		{
			Account me = c.Account, other = OtherPlayer(c);
			if (other != null && c.Num("is_favorite") != 0) {
				me.FavoriteFriends.Add(other);
			} else if (other != null) {
				me.FavoriteFriends.Remove(other);
			}
			PushFriends(c);
			c.Result(other == null ? ERROR_GENERIC : 0);
		}
	}
}
