/*
 * Drives the menu scene through the base class's Run commands and reads results back through
 * Commands.Show, Label and the static Stuff and itemDB fields, with one scenario per test. The
 * tests get their funds from the menu's debug buttons. Each press of Button_addmoney adds 7000
 * money and 7000 gold, so a test can go from an empty balance to an exact amount. Store tests pick
 * an item by setting the scroll panel's local position and waiting a frame before clicking a store
 * button. Every test ends with NoErrors.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	const string Guns = Window + "Panel_store_guns/";
	const string Confirm = Window + "Panel_buy_confirmation/";

	[Fact]
	public void CatalogueIsFilledAtAwake()
	{
		// Commands.Show returns "path: value", so splitting on ": " and taking the second part
		// leaves the bare value. The 15000 here is the Revolver price that the store test expects
		// later.
		Assert.Equal("15000", Commands.Show("itemDB.cashprice[3]").Split(": ")[1]);
		Assert.Equal("Pistol", itemDB.name[1]);
		Assert.Equal(itemDB.cashprice[36] + 34765, itemDB.bin[36]);
		NoErrors();
	}

	[Fact]
	public void BalanceLabelsShowMatchingCopiesAndRebuildATamperedOne()
	{
		Run("frames 1");
		Assert.Contains("text=\"0\"", Commands.Show(Window + "Panel_topbar/Label_money"));
		// Writing the balance slots directly, without whatever the game keeps beside them, makes
		// the next frame blank the money label and reset both slots to 0.
		Stuff.mg_player_array[10] = 5;
		Stuff.mg_player_array[11] = 9;
		Run("frames 1");
		Assert.Contains("text=\"\"", Commands.Show(Window + "Panel_topbar/Label_money"));
		Assert.Equal(0, Stuff.mg_player_array[10]);
		Assert.Equal(0, Stuff.mg_player_array[11]);
		// One more frame rebuilds the display, so the gold label reads 0 again.
		Run("frames 1");
		Assert.Contains("text=\"0\"", Commands.Show(Window + "Panel_topbar/Label_gold"));
		NoErrors();
	}

	[Fact]
	public void DebugToolsAddMoneyGoldAndXp()
	{
		// After one press of each button, money and gold are 7000 and mg_player_array[0] is 3000.
		// The checks below read these back through the labels and the equip array.
		Run("click " + Window + "Panel_debug/Button_addmoney", "click " + Window + "Panel_debug/Button_addxp", "frames 1");
		Assert.Contains("text=\"7000\"", Commands.Show(Window + "Panel_topbar/Label_money"));
		Assert.Contains("text=\"7000\"", Commands.Show(Window + "Panel_topbar/Label_gold"));
		Assert.Equal(3000, Stuff.mg_player_array[0]);
		Assert.Equal(3000, Stuff.equip[1] / 3 - 1287);
		Assert.Contains("7000, 7000, 7000", Commands.Show(Window + "Panel_debug/Label_moneycheck"));
		Assert.Contains("W1: 000", Commands.Show(Window + "Panel_debug/Label_equiped"));
		Assert.NotNull(GameObject.Find(Window + "Panel_debug/hello"));
		NoErrors();
	}

	[Fact]
	public void StoreBuyOpensNotEnoughThenTheConfirmationWithThePrice()
	{
		// Setting the scroll panel to y 307.5 and waiting a frame selects gun3, the Revolver at
		// 15000. The balance is still 0, so the dialog says Not enough and hides Button_yes.
		Run("set " + Guns + "UIPanel_store_window/UIPanel_smallguns Transform.localPosition (0,307.5,0)", "frames 1", "click " + Guns + "Panel_buttons/Button_buy");
		Assert.Equal("gun3", Stuff.selected_item);
		Assert.Contains("text=\"Not enough\"", Commands.Show(Confirm + "Label_text"));
		Assert.Equal(Confirm + "Button_yes: inactive", Commands.Show(Confirm + "Button_yes"));
		Run("click " + Confirm + "Button_okay");
		// Three presses give 21000, which covers the 15000 price; two presses would give only
		// 14000.
		for (int i = 0; i < 3; i++) Run("click " + Window + "Panel_debug/Button_addmoney");
		Run("click " + Guns + "Panel_buttons/Button_buy");
		Assert.Contains("text=\"Buy  Revolver\"", Commands.Show(Confirm + "Label_text"));
		Assert.Contains("text=\"15000\"", Commands.Show(Confirm + "Label_price"));
		Run("click " + Confirm + "Button_no");
		Assert.Equal(Window + "Panel_buy_confirmation: inactive", Commands.Show(Window + "Panel_buy_confirmation"));
		NoErrors();
	}

	[Fact]
	public void BuyAmmoChargesTheCostAndIsRefusedWithoutMoney()
	{
		// Scroll y 147.5 selects the item whose ammo cost is ammo_cost[2]. The map click and the
		// okay click raise and dismiss a gold popup before ammo is bought with no money.
		Run("set " + Guns + "UIPanel_store_window/UIPanel_smallguns Transform.localPosition (0,147.5,0)", "frames 1", "click " + Window + "Panel_map/location_05_blocker", "click " + Window + "Panel_buy_confirmation_gold/Button_okay", "frames 1", "click " + Guns + "Panel_buttons/Button_buyammo");
		Assert.Equal(0, Stuff.mg_player_array[10]);
		// With 7000, the purchase goes through and the label drops by exactly that ammo cost.
		Run("click " + Window + "Panel_debug/Button_addmoney", "click " + Guns + "Panel_buttons/Button_buyammo", "frames 1");
		Assert.Contains("text=\"" + (7000 - itemDB.ammo_cost[2]) + "\"", Commands.Show(Window + "Panel_topbar/Label_money"));
		NoErrors();
	}

	[Fact]
	public void LocationUnlockAsksForGold()
	{
		// With 0 gold, the unlock popup for location 05 reports Not enough.
		Run("click " + Window + "Panel_map/location_05_blocker");
		Assert.Contains("(Not enough)", Commands.Show(Window + "Panel_buy_confirmation_gold/Label_text"));
		// After one addmoney press (7000 gold), location 06 offers its unlock for 100 gold.
		Run("click " + Window + "Panel_buy_confirmation_gold/Button_okay", "click " + Window + "Panel_debug/Button_addmoney", "click " + Window + "Panel_map/location_06_blocker");
		Assert.Contains("text=\"Unlock  Airport\"", Commands.Show(Window + "Panel_buy_confirmation_gold/Label_text"));
		Assert.Contains("text=\"100\"", Commands.Show(Window + "Panel_buy_confirmation_gold/Label_price"));
		NoErrors();
	}

	[Fact]
	public void PanelsOpenAndClose()
	{
		// Panels open by moving to the origin and close by moving off screen: to (1700, 900) for
		// the bank and to y 1900 for the free gold panel. The z value stays at -20.
		Run("click " + Window + "Panel_buttons/Button_bank");
		Assert.Equal("(0.0, 0.0, -20.0)", Show(Window + "Panel_bank", "Transform.localPosition"));
		Run("click " + Window + "Panel_bank/Button_close");
		Assert.Equal("(1700.0, 900.0, -20.0)", Show(Window + "Panel_bank", "Transform.localPosition"));
		Run("click " + Window + "Panel_bank/Button_free_gold", "click " + Window + "Panel_free_gold/Button_facebook");
		Assert.Equal("(0.0, 0.0, -20.0)", Show(Window + "Panel_facebook", "Transform.localPosition"));
		Run("click " + Window + "Panel_facebook/Button_close", "click " + Window + "Button_freegold");
		Assert.Equal("0", Show(Window + "Panel_freegold", "Transform.localPosition.y"));
		Run("click " + Window + "Panel_freegold/Button_close");
		Assert.Equal("1900", Show(Window + "Panel_freegold", "Transform.localPosition.y"));
		// After these two clicks, the watchreplays pref is 1 and an ad is marked as shown.
		Run("click " + Window + "Panel_replays/Button_close", "click " + Window + "Panel_buttons/Button_rate");
		Assert.Equal(1, PlayerPrefs.GetInt("watchreplays"));
		Assert.True(Stuff.ad_shown);
		Assert.Contains("text=\"Buy\"", Commands.Show(Window + "Panel_combopack/Buy_pack_j/Label"));
		NoErrors();
	}

	[Fact]
	public void StoreActionSavesThePlayerToPrefs()
	{
		// A completed unlock paid with debug gold counts as a store action. Afterwards the prefs
		// hold the player array joined with commas, the equipped weapons and the player level.
		Run("click " + Window + "Panel_debug/Button_addmoney", "click " + Window + "Panel_map/location_05_blocker", "click " + Window + "Panel_buy_confirmation_gold/Button_yes");
		Assert.Equal(string.Join(",", Stuff.mg_bin_array), PlayerPrefs.GetString("mg_bin_array"));
		Assert.Equal("000,000", PlayerPrefs.GetString("weapons_equipped"));
		Assert.Equal(1, PlayerPrefs.GetInt("player_level"));
		NoErrors();
	}
}
