/*
 * Drives the game's unit menu end to end against the in-process server. Each test prepares the
 * returning player's account on the server, logs in, opens the unit menu and clicks through one
 * sub screen: team edit, strengthen, sell, list, detail, evolve or equip. It then checks that the
 * server's Account and the client's managers (PlayerData, UnitDataManager, ItemDataManager) agree
 * on the result. Units handles login and navigation, while Spare and ClickIcon find a unit held
 * outside every team and click its on-screen icon by the parent/name path host.Click takes.
 */
using System;
using System.Linq;
using GameServer;
using Host;
using UnityEngine;
using Xunit;

namespace HostTests
{
	/// <summary>The unit menu: from home's footer into UnitScene, each sub screen to its server function and result.</summary>
	[Collection("Engine")]
	public class UnitTests
	{
		/// <summary>The returning player, changed by prepare on the server before the login, on the unit menu's top.</summary>
		static GameHost Units(Action<Account, Game> prepare)
		{
			GameHost host = Play.Returning();
			// prepare runs before the title is clicked, so its changes to the account and game
			// reach the client through the login's own responses.
			prepare(Play.Player(host), host.Server.Game);
			host.Click("title_bg_sprite");
			host.Until("QuestScene", 1500);
			host.Click("Button_Unit");
			// Waits for the unit menu's Strength button; the extra frames let the menu finish
			// building before a test clicks.
			host.Until("Strength");
			host.Frames(30);
			return host;
		}

		/// <summary>1000 money; 100100002 and 100100003 stand outside any team.</summary>
		static void SpareUnits(Account a, Game g)
		{
			// Only the free money is set; the account's units stay as Play.Returning made them.
			a.Player.Money[Player.MONEY_FREE] = 1000;
		}

		static Unit Spare(GameHost host, uint unitId)
		{
			Account a = Play.Player(host);
			// Every team's slots are searched, so a unit placed in any team is passed over; First
			// throws if no unit of that id is free, which fails the test early.
			return a.Units.First(u => u.UnitId == unitId && !a.Teams.Any(t => t.Units.Contains(u.Uniqid)));
		}

		/// <summary>Clicks the list icon that shows the unit.</summary>
		static void ClickIcon(GameHost host, ulong uniqid)
		{
			// Only active icons named Icon_ with a unit_uniqid equal to uniqid match; the
			// null-conditional chain skips icons that show no unit.
			UnitIcon icon = UnityEngine.Object.FindObjectsOfType<UnitIcon>().First(i => i.gameObject.activeInHierarchy && i.name.StartsWith("Icon_") && i.HaveInfo?.inf?.unit_uniqid == uniqid);
			// The path joins parent and icon name because many icons share a name.
			host.Click(icon.transform.parent.name + "/" + icon.name);
		}

		/// <summary>A swipe on the team pages turns to the second team, whose leader is replaced; leaving sends it, now the main team.</summary>
		[Fact]
		public void TeamEditSendsTheChangedTeamWhenLeaving()
		{
			using (GameHost host = Units(SpareUnits)) {
				Account a = Play.Player(host);
				Unit mira = Spare(host, 100100002);
				// A leftward swipe from x 300 to 240 at the same height turns to the next team
				// page.
				host.Run("drag 300 480 240 480");
				host.Frames(30);
				Assert.Equal(1u, PlayerData.Instance.MainTeamId);
				host.Click("1/CharaIcon_1");
				host.Frames(30);
				ClickIcon(host, mira.Uniqid);
				host.Until("Strength");
				host.Frames(30);
				Assert.Contains("Moon Leader", GameHost.Screen());
				// Before leaving, the server still has the old leader, so the edit is held on the
				// client until BackBtn sends it.
				Assert.NotEqual(mira.Uniqid, a.Teams[1].Units[0]);
				Assert.Empty(host.Exceptions);
				host.Click("BackBtn");
				host.Until("QuestScene");
				Assert.Equal(mira.Uniqid, a.Teams[1].Units[0]);
				Assert.Equal(1u, a.Player.MainTeamIdx);
			}
		}

