/*
 * Tests the loadout screen reached from the map after skipping the tutorial, the path by which the
 * game grants its starting gear. Each test taps slots, list entries and dialog buttons with click
 * commands. It then reads sprites, labels and active states through Show and Label, along with the
 * Stuff fields that record the choice. Tapping a slot empties it at once, but its item list only
 * opens a frame later, so many taps are followed by frames 1. Money comes from the debug panel's
 * add-money button, which tests click between attempts when they need to afford something.
 */
using Xunit;

public class LoadoutTests : Game
{
	/// <summary>
	/// Path prefixes for the loadout panel and for the cash and gold buy dialogs.
	/// </summary>
	const string L = Window + "Panel_loadout/";
	const string Cash = Window + "Panel_buy_confirmation/", Gold = Window + "Panel_buy_confirmation_gold/";

	/// <summary>Owned gear the way the game grants it: skip the tutorial from its pause menu, then open the loadout.</summary>
	public LoadoutTests()
	{
		Run("load tutorial_BZO", "click " + Hud + "Panel/Button_pause", "click " + Hud + "Panel_pause/Button_exit", "frames 12");
		// The pause menu's exit must have brought the game to the map before the loadout button is
		// clicked.
		Assert.Equal("BZO_map", UnityEngine.Application.loadedLevelName);
		Run("click " + Window + "Panel_buttons/Button_loadout", "frames 1");
	}

	/// <summary>
	/// Reads the sprite name of a slot's Image child, which names the item shown in that slot.
	/// </summary>
	static string Sprite(string slot) { return Show(L + slot + "/Image", "UISprite.spriteName"); }
	/// <summary>
	/// Quotes the path so slot names with spaces, such as Select Weapon 1, stay a single argument
	/// of click.
	/// </summary>
	void Tap(string path) { Run("click \"" + path + "\""); }

	[Fact]
	public void OpeningTheLoadoutRedrawsEverySlotFromStuff()
	{
		Assert.Equal("gun1", Sprite("Select Weapon 1"));
		Assert.Equal("equ1", Sprite("Select Equip 1"));
		Assert.Equal("x 3", Label(L + "Select Equip 1/Label"));
		Assert.Equal("equ3", Sprite("Select Equip 2"));
		// Commands.Show gives the path followed by active or inactive. With the map as entry point
		// only the default back button shows, and the locked second weapon slot hides the real
		// one.
		Assert.Equal(L + "button_back_default: active", Commands.Show(L + "button_back_default"));
		Assert.Equal(L + "Select Weapon 2 LOCK: active", Commands.Show(L + "Select Weapon 2 LOCK"));
		Assert.Equal(L + "Select Weapon 2: inactive", Commands.Show(L + "Select Weapon 2"));
		Assert.Equal("Equip", Label(L + "UIPanel_equ/UIGrid_equ/equ1/Buttons_Group_equpment/Button_equip/button_label"));
		// Opening the loadout from the mission panel swaps in the mission back button instead.
		Tap(Window + "Panel_mission/Button_loadout");
		Run("frames 1");
		Assert.Equal(L + "button_back_mission: active", Commands.Show(L + "button_back_mission"));
		Assert.Equal(L + "button_back_default: inactive", Commands.Show(L + "button_back_default"));
		NoErrors();
	}

	[Fact]
	public void ChoosingASlotEmptiesItAndOpensItsListWithEquipBuyOrUnlock()
	{
		Tap(L + "Select Weapon 1");
		// The tap clears the slot to 000 at once and widens its highlight to 400; the item list
		// opens one frame later.
		Assert.Equal("000", Stuff.weapons_equipped[0]);
		Assert.Equal("400", Show(L + "Select Weapon 1/Background_highlight", "Transform.localScale.x"));
		Run("frames 1");
		Assert.Equal(L + "UIPanel_guns: active", Commands.Show(L + "UIPanel_guns"));
		Assert.Equal(L + "UIPanel_armor: inactive", Commands.Show(L + "UIPanel_armor"));
		Assert.Equal("Equip", Label(L + "UIPanel_guns/UIGrid_guns/gun1/Buttons_Group/Button/button_label"));
		Assert.Equal("Buy", Label(L + "UIPanel_guns/UIGrid_guns/gun2/Buttons_Group/Button/button_label"));
		// gun1 is owned, gun2 is for sale and gun10 is locked behind a padlock.
		Assert.Equal("Unlock", Label(L + "UIPanel_guns/UIGrid_guns/gun10/Buttons_Group/Button/button_label"));
		Assert.Equal(L + "UIPanel_guns/UIGrid_guns/gun10/Buttons_Group/padlock: active", Commands.Show(L + "UIPanel_guns/UIGrid_guns/gun10/Buttons_Group/padlock"));
		NoErrors();
	}

