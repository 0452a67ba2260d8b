// Stands in for the game's server: the account-link page's part in a data transfer (an outside web service that binds an account to a device).
namespace GameServer
{
	public partial class Game
	{
		/// <summary>What the account-link page does when the player signs in on a new device: the account now answers to
		/// that device's UUID, and no longer to the old one.</summary>
		public void LinkDevice(Account account, string uuid)
		{
			lock (mLock) {
				mAccounts.Remove(account.Uuid);
				account.Uuid = uuid;
				mAccounts[uuid] = account;
			}
		}
	}
}
