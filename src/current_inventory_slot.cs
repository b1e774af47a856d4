/*
 * Empties a loadout slot when it is clicked and keeps only the last clicked slot highlighted.
 * OnClick records the slot's object name in Stuff.inventory_slot and reads the item sprite still
 * shown in the matching Panel_loadout entry. It then clears that slot's equipped value and puts a
 * faded placeholder in its image. For tech slots, PutBackInventory uses the captured sprite name
 * to return one unit of that item to Stuff.equip. Each frame, every slot whose name differs from
 * Stuff.inventory_slot shrinks its highlight to zero.
 */
using UnityEngine;

/// <summary>
/// current_inventory_slot.
/// </summary>
[System.Serializable]
public class current_inventory_slot : MonoBehaviour
{
	/// <summary>
	/// The name of the sprite.
	/// </summary>
	public string sprite_name;

	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update()
	{
		// Scaling to zero hides the highlight, so a slot loses it on the first frame after another
		// slot's click changes Stuff.inventory_slot.
		if(Stuff.inventory_slot != this.name) this.transform.Find("Background_highlight").transform.localScale = new Vector2(0, 0);
	}

	/// <summary>
	/// Raises the click event.
	/// </summary>
	public virtual void OnClick()
	{
		// Slots are identified only by GameObject name, so the names in the switch below must
		// match the scene objects exactly.
		Stuff.inventory_slot = this.name;
		Stuff.inventory_button_clicked = true;
		// This must run before the switch and the image reset. It captures the sprite under the
		// Panel_loadout child named after this slot, which is the only way PutBackInventory knows
		// what to return.
		sprite_name = ((UISprite)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot + "/Image").GetComponent(typeof(UISprite))).spriteName;

		// Each case sizes the highlight for its slot type and clears what the slot held. Weapons
		// become "000"; armor, helmet and shoes become "0"; equip slots show a faded "x 0"; tech
		// slots hide Powerup and return their item. Unmatched names change nothing here.
		switch (this.name)
		{
			case "Select Weapon 1":
				this.transform.Find("Background_highlight").transform.localScale = new Vector2(400, 130);
				Stuff.weapons_equipped[0] = "000";
				break;
			
			case "Select Weapon 2":
				this.transform.Find("Background_highlight").transform.localScale = new Vector2(400, 130);
				Stuff.weapons_equipped[1] = "000";
				break;

			case "Select Armor":
				this.transform.Find("Background_highlight").transform.localScale = new Vector2(180, 200);
				Stuff.armor_equipped = "0";
				break;

			case "Select Helmet":
				this.transform.Find("Background_highlight").transform.localScale = new Vector2(120, 120);
				Stuff.helmet_equipped = "0";
				break;

			case "Select Shoes":
				this.transform.Find("Background_highlight").transform.localScale = new Vector2(180, 180);
				Stuff.shoes_equipped = "0";
				break;

			case "Select Equip 1":
				this.transform.Find("Background_highlight").transform.localScale = new Vector2(175, 110);
				((UILabel)this.transform.Find("Label").GetComponent(typeof(UILabel))).text = "x 0";
				((UILabel)this.transform.Find("Label").GetComponent(typeof(UILabel))).color = new Color32(0, 0, 0, 200);
				break;

			case "Select Equip 2":
				this.transform.Find("Background_highlight").transform.localScale = new Vector2(175, 110);
				((UILabel)this.transform.Find("Label").GetComponent(typeof(UILabel))).text = "x 0";
				((UILabel)this.transform.Find("Label").GetComponent(typeof(UILabel))).color = new Color32(0, 0, 0, 200);
				break;

			case "Select Equip 3":
				this.transform.Find("Background_highlight").transform.localScale = new Vector2(175, 110);
				((UILabel)this.transform.Find("Label").GetComponent(typeof(UILabel))).text = "x 0";
				((UILabel)this.transform.Find("Label").GetComponent(typeof(UILabel))).color = new Color32(0, 0, 0, 200);
				break;

			case "Select Equip 4":
				this.transform.Find("Background_highlight").transform.localScale = new Vector2(175, 110);
				((UILabel)this.transform.Find("Label").GetComponent(typeof(UILabel))).text = "x 0";
				((UILabel)this.transform.Find("Label").GetComponent(typeof(UILabel))).color = new Color32(0, 0, 0, 200);
				break;

			case "Select NonStop":
				this.transform.Find("Background_highlight").transform.localScale = new Vector2(220, 100);
				break;

			case "Tech 1":
				this.transform.Find("Background_highlight").transform.localScale = new Vector2(180, 100);
				this.transform.Find("Powerup").transform.localScale = new Vector2(0, 0);
				PutBackInventory();
				break;

			case "Tech 2":
				this.transform.Find("Background_highlight").transform.localScale = new Vector2(180, 100);
				this.transform.Find("Powerup").transform.localScale = new Vector2(0, 0);
				PutBackInventory();
				break;

			case "Tech 3":
				this.transform.Find("Background_highlight").transform.localScale = new Vector2(180, 100);
				this.transform.Find("Powerup").transform.localScale = new Vector2(0, 0);
				PutBackInventory();
				break;

			case "Tech 4":
				this.transform.Find("Background_highlight").transform.localScale = new Vector2(180, 100);
				this.transform.Find("Powerup").transform.localScale = new Vector2(0, 0);
				PutBackInventory();
				break;

			case "Tech 5":
				this.transform.Find("Background_highlight").transform.localScale = new Vector2(180, 100);
				this.transform.Find("Powerup").transform.localScale = new Vector2(0, 0);
				PutBackInventory();
				break;
		}