		[Fact]
		public void ATeamOverTheCostLimitIsRefusedWithTheGamesMessage()
		{
			// Team 0 gets every owned unit plus an empty 0 slot, which the screen shows as cost 24
			// against the limit 10.
			using (GameHost host = Units((a, g) => a.Teams[0].Units = a.Units.Select(u => u.Uniqid).Append(0ul).ToArray())) {
				Account a = Play.Player(host);
				// ToArray copies the slots, so the final comparison catches both a changed and a
				// replaced array.
				ulong[] before = a.Teams[0].Units.ToArray();
				Assert.Contains("24/10", GameHost.Screen());
				host.Click("BackBtn");
				host.Until("window/ptn1/button1");
				Assert.Contains("This team's cost is over your limit.", GameHost.Screen());
				host.Click("window/ptn1/button1");
				host.Until("Strength");
				Assert.Equal("UnitScene", Application.loadedLevelName);
				// After the refusal the server's team is unchanged and the player stays in
				// UnitScene.
				Assert.Equal(before, a.Teams[0].Units);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>Strength, the base, the material screen, one material, back to the confirmation (cost shown) and OK.</summary>
		static void ChooseStrengthen(GameHost host, Unit unit, Unit material)
		{
			host.Click("Strength");
			// Each pause lets the next screen build before its button or icon is clicked.
			host.Frames(30);
			ClickIcon(host, unit.Uniqid);
			host.Frames(30);
			host.Click("BtnSelect");
			host.Frames(30);
			ClickIcon(host, material.Uniqid);
			host.Frames(10);
			host.Click("BtnOK");
			host.Frames(30);
		}

		[Fact]
		public void StrengthenSpendsTheMaterialAndMoneyAndRaisesTheBase()
		{
			using (GameHost host = Units(SpareUnits)) {
				Account a = Play.Player(host);
				Unit aren = a.Units[0], mira = Spare(host, 100100002);
				ChooseStrengthen(host, aren, mira);
				// One material costs 100, which is why the money later reads 1000 − 100 = 900.
				Assert.Equal(100, UnitScene.Instance.StrengthMoney);
				host.Click("BtnSelect"); // back to the materials, the list sorted again: the base stays Aren
				host.Frames(30);
				host.Click("Sort");
				host.Frames(30);
				host.Click("Sort_1");
				host.Frames(30);
				host.Click("BtnOK");
				host.Frames(30);
				// Re-sorting the material list must not change the chosen base unit.
				Assert.Equal(aren.Uniqid, UnitScene.Instance.GetUnitCrrHaveInfo().inf.unit_uniqid);
				host.Click("BtnOK");
				host.Until("BtnYes");
				// Mira counts as rare, so a second confirmation comes before the strengthen is
				// sent.
				Assert.Contains("Rare units are among the materials.", GameHost.Screen());
				host.Click("BtnYes");
				host.Frames(200);
				// The touch dismisses the result animation after its 200 frames.
				host.Run("touch");
				host.Frames(100);
				Assert.Contains("Strengthened", GameHost.Screen());
				Assert.DoesNotContain(mira, a.Units);
				Assert.False(UnitDataManager.Instance.unit_info.ContainsKey(mira.Uniqid));
				Assert.Equal(900u, a.Player.Money[Player.MONEY_FREE]);
				Assert.Equal(900u, PlayerData.Instance.GetMoney(MONEY_TYPE.FREE));
				// The gained exp scales with the success type: type 1 gives 100, type 2 gives 150,
				// type 3 gives 200.
				Assert.Equal(100 * (1 + 0.5 * ((int)UnitScene.Instance.StrengthSuccessType - 1)), aren.Exp);
				Assert.Equal(2u, aren.Level);
				Assert.Equal(2u, UnitDataManager.Instance.unit_info[aren.Uniqid].level);
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void StrengthenWithTooLittleMoneyCannotTakeAMaterial()
		{
			// 50 is below the 100 one material costs, so the material can't be paid for.
			using (GameHost host = Units((a, g) => { SpareUnits(a, g); a.Player.Money[Player.MONEY_FREE] = 50; })) {
				Account a = Play.Player(host);
				Unit aren = a.Units[0], mira = Spare(host, 100100002);
				ChooseStrengthen(host, aren, mira);
				Assert.Equal(0, UnitScene.Instance.StrengthMoney);
				// With its collider off, OK can't be pressed, so nothing reaches the server and
				// Mira and Aren's exp stay as they were.
				Assert.False(GameHost.Find("BtnOK").GetComponent<BoxCollider>().enabled);
				Assert.Contains(mira, a.Units);
				Assert.Equal(0d, aren.Exp);
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void SellRemovesTheUnitsAndPaysButKeepsALockedOne()
		{
			// The lock is set on the server before login, so the sell list receives the unit
			// already locked.
			using (GameHost host = Units((a, g) => { SpareUnits(a, g); a.Units.First(u => u.UnitId == 100100003).IsLocked = 1; })) {
				Account a = Play.Player(host);
				Unit mira = Spare(host, 100100002), gale = Spare(host, 100100003);
				host.Click("Sell");
				host.Frames(30);
				UnitIcon locked = UnityEngine.Object.FindObjectsOfType<UnitIcon>().First(i => i.gameObject.activeInHierarchy && i.HaveInfo?.inf?.unit_uniqid == gale.Uniqid);
				// A locked unit's icon is shown but can't be picked for sale.
				Assert.False(locked.GetComponent<UIButtonOnClick>().IsOnClickActive);
				ClickIcon(host, mira.Uniqid);
				host.Click("BtnOK");
				host.Until("BtnYes");
				host.Click("BtnYes");
				host.Frames(30);
				Assert.Contains("Rare units are among them.", GameHost.Screen());
				// The first BtnYes confirms the sale; this one answers the rare-unit warning.
				host.Click("BtnYes");
				host.Frames(60);
				Assert.DoesNotContain(mira, a.Units);
				Assert.Contains(gale, a.Units);
				// 1000 plus the 300 Mira sells for gives 1300; the locked unit stays.
				Assert.Equal(1300u, a.Player.Money[Player.MONEY_FREE]);
				Assert.Equal(1300u, PlayerData.Instance.GetMoney(MONEY_TYPE.FREE));
				Assert.False(UnitDataManager.Instance.unit_info.ContainsKey(mira.Uniqid));
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>List, then the detail of the unit's icon.</summary>
		static void OpenDetail(GameHost host, Unit unit)
		{
			host.Click("List");
			host.Frames(30);
			ClickIcon(host, unit.Uniqid);
			host.Frames(60);
		}

		[Fact]
		public void TheListSortsByTheChosenKeyAndOpensAUnitsDetail()
		{
			using (GameHost host = Units(SpareUnits)) {
				host.Click("List");
				host.Frames(30);
				host.Click("Sort");
				host.Frames(30);
				Assert.Contains("button Sort_4", GameHost.Screen());
				host.Click("Sort_4");
				host.Frames(30);
				Assert.DoesNotContain("button Sort_", GameHost.Screen()); // the sort buttons closed with their window
				// Sort_4 is the HP key, and the choice is saved in the game's save data.
				Assert.Equal(UnitScene.SortType.HP, GameSaveData.GetEtcSaveData().mUnitSortType);
				int[] hps = UnitScene.Instance.GetUnitHaveInfo().Select(h => h.dat.HpValue).ToArray();
				// Either direction passes, as long as the list is in order by HP.
				Assert.True(hps.SequenceEqual(hps.OrderBy(h => h)) || hps.SequenceEqual(hps.OrderByDescending(h => h)));
				// The server's order is not already ascending by HP, so a passing sort check means
				// the list was really re-sorted.
				Assert.NotEqual(hps.OrderBy(h => h), Play.Player(host).Units.Select(u => UnitDataManager.CreateUnitData(u.UnitId).HpValue));
				UnitDataManager.HaveInfo first = UnitScene.Instance.GetUnitHaveInfo()[0];
				ClickIcon(host, first.inf.unit_uniqid);
				host.Frames(60);
				Assert.Contains("label  " + first.dat.Name, GameHost.Screen());
				Assert.Contains("MAXLv10", GameHost.Screen());
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void TheDetailShowsTheUnitTogglesItsLockAndClearsItsNewMark()
		{
			using (GameHost host = Units(SpareUnits)) {
				Unit mira = Spare(host, 100100002);
				// Mira starts with the new mark set on the server.
				Assert.Equal(1, mira.IsNew);
				OpenDetail(host, mira);
				string screen = GameHost.Screen();
				Assert.Contains("label  Mira", screen);
				Assert.Contains("label  550", screen);
				Assert.Contains("label  ★★★", screen);
				host.Click("LockBtn");
				host.Frames(5);
				host.Click("UnitUI_Detail(Clone)/PageTitle/BackBtn");
				host.Frames(100);
				Assert.Contains("Unit List", GameHost.Screen());
				// The lock toggle and the cleared new mark are on the server by the time the list
				// is back.
				Assert.Equal(1, mira.IsLocked);
				Assert.Equal(0, mira.IsNew);
				Assert.Equal(1, UnitDataManager.Instance.unit_info[mira.Uniqid].is_locked);
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void EvolveTurnsTheUnitIntoItsEvolvedFormForItemsAndMoney()
		{
			using (GameHost host = Units((a, g) => {
				SpareUnits(a, g);
				a.Player.Money[Player.MONEY_FREE] = 5000;
				// A fresh id from g.NewId keeps the unit clear of the starter units' ids.
				a.Units.Add(new Unit { Uniqid = g.NewId(), UnitId = 100300001, Level = 10 }); // at its max level
				a.Items.Add(new Item { Uniqid = g.NewId(), ItemId = 200001, Amount = 3 });
			})) {
				Account a = Play.Player(host);
				Unit pip = a.Units.Last();
				host.Click("Evolve");
				host.Frames(30);
				ClickIcon(host, pip.Uniqid);
				host.Frames(60);
				string screen = GameHost.Screen();
				Assert.Contains("label  Pip+", screen);
				Assert.Contains("label  2/2", screen);
				Assert.Contains("label  2000", screen);
				host.Click("BtnOK");
				// The evolve animation needs about 900 frames before the touch can dismiss it.
				host.Frames(900);
				host.Run("touch");
				host.Frames(100);
				Assert.Contains("label  Pip+", GameHost.Screen());
				Assert.Equal(100300002u, pip.UnitId);
				Assert.Equal(1u, pip.EvolveCount);
				Assert.Equal(100300002u, UnitDataManager.Instance.unit_info[pip.Uniqid].unit_id);
				Assert.Contains(100300002u, a.UnitBook);
				// 3 items minus the 2 the evolution takes leaves 1.
				Assert.Equal(1u, a.Items.Single(i => i.ItemId == 200001).Amount);
				// 5000 minus the 2000 shown on the confirmation leaves 3000.
				Assert.Equal(3000u, a.Player.Money[Player.MONEY_FREE]);
				Assert.Equal(3000u, PlayerData.Instance.GetMoney(MONEY_TYPE.FREE));
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void EquipPutsTheChosenItemInTheUnitsSlot()
		{
			using (GameHost host = Units((a, g) => { SpareUnits(a, g); a.Items.Add(new Item { Uniqid = g.NewId(), ItemId = 200600102, Amount = 1 }); })) {
				Account a = Play.Player(host);
				Unit mira = Spare(host, 100100002);
				Item sword = a.Items.Last();
				host.Click("Equip");
				host.Frames(30);
				ClickIcon(host, mira.Uniqid);
				host.Frames(60);
				// Icon_1 is the first item in the equip list, the only one the account was given.
				host.Click("Icon_1");
				host.Until("BtnYes");
				Assert.Contains("label  Iron Sword", GameHost.Screen());
				host.Click("BtnYes");
				host.Frames(60);
				Assert.Contains("Equip: Unit", GameHost.Screen());
				// Assert.Same requires the unit to hold the very Item object in the account's item
				// list, not a copy.
				Assert.Same(sword, mira.Equip);
				Assert.Equal(mira.Uniqid, sword.EquipUnit);
				// Both directions of the link, unit to item and item to unit, are checked on the
				// client as well.
				Assert.Equal(sword.Uniqid, UnitDataManager.GetEquipUniqId(UnitDataManager.Instance.unit_info[mira.Uniqid]));
				Assert.Equal(mira.Uniqid, ItemDataManager.Instance.item_info[sword.Uniqid].equip_unit_uniqid);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>A new item picked for the unit: its window offers Equip, not Swap, and the view clears its new mark on the server.</summary>
		[Fact]
		public void ANewItemsWindowOffersEquipAndClearsItsNewMark()
		{
			// Money is left untouched here; only the item matters for the window.
			using (GameHost host = Units((a, g) => a.Items.Add(new Item { Uniqid = g.NewId(), ItemId = 200600102, Amount = 1 }))) {
				Item sword = Play.Player(host).Items.Last();
				host.Click("Equip");
				host.Frames(30);
				ClickIcon(host, Spare(host, 100100002).Uniqid);
				host.Frames(60);
				host.Click("Icon_1");
				host.Until("BtnYes");
				host.Frames(30);
				Assert.Contains("label  Equip\n", GameHost.Screen());
				// Just viewing the item's window clears its new mark on the server, without
				// pressing Equip.
				Assert.Equal(0, sword.IsNew);
				Assert.Empty(host.Exceptions);
			}
		}
	}
}