	[Fact]
	public void EquippingRecordsTheItemAndClearsItsDuplicate()
	{
		Tap(L + "Select Weapon 1");
		Tap(L + "UIPanel_guns/UIGrid_guns/gun1");
		Run("frames 1");
		// Equipping puts gun1 back in slot 0, redraws the slot's sprite and closes the list.
		Assert.Equal("gun1", Stuff.weapons_equipped[0]);
		Assert.Equal("gun1", Sprite("Select Weapon 1"));
		Assert.Equal(L + "UIPanel_guns: inactive", Commands.Show(L + "UIPanel_guns"));
		Tap(L + "Select Equip 2");
		Tap(L + "UIPanel_equ/UIGrid_equ/equ1/Buttons_Group_equpment/Button_equip");
		Run("frames 1");
		// equ1 now sits at index 15, the Equip 2 slot, and index 14 no longer holds it. The count
		// of 3 moves from the Equip 1 label to Equip 2, while Stuff.equip[3] stays 3.
		Assert.Equal("equ1", Stuff.tech_slot_equipped[15]);
		Assert.Equal("619270421", Stuff.tech_slot_equipped[14]);
		Assert.Equal("x 0", Label(L + "Select Equip 1/Label"));
		Assert.Equal("x 3", Label(L + "Select Equip 2/Label"));
		Assert.Equal("x 0", Label(L + "UIPanel_tech/UIGrid_tech/pow1/Group/Label"));
		Assert.Equal(3, Stuff.equip[3]);
		// Writing Stuff directly is picked up on the next frame: the inventory script reports the
		// new helmet and an armor of 0.
		Stuff.helmet_equipped = "hel2";
		Run("frames 1");
		Assert.Equal("hel2", Show(Window + "Panel_loadout", "loadout_switch_inventory_ZO.equipped_helmet"));
		Assert.Equal("0", Show(Window + "Panel_loadout", "loadout_switch_inventory_ZO.equipped_armor"));
		NoErrors();
	}

	[Fact]
	public void BuyingFromTheLoadoutOpensTheCashOrGoldDialog()
	{
		Tap(L + "Select Weapon 1");
		Tap(L + "UIPanel_guns/UIGrid_guns/gun2");
		// Without funds, the cash dialog says Not enough while still showing the 5500 price. After
		// the debug money it offers the purchase with a yes button.
		Assert.Equal("Not enough", Label(Cash + "Label_text"));
		Assert.Equal("5500", Label(Cash + "Label_price"));
		Tap(Cash + "Button_okay");
		Tap(Window + "Panel_debug/Button_addmoney");
		Tap(L + "Select Weapon 1");
		Tap(L + "UIPanel_guns/UIGrid_guns/gun2");
		Assert.Equal("Buy  Magnum", Label(Cash + "Label_text"));
		Assert.Equal(Cash + "Button_yes: active", Commands.Show(Cash + "Button_yes"));
		Tap(Cash + "Button_no");
		Tap(L + "Select Weapon 1");
		Tap(L + "UIPanel_guns/UIGrid_guns/gun10");
		// gun10 and locked equipment slots open the gold dialog instead; unlocking gun10 costs 10
		// gold.
		Assert.Equal("Unlock  Bullex Intimidator", Label(Gold + "Label_text"));
		Assert.Equal("10", Label(Gold + "Label_price"));
		Tap(Gold + "Button_no");
		Tap(L + "Select Equip 3 LOCK");
		Tap(Gold + "Button_no");
		Tap(L + "Select Equip 2");
		Run("frames 1");
		// Buying equ2 from its list row opens the gold dialog at 4 and records equ2 as the
		// selected item.
		Tap(L + "UIPanel_equ/UIGrid_equ/equ2/Buttons_Group_equpment/Button_buy");
		Assert.Equal("Buy  Slow Motion", Label(Gold + "Label_text"));
		Assert.Equal("4", Label(Gold + "Label_price"));
		Assert.Equal("equ2", Stuff.selected_item);
		NoErrors();
	}

	[Fact]
	public void LockedSlotOpensTheUnlockDialogWithItsPrice()
	{
		// No money has been added yet, so the Tech 3 unlock reports Not enough and offers the
		// add-money button.
		Tap(L + "Tech 3 LOCK");
		Assert.Equal("Not enough", Label(Gold + "Label_text"));
		Assert.Equal(Gold + "Button_add_money: active", Commands.Show(Gold + "Button_add_money"));
		Tap(Gold + "Button_okay");
		Tap(Window + "Panel_debug/Button_addmoney");
		// With money added, unlocking the second weapon slot shows a price of 30 and sets the
		// store category to Unlock_Slot.
		Tap(L + "Select Weapon 2 LOCK");
		Assert.Equal("Unlock  Weapon Slot", Label(Gold + "Label_text"));
		Assert.Equal("30", Label(Gold + "Label_price"));
		Assert.Equal("Unlock_Slot", Stuff.store_category);
		NoErrors();
	}

	[Fact]
	public void NonStopSlotOpensItsListWhileNotOwned()
	{
		Tap(L + "Select NonStop");
		// The NonStop highlight is 220 wide, against 400 for a weapon slot.
		Assert.Equal("220", Show(L + "Select NonStop/Background_highlight", "Transform.localScale.x"));
		Run("frames 1");
		Assert.Equal(L + "UIPanel_nonstop: active", Commands.Show(L + "UIPanel_nonstop"));
		Tap(L + "UIPanel_nonstop/UIGrid_nonstop/pow7");
		// Tapping pow7 selects it. With no money added, the gold dialog's text reads Not enough.
		Assert.Equal("pow7", Stuff.selected_item);
		Assert.Equal(Gold + "Label_text: active text=\"Not enough\"", Commands.Show(Gold + "Label_text"));
		NoErrors();
	}
}
