/*
 * Opens the purchase confirmation for the item centred in a store list. The store is identified by
 * the name of this object's grandparent. For the guns or armour store, the click copies that store
 * database's bin and aws into Stuff along with store_name. If both give the same price, it shows
 * either Stuff.buy_text, the price and yes/no buttons, or a not-enough message with add-money and
 * okay buttons.
 */
using UnityEngine;

[System.Serializable]
public class buy_store_item : MonoBehaviour {
	public GameObject buy_screen;
	public UILabel buy_screen_text;
	public UILabel buy_screen_price;
	public DUU_store_database_guns database_store_guns;
	public DUU_store_database_armor database_store_armor;
	public GameObject button_addmoney;
	public GameObject button_buy_yes;
	public GameObject button_buy_no;
	public GameObject button_okay;
	private GameObject parent_object;
	public GameObject store_object;

	public virtual void Awake (){
		// The grandparent is cached here, so this button must sit two levels below its store
		// panel.
		parent_object = transform.parent.gameObject;
		store_object = parent_object.transform.parent.gameObject;
	}

	public virtual void Start (){
		// Each lookup runs only when the Inspector field is empty. GameObject.Find skips inactive
		// objects, so the store panel must be active here or the line throws.
		if (!buy_screen_text) buy_screen_text = (UILabel) GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_buy_confirmation/Label_text").GetComponent(typeof(UILabel));
		if (!database_store_guns) database_store_guns = (DUU_store_database_guns) GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot").GetComponent(typeof(DUU_store_database_guns));
		if (!database_store_armor) database_store_armor = (DUU_store_database_armor) GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot").GetComponent(typeof(DUU_store_database_armor));
	}

	/// <summary>
	/// On first activation OnEnable runs before Start, so this is usually where the matching
	/// database is first found. Only the store this button belongs to is looked up.
	/// </summary>
	public virtual void OnEnable (){
		string check_store_name = store_object.name;
		if (check_store_name == "Panel_store_guns"){
			if (!database_store_guns) database_store_guns = (DUU_store_database_guns) GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot").GetComponent(typeof(DUU_store_database_guns));
		} else if (check_store_name == "Panel_store_armor"){
			if (!database_store_armor) database_store_armor = (DUU_store_database_armor) GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot").GetComponent(typeof(DUU_store_database_armor));
		}
	}

	public virtual void OnClick (){
		string check_store_name = store_object.name;
		// The click repeats the lookup, so a field still empty from an inactive panel is filled
		// before use.
		if (check_store_name == "Panel_store_guns"){
			if (!database_store_guns) database_store_guns = (DUU_store_database_guns) GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot").GetComponent(typeof(DUU_store_database_guns));
		} else if (check_store_name == "Panel_store_armor"){
			if (!database_store_armor) database_store_armor = (DUU_store_database_armor) GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot").GetComponent(typeof(DUU_store_database_armor));
		}
		
		// For any other grandparent name, item_bin and item_aws keep their earlier values, and the
		// checks below use those.
		string check_store_item = store_object.name;
		if (check_store_item == "Panel_store_guns"){
			Stuff.item_bin = database_store_guns.bin;
			Stuff.item_aws = database_store_guns.aws;
			Stuff.store_name = "Panel_store_guns";
		} else if (check_store_item == "Panel_store_armor"){
			Stuff.item_bin = database_store_armor.bin;
			Stuff.item_aws = database_store_armor.aws;
			Stuff.store_name = "Panel_store_armor";
		}
		// Both numbers must give the same price, otherwise nothing opens. For example, bin 34865
		// gives 100, and aws 22938 gives 22938/3-7546 = 100.
		if (Stuff.item_bin-34765 == Stuff.item_aws/3-7546){
			// Funds come from the same entries buy_ammo charges: entry 4 of 12447 gives
			// 12447/9-1283 = 100, so a price of 100 passes that half.
			if (Stuff.item_bin-34765 <= Stuff.mg_bin_array[4]/9-1283 && Stuff.item_aws/3-7546 <= (Stuff.mg_bin_array[5]-15987)/7){
				buy_screen.SetActiveRecursively(true);
				buy_screen_text.text = Stuff.buy_text;
				buy_screen_price.text =string.Empty + (Stuff.item_bin-34765);
				button_buy_yes.SetActiveRecursively(true);
				button_buy_no.SetActiveRecursively(true);
				button_addmoney.SetActiveRecursively(false);
				button_okay.SetActiveRecursively(false);
			} else {
				buy_screen.SetActiveRecursively(true);
				buy_screen_text.text = Language.Get("STORE_NOTENOUGH");
				// Unlike the location window, the price is cleared when funds are short.
				buy_screen_price.text = string.Empty;
				button_buy_yes.SetActiveRecursively(false);
				button_buy_no.SetActiveRecursively(false);
				button_addmoney.SetActiveRecursively(true);
				button_okay.SetActiveRecursively(true);
			}
		}
	}
}
