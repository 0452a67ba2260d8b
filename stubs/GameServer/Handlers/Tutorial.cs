// Stands in for the game's server: the tutorial's helper and its end, and the step flags (4000-4010) the tutorial resumes from.
using System.Linq;

namespace GameServer
{
	public partial class Game
	{
		/// <summary>PLAYER_FLAG_UPDATE_R, TUTORIAL_GET_RENTAL_PLAYER_INFO_R.</summary>
		public const int PLAYER_FLAG_UPDATE_R = 5111, TUTORIAL_GET_RENTAL_PLAYER_INFO_R = 21002;

		/// <summary>The guide who lends the new player a leader in the first quest: a player of the server's own, never listed as an account.</summary>
		Account mTutorialGuide;

		/// <summary>The guide, made on first use with the rarest unit of cl_unit (column 3) as leader.</summary>
		public Account TutorialGuide()
		{
			if (mTutorialGuide == null) {
				string[] best = Master.Rows("cl_unit").OrderByDescending(r => Master.U(r, 3)).First();
				var guide = new Account { Uuid = string.Empty };
				guide.Player.Uniqid = NewId();
				guide.Player.Name = "Guide";
				guide.Player.Level = 10;
				var unit = new Unit { Uniqid = NewId(), UnitId = Master.U(best, 0), Level = 10 };
				guide.Units.Add(unit);
				guide.Teams[0].Units[0] = unit.Uniqid;
				mTutorialGuide = guide;
			}
			return mTutorialGuide;
		}

		/// <summary>Marks a tutorial step done (while the tutorial is not cleared) and tells the client.</summary>
		public void TutorialStep(Call c, uint flag)
		{
			Player p = c.Account.Player;
			if (!p.Flags.Contains(FLAG_TUTORIAL_CLEAR) && p.Flags.Add(flag)) {
				c.Push(PLAYER_FLAG_UPDATE_R, new { flag_id = flag, value = (byte)1 });
			}
		}

		[Rpc(21000)]
		private void tutorial_get_rental_player(Call c)
		{
			c.Push(TUTORIAL_GET_RENTAL_PLAYER_INFO_R, new { player_summary_info = new[] { Summary(TutorialGuide()) } });
			c.Result(0);
		}

		[Rpc(21010)]
		private void tutorial_clear(Call c)
		{
			TutorialStep(c, FLAG_TUTORIAL_CLEAR);
			c.Result(0);
		}
	}
}