		// The placeholder is picked by name prefix, tested in order, rather than by the switch
		// above. Equip and NonStop slots match no prefix and get the blank, zero-scaled image.
		if(this.name.Substring(0, 4) == "Tech")
		{
			((UISprite)this.transform.Find("Image").GetComponent(typeof(UISprite))).spriteName = "lightning";
			((UISprite)this.transform.Find("Image").GetComponent(typeof(UISprite))).color = new Color32(0, 0, 0, 100);
			this.transform.Find("Image").transform.localScale = new Vector2(27, 70);
			this.transform.Find("Image").transform.localPosition = new Vector3(0, 10, -2);
		}
		else if(this.name.Substring(0, 8) == "Select W")
		{
			((UISprite)this.transform.Find("Image").GetComponent(typeof(UISprite))).spriteName = "gun1";
			((UISprite)this.transform.Find("Image").GetComponent(typeof(UISprite))).color = new Color32(0, 0, 0, 50);
			// The icon size is a fixed itemDB.spriteSize entry scaled down: weapons use 0.5, armor
			// and shoes 0.4, and the helmet 0.3.
			this.transform.Find("Image").transform.localScale = itemDB.spriteSize[1] * 0.5f;
			// Clears any rotation left over from the item shown before.
			this.transform.Find("Image").transform.localEulerAngles = new Vector3(0, 0, 0);
		}
		else if(this.name.Substring(0, 8) == "Select A")
		{
			((UISprite)this.transform.Find("Image").GetComponent(typeof(UISprite))).spriteName = "arm3";
			((UISprite)this.transform.Find("Image").GetComponent(typeof(UISprite))).color = new Color32(0, 0, 0, 50);
			this.transform.Find("Image").transform.localScale = itemDB.spriteSize[38] * 0.4f;
			this.transform.Find("Image").transform.localEulerAngles = new Vector3(0, 0, 0);
		}
		else if(this.name.Substring(0, 9) == "Select He")
		{
			((UISprite)this.transform.Find("Image").GetComponent(typeof(UISprite))).spriteName = "hel1";
			((UISprite)this.transform.Find("Image").GetComponent(typeof(UISprite))).color = new Color32(0, 0, 0, 50);
			this.transform.Find("Image").transform.localScale = itemDB.spriteSize[49] * 0.3f;
			// Helmet and shoe icons are offset vertically, up 15 or down 10, instead of having
			// their rotation reset.
			this.transform.Find("Image").transform.localPosition = new Vector2(0, 15);
		}
		else if(this.name.Substring(0, 9) == "Select Sh")
		{
			((UISprite)this.transform.Find("Image").GetComponent(typeof(UISprite))).spriteName = "sho3";
			((UISprite)this.transform.Find("Image").GetComponent(typeof(UISprite))).color = new Color32(0, 0, 0, 50);
			this.transform.Find("Image").transform.localScale = itemDB.spriteSize[64] * 0.4f;
			this.transform.Find("Image").transform.localPosition = new Vector2(0, -10);
		}
		else
		{
			((UISprite)this.transform.Find("Image").GetComponent(typeof(UISprite))).spriteName = "blank";
			// Zero scale hides the image entirely, on top of setting its sprite to blank.
			this.transform.Find("Image").transform.localScale = new Vector2(0, 0);
			this.transform.Find("Image").transform.localPosition = new Vector3(0, 0, -2);
		}
	}

	/// <summary>
	/// Puts the back inventory.
	/// </summary>
	public virtual void PutBackInventory()
	{
		// Any sprite name not listed, including an empty slot's, returns nothing.
		switch (sprite_name)
		{
		// Each case adds one to a count at index 15 to 20 and stores the count times its own index
		// number at that index plus 20. For example, health going from 2 to 3 sets equip[35] = 3 *
		// 35 = 105.
		case "health":
			Stuff.equip[15] = Stuff.equip[15] + 1;
			Stuff.equip[35] = Stuff.equip[15] * 35;
			break;
		case "explosion":
			Stuff.equip[16] = Stuff.equip[16] + 1;
			Stuff.equip[36] = Stuff.equip[16] * 36;
			break;
		case "speed":
			Stuff.equip[17] = Stuff.equip[17] + 1;
			Stuff.equip[37] = Stuff.equip[17] * 37;
			break;
		case "firerate":
			Stuff.equip[18] = Stuff.equip[18] + 1;
			Stuff.equip[38] = Stuff.equip[18] * 38;
			break;
		case "money_icon_B":
			Stuff.equip[19] = Stuff.equip[19] + 1;
			Stuff.equip[39] = Stuff.equip[19] * 39;
			break;
		case "xp":
			Stuff.equip[20] = Stuff.equip[20] + 1;
			Stuff.equip[40] = Stuff.equip[20] * 40;
			break;
		}
	}
}
