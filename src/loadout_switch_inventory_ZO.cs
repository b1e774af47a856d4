/*
 * Drives the loadout screen. It copies the static Stuff state into its own fields, opens one of
 * several item pickers when a slot is clicked, and writes the picked item back into Stuff. Start
 * caches the picker buttons and lock objects by hierarchy path. UpdateInventory repaints the
 * picker buttons from Stuff and itemDB, and CheckForLoadout repaints the slot pictures and which
 * slots are locked. Update polls flags in Stuff every frame and clears each flag once it has acted
 * on it: a slot click opens a picker, a pick either equips through Loadout or hands off to
 * BuyItem, and a purchase flag triggers both repaints.
 */
using UnityEngine;

[System.Serializable]
public class loadout_switch_inventory_ZO : MonoBehaviour
{
    /// <summary>
    /// Copy of Stuff.weapons_equipped[0], taken at the start of every Update. Changing this field
    /// has no effect on Stuff, because the next frame overwrites it.
    /// </summary>
    public string equipped_weapon1;

    /// <summary>
    /// Copy of Stuff.weapons_equipped[1], refreshed every frame in the same way as
    /// equipped_weapon1.
    /// </summary>
    public string equipped_weapon2;

    /// <summary>
    /// Copies of the helmet, armor and shoes entries in Stuff, taken before any handler in Update
    /// runs. On a frame where a handler changes Stuff, they still show the value from the start of
    /// that frame.
    /// </summary>
    public string equipped_helmet;

    public string equipped_armor;

    public string equipped_shoes;

    /// <summary>
    /// Copies of the picker state in Stuff: whether an item was picked, its name, and the name of
    /// the slot the picker was opened for.
    /// </summary>
    public bool Stuff_inventory_item_selected;

    public string Stuff_inventory_item;

    public string Stuff_inventory_slot;

    /// <summary>
    /// Parent window of the seven picker panels below. On a slot click, Update turns it on together
    /// with exactly one panel. After a pick, or on a no_inventory request, it turns all of them
    /// off.
    /// </summary>
    public GameObject inventory_window;

    public GameObject gun_inventory;

    public GameObject armor_inventory;

    public GameObject helmet_inventory;

    public GameObject shoes_inventory;

    public GameObject tech_inventory;

    public GameObject nonstop_inventory;

    public GameObject equ_inventory;

    /// <summary>
    /// Indexed by weapon ID, not from zero. Start fills indexes 1–25 and 27–33, so 0 and 26 stay
    /// null, and the size of 34 is the highest ID plus one. The next four gun arrays use the same
    /// indexing.
    /// </summary>
    public UISlicedSprite[] gunbackground_sprite = new UISlicedSprite[34];

    public UISlicedSprite[] gunbuttonsprite = new UISlicedSprite[34];

    public UILabel[] gunbutton_label = new UILabel[34];

    public Transform[] gunbutton_trans = new Transform[34];

    public GameObject[] gun_padlock = new GameObject[34];

    /// <summary>
    /// Indexed by item number within the category. Start and UpdateInventory use only indexes 1–4
    /// of the 12 places. The same holds for the helmet and shoes arrays below.
    /// </summary>
    public UISlicedSprite[] armorbackground_sprite = new UISlicedSprite[12];

    public UISlicedSprite[] armorbuttonsprite = new UISlicedSprite[12];

    public UILabel[] armorbutton_label = new UILabel[12];

    public Transform[] armorbutton_trans = new Transform[12];

    public GameObject[] armor_padlock = new GameObject[12];

    public UISlicedSprite[] helmetbackground_sprite = new UISlicedSprite[12];

    public UISlicedSprite[] helmetbuttonsprite = new UISlicedSprite[12];

    public UILabel[] helmetbutton_label = new UILabel[12];

    public Transform[] helmetbutton_trans = new Transform[12];

    public GameObject[] helmet_padlock = new GameObject[12];

    public UISlicedSprite[] shoesbackground_sprite = new UISlicedSprite[12];

    public UISlicedSprite[] shoesbuttonsprite = new UISlicedSprite[12];

    public UILabel[] shoesbutton_label = new UILabel[12];

    public Transform[] shoesbutton_trans = new Transform[12];

    public GameObject[] shoes_padlock = new GameObject[12];

    /// <summary>
    /// Power-up picker entries, indexed 1–6 with index 0 empty. The seventh entry, pow7, is handled
    /// through power_nonstop_1 and power_nonstop_2 instead of these arrays.
    /// </summary>
    public UISlicedSprite[] powerbackground_sprite = new UISlicedSprite[7];

    public UILabel[] power_amount = new UILabel[7];

    /// <summary>
    /// Equip button of each power-up entry. UpdateInventory shows it only while that power-up's
    /// stock passes its paired check.
    /// </summary>
    public GameObject[] power_equip = new GameObject[7];

    public UILabel[] power_buylabel = new UILabel[7];

    public UILabel[] power_equiplabel = new UILabel[7];

    /// <summary>
    /// Buy label of the pow7 entry in the tech picker. power_nonstop_2 is the same label in the
    /// non-stop picker. Both are relabelled in Start and again in every CheckForLoadout.
    /// </summary>
    public UILabel power_nonstop_1;

    public UILabel power_nonstop_2;

    /// <summary>
    /// Equipment picker entries, indexed 1–6 like the power-up arrays. With a size of 9, indexes 0,
    /// 7 and 8 stay empty.
    /// </summary>
    public UISlicedSprite[] equbackground_sprite = new UISlicedSprite[9];

    public UILabel[] equ_amount = new UILabel[9];

    public GameObject[] equ_equip = new GameObject[9];

    public UILabel[] equ_buylabel = new UILabel[9];

    public UILabel[] equ_equiplabel = new UILabel[9];

    /// <summary>
    /// Two alternative back buttons. Start finds them by path, and Update shows one and hides the
    /// other depending on store_back_button.
    /// </summary>
    public GameObject back_button_default;

    public GameObject back_button_mission;

    /// <summary>
    /// Set once Update has chosen a back button, so the choice is made only once for this
    /// component. While store_back_button is neither Panel_buttons nor Panel_mission, it stays
    /// false and the check repeats every frame.
    /// </summary>
    public bool back_button_set;

    /// <summary>
    /// Name of the panel the screen was opened from; this class never assigns it. Only the values
    /// Panel_buttons and Panel_mission have an effect.
    /// </summary>
    public string store_back_button;

    /// <summary>
    /// False until the first Update after the component is enabled. OnDisable clears it, so each
    /// time the screen is shown again, CheckForLoadout repaints the slots once.
    /// </summary>
    public bool loadout_checked;

    /// <summary>
    /// Number parsed from the picked gun name; gun12 gives 12. The same number indexes
    /// Stuff.items_list, Stuff.items_check and itemDB.
    /// </summary>
    public int gun_ID;

    /// <summary>
    /// Weapon IDs at or above this value are drawn tilted by −14 degrees in a slot picture, and
    /// lower IDs are drawn upright. With the default of 27, gun30 is tilted and gun25 is not.
    /// </summary>
    public int melee_ID = 27;

    /// <summary>
    /// Working size for a slot picture, set by the equip branches of Update and by CheckForLoadout
    /// just before they apply it.
    /// </summary>
    public Vector2 picture_scale;

    /// <summary>
    /// Working local position for a slot picture, paired with picture_scale. Because the field is a
    /// Vector2, any z part given to it is dropped.
    /// </summary>
    public Vector2 picture_trans;

    /// <summary>
    /// Dialog BuyItem uses for items below ID 75 whose level requirement is met. BuyItem toggles
    /// the four buttons below so that either yes/no or add-money/okay is visible.
    /// </summary>
    public GameObject buy_screen;

    public UILabel buy_screen_text;

    public UILabel buy_screen_price;

    public GameObject button_buy_yes;

    public GameObject button_buy_no;

    public GameObject button_addmoney;

    public GameObject button_okay;

    /// <summary>
    /// Dialog BuyItem uses for items still above the player's level or with an ID of 75 or more;
    /// UnlockSlot also uses it. Its four buttons are toggled in the same way as the buy dialog's.
    /// </summary>
    public GameObject unlock_screen;

    public UILabel unlock_screen_text;

    public UILabel unlock_screen_price;

    public GameObject button_unlock_yes;

    public GameObject button_unlock_no;

    public GameObject button_unlock_addmoney;

    public GameObject button_unlock_okay;

    /// <summary>
    /// Place where the star effect spawns after a purchase. BuyItem and UnlockSlot point it at the
    /// slot that started the purchase, and the pow7 handler points it at the Select NonStop slot.
    /// </summary>
    public Transform star_position;

    public GameObject star_effect;

    /// <summary>
    /// Reference to the last star effect that Update created.
    /// </summary>
    private GameObject star_effect_spawn;

    /// <summary>
    /// First three characters of the picked armor, helmet or shoes item: arm, hel or sho.
    /// </summary>
    public string armor_category;

    /// <summary>
    /// Global item index of the picked piece: its number plus 35 for armor, 48 for helmets or 61
    /// for shoes. For example, hel2 gives 50.
    /// </summary>
    public int armor_ID;

    /// <summary>
    /// Item number parsed after the three-letter prefix; sho3 gives 3.
    /// </summary>
    public int object_ID;

    /// <summary>
    /// Sprite name drawn in a tech slot for power-ups 1–6, chosen by the power-up handler in
    /// Update.
    /// </summary>
    public string powerup_sprite;

    /// <summary>
    /// Number of the picked power-up, 1–6. It selects the stock cell Stuff.equip[pow_ID + 14] and
    /// its paired cell at pow_ID + 34.
    /// </summary>
    public int pow_ID;

    public GameObject non_stop_button;

    /// <summary>
    /// Number of the picked equipment item. Its stock is in Stuff.equip[equ_ID + 2] and the paired
    /// value is in Stuff.equip[equ_ID + 22].
    /// </summary>
    public int equ_ID;

    /// <summary>
    /// 1–6 for equ1–equ6. CheckForLoadout also sets it to 0 for an empty equipment slot.
    /// itemDB.spriteSize is read at equ_sprite + 74.
    /// </summary>
    public int equ_sprite;

    /// <summary>
    /// Number, 1–4, of the equipment slot just filled. The duplicate check in Update leaves that
    /// slot alone and compares the other slots against it.
    /// </summary>
    public int skip_check;

    /// <summary>
    /// Each lockable slot has an UNLOCK object, the usable slot, and a LOCK object. For weapon 2,
    /// equip 3 and 4, and tech 3 to 5, CheckForLoadout shows exactly one object of each pair, based
    /// on Stuff.locked_slots.
    /// </summary>
    public GameObject select_weapon2_UNLOCK;

    public GameObject select_weapon2_LOCK;

    public GameObject select_equip2_UNLOCK;

    public GameObject select_equip2_LOCK;

    public GameObject select_equip3_UNLOCK;

    public GameObject select_equip3_LOCK;

    public GameObject select_equip4_UNLOCK;

    public GameObject select_equip4_LOCK;

    public GameObject tech2_UNLOCK;

    public GameObject tech2_LOCK;

    public GameObject tech3_UNLOCK;

    public GameObject tech3_LOCK;

    public GameObject tech4_UNLOCK;

    public GameObject tech4_LOCK;

    public GameObject tech5_UNLOCK;

    public GameObject tech5_LOCK;

    /// <summary>
    /// Font for the current language, chosen in Start and again in CheckForLoadout.
    /// </summary>
    public UIFont selected_font;

    public UIFont english_font;

    public UIFont korean_font;

    public UIFont japanese_font;

    public UIFont russian_font;

    public UIFont thai_font;

    public UIFont chinese_font;

    /// <summary>
    /// Caches every picker button, label and lock object by a fixed hierarchy path, so renaming or
    /// moving any of those objects in the scene breaks the lookups here. GameObject.Find returns
    /// only active objects, so the loadout panel and all picker entries must be active when Start
    /// runs. Later code indexes the cached arrays instead of searching again for picker entries.
    /// </summary>
    public virtual void Start()
    {
        // The font is chosen before the loops below because they assign it to the power-up and
        // equipment labels.
        LanguageCode languageCode = Language.CurrentLanguage();
        if (languageCode == LanguageCode.KR)
        {
            selected_font = korean_font;
        }
        else
        {
            if (languageCode == LanguageCode.JP)
            {
                selected_font = japanese_font;
            }
            else
            {
                if (languageCode == LanguageCode.RU)
                {
                    selected_font = russian_font;
                }
                else
                {
                    if (languageCode == LanguageCode.TH)
                    {
                        selected_font = thai_font;
                    }
                    else
                    {
                        if (languageCode == LanguageCode.ZH)
                        {
                            selected_font = chinese_font;
                        }
                        else
                        {
                            // English is the fallback for any language code other than KR, JP, RU,
                            // TH and ZH.
                            selected_font = english_font;
                        }
                    }
                }
            }
        }
        // Both back buttons live directly under Panel_loadout. Update later decides which one is
        // visible.
        back_button_default = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/button_back_default");
        back_button_mission = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/button_back_mission");
        // Weapons 1-25 ("gunX" == weapon ID)
        for (int i = 1; i < 26; i++)
        {
            // Each gunN entry must have Buttons_Group/background, Buttons_Group/Button/button,
            // Button/button_label and Buttons_Group/padlock children. For i = 7, for example, the
            // path ends in gun7/Buttons_Group/background.
            gunbackground_sprite[i] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun" + i) + "/Buttons_Group/background").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
            gunbuttonsprite[i] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun" + i) + "/Buttons_Group/Button/button").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
            gunbutton_label[i] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun" + i) + "/Buttons_Group/Button/button_label").GetComponent(typeof(UILabel)) as UILabel;
            // The Button transform is kept so UpdateInventory can move the button sideways when
            // the gun becomes equippable.
            gunbutton_trans[i] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun" + i) + "/Buttons_Group/Button").transform;
            // The padlock is kept as a GameObject so UpdateInventory can hide it once the item can
            // be bought or equipped.
            gun_padlock[i] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun" + i) + "/Buttons_Group/padlock");
        }
        // Weapons 27-33
        for (int j = 27; j < 34; j++)
        {
            // This loop starts at 27, so no gun26 object is looked up and index 26 of each gun
            // array stays null. UpdateInventory skips 26 in the same way.
            gunbackground_sprite[j] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun" + j) + "/Buttons_Group/background").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
            gunbuttonsprite[j] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun" + j) + "/Buttons_Group/Button/button").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
            gunbutton_label[j] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun" + j) + "/Buttons_Group/Button/button_label").GetComponent(typeof(UILabel)) as UILabel;
            gunbutton_trans[j] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun" + j) + "/Buttons_Group/Button").transform;
            gun_padlock[j] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_guns/UIGrid_guns/gun" + j) + "/Buttons_Group/padlock");
        }
        // Armor 1-4
        for (int k = 1; k < 5; k++)
        {
            // Armor entries are named arm1–arm4 under UIGrid_armor. Their array index is the item
            // number, while Stuff.items_list uses that number plus 35.
            armorbackground_sprite[k] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_armor/UIGrid_armor/arm" + k) + "/Buttons_Group/background").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
            armorbuttonsprite[k] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_armor/UIGrid_armor/arm" + k) + "/Buttons_Group/Button/button").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
            armorbutton_label[k] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_armor/UIGrid_armor/arm" + k) + "/Buttons_Group/Button/button_label").GetComponent(typeof(UILabel)) as UILabel;
            armorbutton_trans[k] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_armor/UIGrid_armor/arm" + k) + "/Buttons_Group/Button").transform;
            armor_padlock[k] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_armor/UIGrid_armor/arm" + k) + "/Buttons_Group/padlock");
        }
        // Helmets 1-4
        for (int l = 1; l < 5; l++)
        {
            // Helmet entries are named hel1–hel4. In Stuff.items_list and itemDB they sit at their
            // number plus 48.
            helmetbackground_sprite[l] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_helmets/UIGrid_helmets/hel" + l) + "/Buttons_Group/background").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
            helmetbuttonsprite[l] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_helmets/UIGrid_helmets/hel" + l) + "/Buttons_Group/Button/button").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
            helmetbutton_label[l] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_helmets/UIGrid_helmets/hel" + l) + "/Buttons_Group/Button/button_label").GetComponent(typeof(UILabel)) as UILabel;
            helmetbutton_trans[l] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_helmets/UIGrid_helmets/hel" + l) + "/Buttons_Group/Button").transform;
            helmet_padlock[l] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_helmets/UIGrid_helmets/hel" + l) + "/Buttons_Group/padlock");
        }
        // Shoes 1-4
        for (int m = 1; m < 5; m++)
        {
            // Shoes entries are named sho1–sho4. In Stuff.items_list and itemDB they sit at their
            // number plus 61.
            shoesbackground_sprite[m] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_shoes/UIGrid_shoes/sho" + m) + "/Buttons_Group/background").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
            shoesbuttonsprite[m] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_shoes/UIGrid_shoes/sho" + m) + "/Buttons_Group/Button/button").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
            shoesbutton_label[m] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_shoes/UIGrid_shoes/sho" + m) + "/Buttons_Group/Button/button_label").GetComponent(typeof(UILabel)) as UILabel;
            shoesbutton_trans[m] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_shoes/UIGrid_shoes/sho" + m) + "/Buttons_Group/Button").transform;
            shoes_padlock[m] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_shoes/UIGrid_shoes/sho" + m) + "/Buttons_Group/padlock");
        }
        // Powerups 1-6 per slot
        for (int n = 1; n < 7; n++)
        {
            // Power-up entries keep their buttons under Buttons_Group_equpment, spelled as in the
            // scene, and their count label in a separate Group/Label child.
            powerbackground_sprite[n] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_tech/UIGrid_tech/pow" + n) + "/Buttons_Group_equpment/background").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
            power_equip[n] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_tech/UIGrid_tech/pow" + n) + "/Buttons_Group_equpment/Button_equip");
            power_amount[n] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_tech/UIGrid_tech/pow" + n) + "/Group/Label").GetComponent(typeof(UILabel)) as UILabel;
            power_buylabel[n] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_tech/UIGrid_tech/pow" + n) + "/Buttons_Group_equpment/Button_buy/button_label").GetComponent(typeof(UILabel)) as UILabel;
            power_equiplabel[n] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_tech/UIGrid_tech/pow" + n) + "/Buttons_Group_equpment/Button_equip/button_label").GetComponent(typeof(UILabel)) as UILabel;
            // Fonts and texts are set here and again in CheckForLoadout, which runs after each
            // enable, so a language change takes effect the next time the screen is shown.
            power_buylabel[n].font = selected_font;
            power_equiplabel[n].font = selected_font;
            power_buylabel[n].text = Language.Get("STORE_BUY");
            power_equiplabel[n].text = Language.Get("MAP_SIDEBAR_EQUIP");
        }
        // The pow7 entry exists in both the tech picker and the non-stop picker with the same
        // child layout, so two labels are cached and given identical font and text.
        power_nonstop_1 = ((UILabel)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_tech/UIGrid_tech/pow7/Buttons_Group/Button/button_label").GetComponent(typeof(UILabel)));
        power_nonstop_2 = ((UILabel)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_nonstop/UIGrid_nonstop/pow7/Buttons_Group/Button/button_label").GetComponent(typeof(UILabel)));
        power_nonstop_1.font = selected_font;
        power_nonstop_2.font = selected_font;
        power_nonstop_1.text = Language.Get("STORE_BUY");
        power_nonstop_2.text = Language.Get("STORE_BUY");
        // Equipment 1-6
        for (int o = 1; o < 7; o++)
        {
            // Equipment entries equ1–equ6 have the same child layout as the power-up entries, so
            // they use the same five lookups.
            equbackground_sprite[o] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_equ/UIGrid_equ/equ" + o) + "/Buttons_Group_equpment/background").GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
            equ_equip[o] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_equ/UIGrid_equ/equ" + o) + "/Buttons_Group_equpment/Button_equip");
            equ_amount[o] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_equ/UIGrid_equ/equ" + o) + "/Group/Label").GetComponent(typeof(UILabel)) as UILabel;
            equ_buylabel[o] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_equ/UIGrid_equ/equ" + o) + "/Buttons_Group_equpment/Button_buy/button_label").GetComponent(typeof(UILabel)) as UILabel;
            equ_equiplabel[o] = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_equ/UIGrid_equ/equ" + o) + "/Buttons_Group_equpment/Button_equip/button_label").GetComponent(typeof(UILabel)) as UILabel;
            equ_buylabel[o].font = selected_font;
            equ_equiplabel[o].font = selected_font;
            equ_buylabel[o].text = Language.Get("STORE_BUY");
            equ_equiplabel[o].text = Language.Get("MAP_SIDEBAR_EQUIP");
        }
        // Loadout Select Locks 
        select_weapon2_UNLOCK = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 2");
        // LOCK counterparts are looked up only for weapon 2, equip 3 and 4, and tech 3 to 5.
        // Select Equip 2 and Tech 2 are looked up only in their usable form.
        select_weapon2_LOCK = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 2 LOCK");
        select_equip2_UNLOCK = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip 2");
        select_equip3_UNLOCK = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip 3");
        select_equip3_LOCK = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip 3 LOCK");
        select_equip4_UNLOCK = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip 4");
        select_equip4_LOCK = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip 4 LOCK");
        tech2_UNLOCK = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech 2");
        tech3_UNLOCK = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech 3");
        tech3_LOCK = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech 3 LOCK");
        tech4_UNLOCK = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech 4");
        tech4_LOCK = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech 4 LOCK");
        tech5_UNLOCK = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech 5");
        tech5_LOCK = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech 5 LOCK");
    }

    /// <summary>
    /// Clears loadout_checked, so the next Update after the component is enabled again calls
    /// CheckForLoadout and redraws the slots from Stuff.
    /// </summary>
    public virtual void OnDisable()
    {
        loadout_checked = false;
        Debug.Log("loadout deactivated");
    }

    /// <summary>
    /// Polls Stuff every frame. It copies state into the fields above, runs the per-enable redraw
    /// and the one-time back button choice, then handles four requests in a fixed order: close all
    /// pickers, open a picker for a clicked slot, handle a picked item, and react to a finished
    /// purchase.
    /// </summary>
    public virtual void Update()
    {
        // These copies are taken before any handler below runs.
        equipped_weapon1 = Stuff.weapons_equipped[0];
        equipped_weapon2 = Stuff.weapons_equipped[1];
        equipped_helmet = Stuff.helmet_equipped;
        equipped_armor = Stuff.armor_equipped;
        equipped_shoes = Stuff.shoes_equipped;
        Stuff_inventory_item_selected = Stuff.inventory_item_selected;
        Stuff_inventory_item = Stuff.inventory_item;
        Stuff_inventory_slot = Stuff.inventory_slot;
        // Runs on the first frame after each enable, because OnDisable clears the flag, while
        // Start runs only once per component.
        if (!loadout_checked)
        {
            CheckForLoadout();
            Debug.Log("loadout activated");
            loadout_checked = true;
        }
        if (!back_button_set)
        {
            string back_panel = store_back_button;
            // Coming from Panel_buttons shows the default back button, and coming from
            // Panel_mission shows the mission one. Any other value leaves both buttons as they are
            // and leaves back_button_set false.
            if (back_panel == "Panel_buttons")
            {
                back_button_set = true;
                back_button_default.SetActiveRecursively(true);
                back_button_mission.SetActiveRecursively(false);
            }
            else
            {
                if (back_panel == "Panel_mission")
                {
                    back_button_set = true;
                    back_button_default.SetActiveRecursively(false);
                    back_button_mission.SetActiveRecursively(true);
                }
            }
        }
        // no_inventory is a request to close every picker. Setting the slot to --- afterwards, a
        // value no branch below matches, makes the close happen only once.
        if (Stuff.inventory_slot == "no_inventory")
        {
            inventory_window.SetActiveRecursively(false);
            gun_inventory.SetActiveRecursively(false);
            armor_inventory.SetActiveRecursively(false);
            helmet_inventory.SetActiveRecursively(false);
            tech_inventory.SetActiveRecursively(false);
            shoes_inventory.SetActiveRecursively(false);
            nonstop_inventory.SetActiveRecursively(false);
            equ_inventory.SetActiveRecursively(false);
            Stuff.inventory_slot = "---";
        }
        // A slot was clicked. The matching branch opens the window with one picker, clears what
        // the slot holds in Stuff so the old item no longer counts as equipped, repaints the
        // picker buttons, and then clears the click flag.
        if (Stuff.inventory_button_clicked)
        {
            string slot = Stuff.inventory_slot;
            if (slot == "Select Weapon 1")
            {
                inventory_window.SetActiveRecursively(true);
                gun_inventory.SetActiveRecursively(true);
                armor_inventory.SetActiveRecursively(false);
                helmet_inventory.SetActiveRecursively(false);
                tech_inventory.SetActiveRecursively(false);
                shoes_inventory.SetActiveRecursively(false);
                nonstop_inventory.SetActiveRecursively(false);
                equ_inventory.SetActiveRecursively(false);
                // Writing 000 makes CheckForLoadout treat the slot as holding no gun, since 000
                // does not start with gun.
                Stuff.weapons_equipped[0] = "000";
                UpdateInventory();
                Stuff.inventory_button_clicked = false;
            }
            else
            {
                if (slot == "Select Weapon 2")
                {
                    inventory_window.SetActiveRecursively(true);
                    gun_inventory.SetActiveRecursively(true);
                    armor_inventory.SetActiveRecursively(false);
                    helmet_inventory.SetActiveRecursively(false);
                    tech_inventory.SetActiveRecursively(false);
                    shoes_inventory.SetActiveRecursively(false);
                    nonstop_inventory.SetActiveRecursively(false);
                    equ_inventory.SetActiveRecursively(false);
                    // Weapon 2 is cleared in the same way as weapon 1, so both slots draw the
                    // dimmed default picture until something is picked.
                    Stuff.weapons_equipped[1] = "000";
                    UpdateInventory();
                    Stuff.inventory_button_clicked = false;
                }
                else
                {
                    if (slot == "Select Armor")
                    {
                        inventory_window.SetActiveRecursively(true);
                        gun_inventory.SetActiveRecursively(false);
                        armor_inventory.SetActiveRecursively(true);
                        helmet_inventory.SetActiveRecursively(false);
                        tech_inventory.SetActiveRecursively(false);
                        shoes_inventory.SetActiveRecursively(false);
                        nonstop_inventory.SetActiveRecursively(false);
                        equ_inventory.SetActiveRecursively(false);
                        // Writing 0 makes CheckForLoadout draw the dimmed default armor picture,
                        // because its test needs a value other than 0.
                        Stuff.armor_equipped = "0";
                        UpdateInventory();
                        Stuff.inventory_button_clicked = false;
                    }
                    else
                    {
                        if (slot == "Select Helmet")
                        {
                            inventory_window.SetActiveRecursively(true);
                            gun_inventory.SetActiveRecursively(false);
                            armor_inventory.SetActiveRecursively(false);
                            helmet_inventory.SetActiveRecursively(true);
                            tech_inventory.SetActiveRecursively(false);
                            shoes_inventory.SetActiveRecursively(false);
                            nonstop_inventory.SetActiveRecursively(false);
                            equ_inventory.SetActiveRecursively(false);
                            // Cleared to 0 like armor, which CheckForLoadout draws as the dimmed
                            // default helmet.
                            Stuff.helmet_equipped = "0";
                            UpdateInventory();
                            Stuff.inventory_button_clicked = false;
                        }
                        else
                        {
                            if (slot == "Select Shoes")
                            {
                                inventory_window.SetActiveRecursively(true);
                                gun_inventory.SetActiveRecursively(false);
                                armor_inventory.SetActiveRecursively(false);
                                helmet_inventory.SetActiveRecursively(false);
                                tech_inventory.SetActiveRecursively(false);
                                shoes_inventory.SetActiveRecursively(true);
                                nonstop_inventory.SetActiveRecursively(false);
                                equ_inventory.SetActiveRecursively(false);
                                // Cleared to 0 like armor and helmets, which CheckForLoadout draws
                                // as the dimmed default shoes.
                                Stuff.shoes_equipped = "0";
                                UpdateInventory();
                                Stuff.inventory_button_clicked = false;
                            }
                            else
                            {
                                // Tech slots 1–5 are tech_slot_equipped[0–4]. All five share the
                                // tech picker.
                                if (slot == "Tech 1")
                                {
                                    inventory_window.SetActiveRecursively(true);
                                    gun_inventory.SetActiveRecursively(false);
                                    armor_inventory.SetActiveRecursively(false);
                                    helmet_inventory.SetActiveRecursively(false);
                                    tech_inventory.SetActiveRecursively(true);
                                    shoes_inventory.SetActiveRecursively(false);
                                    nonstop_inventory.SetActiveRecursively(false);
                                    equ_inventory.SetActiveRecursively(false);
                                    // Each tech slot is reset to a fixed string of its own that
                                    // matches none of pow1–pow6, so CheckForLoadout would draw the
                                    // empty lightning picture for it.
                                    Stuff.tech_slot_equipped[0] = "021c305";
                                    UpdateInventory();
                                    Stuff.inventory_button_clicked = false;
                                }
                                else
                                {
                                    if (slot == "Tech 2")
                                    {
                                        inventory_window.SetActiveRecursively(true);
                                        gun_inventory.SetActiveRecursively(false);
                                        armor_inventory.SetActiveRecursively(false);
                                        helmet_inventory.SetActiveRecursively(false);
                                        tech_inventory.SetActiveRecursively(true);
                                        shoes_inventory.SetActiveRecursively(false);
                                        nonstop_inventory.SetActiveRecursively(false);
                                        equ_inventory.SetActiveRecursively(false);
                                        Stuff.tech_slot_equipped[1] = "07038a320";
                                        UpdateInventory();
                                        Stuff.inventory_button_clicked = false;
                                    }
                                    else
                                    {
                                        if (slot == "Tech 3")
                                        {
                                            inventory_window.SetActiveRecursively(true);
                                            gun_inventory.SetActiveRecursively(false);
                                            armor_inventory.SetActiveRecursively(false);
                                            helmet_inventory.SetActiveRecursively(false);
                                            tech_inventory.SetActiveRecursively(true);
                                            shoes_inventory.SetActiveRecursively(false);
                                            nonstop_inventory.SetActiveRecursively(false);
                                            equ_inventory.SetActiveRecursively(false);
                                            Stuff.tech_slot_equipped[2] = "003g427089";
                                            UpdateInventory();
                                            Stuff.inventory_button_clicked = false;
                                        }
                                        else
                                        {
                                            if (slot == "Tech 4")
                                            {
                                                inventory_window.SetActiveRecursively(true);
                                                gun_inventory.SetActiveRecursively(false);
                                                armor_inventory.SetActiveRecursively(false);
                                                helmet_inventory.SetActiveRecursively(false);
                                                tech_inventory.SetActiveRecursively(true);
                                                shoes_inventory.SetActiveRecursively(false);
                                                nonstop_inventory.SetActiveRecursively(false);
                                                equ_inventory.SetActiveRecursively(false);
                                                Stuff.tech_slot_equipped[3] = "08e09046";
                                                UpdateInventory();
                                                Stuff.inventory_button_clicked = false;
                                            }
                                            else
                                            {
                                                if (slot == "Tech 5")
                                                {
                                                    inventory_window.SetActiveRecursively(true);
                                                    gun_inventory.SetActiveRecursively(false);
                                                    armor_inventory.SetActiveRecursively(false);
                                                    helmet_inventory.SetActiveRecursively(false);
                                                    tech_inventory.SetActiveRecursively(true);
                                                    shoes_inventory.SetActiveRecursively(false);
                                                    nonstop_inventory.SetActiveRecursively(false);
                                                    equ_inventory.SetActiveRecursively(false);
                                                    Stuff.tech_slot_equipped[4] = "019c270424";
                                                    UpdateInventory();
                                                    Stuff.inventory_button_clicked = false;
                                                }
                                                else
                                                {
                                                    // Opens the non-stop picker without clearing
                                                    // anything in Stuff, unlike the other slots.
                                                    if (slot == "Select NonStop")
                                                    {
                                                        inventory_window.SetActiveRecursively(true);
                                                        gun_inventory.SetActiveRecursively(false);
                                                        armor_inventory.SetActiveRecursively(false);
                                                        helmet_inventory.SetActiveRecursively(false);
                                                        tech_inventory.SetActiveRecursively(false);
                                                        shoes_inventory.SetActiveRecursively(false);
                                                        nonstop_inventory.SetActiveRecursively(true);
                                                        equ_inventory.SetActiveRecursively(false);
                                                        UpdateInventory();
                                                        Stuff.inventory_button_clicked = false;
                                                    }
                                                    else
                                                    {
                                                        // Equipment slots 1–4 are tech_slot_equipped[14–17]
                                                        // and share the equipment picker.
                                                        if (slot == "Select Equip 1")
                                                        {
                                                            inventory_window.SetActiveRecursively(true);
                                                            gun_inventory.SetActiveRecursively(false);
                                                            armor_inventory.SetActiveRecursively(false);
                                                            helmet_inventory.SetActiveRecursively(false);
                                                            tech_inventory.SetActiveRecursively(false);
                                                            shoes_inventory.SetActiveRecursively(false);
                                                            nonstop_inventory.SetActiveRecursively(false);
                                                            equ_inventory.SetActiveRecursively(true);
                                                            // The reset string is 61927042 followed by the slot
                                                            // number, here 1. The duplicate check further down
                                                            // writes the same values, so a cleared slot looks
                                                            // the same either way.
                                                            Stuff.tech_slot_equipped[14] = "619270421";
                                                            UpdateInventory();
                                                            Stuff.inventory_button_clicked = false;
                                                        }
                                                        else
                                                        {
                                                            if (slot == "Select Equip 2")
                                                            {
                                                                inventory_window.SetActiveRecursively(true);
                                                                gun_inventory.SetActiveRecursively(false);
                                                                armor_inventory.SetActiveRecursively(false);
                                                                helmet_inventory.SetActiveRecursively(false);
                                                                tech_inventory.SetActiveRecursively(false);
                                                                shoes_inventory.SetActiveRecursively(false);
                                                                nonstop_inventory.SetActiveRecursively(false);
                                                                equ_inventory.SetActiveRecursively(true);
                                                                Stuff.tech_slot_equipped[15] = "619270422";
                                                                UpdateInventory();
                                                                Stuff.inventory_button_clicked = false;
                                                            }
                                                            else
                                                            {
                                                                if (slot == "Select Equip 3")
                                                                {
                                                                    inventory_window.SetActiveRecursively(true);
                                                                    gun_inventory.SetActiveRecursively(false);
                                                                    armor_inventory.SetActiveRecursively(false);
                                                                    helmet_inventory.SetActiveRecursively(false);
                                                                    tech_inventory.SetActiveRecursively(false);
                                                                    shoes_inventory.SetActiveRecursively(false);
                                                                    nonstop_inventory.SetActiveRecursively(false);
                                                                    equ_inventory.SetActiveRecursively(true);
                                                                    Stuff.tech_slot_equipped[16] = "619270423";
                                                                    UpdateInventory();
                                                                    Stuff.inventory_button_clicked = false;
                                                                }
                                                                else
                                                                {
                                                                    if (slot == "Select Equip 4")
                                                                    {
                                                                        inventory_window.SetActiveRecursively(true);
                                                                        gun_inventory.SetActiveRecursively(false);
                                                                        armor_inventory.SetActiveRecursively(false);
                                                                        helmet_inventory.SetActiveRecursively(false);
                                                                        tech_inventory.SetActiveRecursively(false);
                                                                        shoes_inventory.SetActiveRecursively(false);
                                                                        nonstop_inventory.SetActiveRecursively(false);
                                                                        equ_inventory.SetActiveRecursively(true);
                                                                        Stuff.tech_slot_equipped[17] = "619270424";
                                                                        UpdateInventory();
                                                                        Stuff.inventory_button_clicked = false;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // An item was picked. Its three-letter prefix chooses a handler: gun, arm/hel/sho, pow7,
        // other pow, or equ. Guns and armor pieces that fail their check, and pow7, go to BuyItem.
        // Power-ups and equipment without stock are skipped without a dialog.
        if (Stuff.inventory_item_selected && Stuff.inventory_item != null)
        {
            if (Stuff.inventory_item.Substring(0, 3) == "gun")
            {
                // The name is parsed after its prefix, so gun12 gives 12.
                gun_ID = int.Parse(Stuff.inventory_item.Substring(3));
                Stuff.selected_item = Stuff.inventory_item;
                // A gun is equippable when its items_list entry is one of six fixed tokens and its
                // items_check entry, read from the fourth character on, parses to gun_ID × 87. For
                // gun 12 that value must be 1044. Any other gun goes to the buy or unlock dialog.
                if (((Stuff.items_list[(int)int.Parse(((Stuff.inventory_item as string)).Substring(3))] as string) == "s0" || (Stuff.items_list[(int)int.Parse(((Stuff.inventory_item as string)).Substring(3))] as string) == "s1" || (Stuff.items_list[(int)int.Parse(((Stuff.inventory_item as string)).Substring(3))] as string) == "s2" || (Stuff.items_list[(int)int.Parse(((Stuff.inventory_item as string)).Substring(3))] as string) == "s3" || (Stuff.items_list[(int)int.Parse(((Stuff.inventory_item as string)).Substring(3))] as string) == "s4" || (Stuff.items_list[(int)int.Parse(((Stuff.inventory_item as string)).Substring(3))] as string) == "5mi") && (int.Parse(((Stuff.items_check[(int)gun_ID] as string)).Substring(3))).Equals((gun_ID*87)))
                {
                    // IDs below melee_ID are drawn upright and the rest at −14 degrees, the same
                    // rule CheckForLoadout applies to equipped weapons.
                    if (gun_ID < melee_ID)
                    {
                        // The Euler angles are read first and only z is changed, so x and y keep
                        // their current values.
                        Vector3 image_angles = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Image").transform.localEulerAngles;
                        image_angles.z = 0;
                        GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Image").transform.localEulerAngles = image_angles;
                    }
                    else
                    {
                        Vector3 image_angles = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Image").transform.localEulerAngles;
                        image_angles.z = -14;
                        GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Image").transform.localEulerAngles = image_angles;
                    }
                    if (Stuff.inventory_slot != null)
                    {
                        ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Image").GetComponent(typeof(UISprite))).spriteName = "gun" + gun_ID;
                        // Gun slot pictures are drawn at 70% of the size itemDB.spriteSize stores
                        // for that ID, the same factor CheckForLoadout uses.
                        GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Image").transform.localScale = itemDB.spriteSize[gun_ID]*0.7f;
                        ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Image").GetComponent(typeof(UISprite))).color = new Color32(255, 255, 255, 255);
                        // Loadout writes the item name into whichever Stuff field belongs to the
                        // open slot.
                        Loadout(Stuff.selected_item);
                    }
                }
                else
                {
                    // BuyItem does not set the category itself, so it is set here before the call.
                    Stuff.store_category = "guns";
                    BuyItem(gun_ID);
                }
                Debug.Log("Gun equipped finished");
            }
            // Armor, helmets and shoes share one handler. The prefix selects the index offset, the
            // store category and the check tokens.
            if (Stuff.inventory_item.Substring(0, 3) == "arm" || Stuff.inventory_item.Substring(0, 3) == "hel" || Stuff.inventory_item.Substring(0, 3) == "sho")
            {
                armor_category = Stuff.inventory_item.Substring(0, 3);
                // The item number is parsed after the prefix, so arm3 gives 3.
                object_ID = int.Parse(Stuff.inventory_item.Substring(3));
                string category = armor_category;
                if (category == "arm")
                {
                    // For item numbers 1–4, arm maps to global IDs 36–39, hel to 49–52 and sho to
                    // 62–65. These IDs index items_list, items_check and itemDB.
                    armor_ID = (object_ID + 35);
                    Stuff.store_category = "armor";
                }
                else
                {
                    if (category == "hel")
                    {
                        armor_ID = (object_ID + 48);
                        Stuff.store_category = "helmets";
                    }
                    else
                    {
                        if (category == "sho")
                        {
                            armor_ID = (object_ID + 61);
                            Stuff.store_category = "shoes";
                        }
                    }
                }
                // The picked name is recorded before the check, so a purchase that follows refers
                // to this item.
                Stuff.selected_item = Stuff.inventory_item;
                // Each category has its own pair of fixed tokens, and both items_list and
                // items_check must hold them at armor_ID. UpdateInventory tests the same pairs to
                // label a button EQUIP.
                if ((armor_category == "arm" && ((Stuff.items_list[(int)armor_ID] as string)) == "qv3" && ((Stuff.items_check[(int)armor_ID] as string)) == "4a7") || ((armor_category == "hel" && ((Stuff.items_list[(int)armor_ID] as string)) == "b8l" && ((Stuff.items_check[(int)armor_ID] as string)) == "9i8") || (armor_category == "sho" && ((Stuff.items_list[(int)armor_ID] as string)) == "xqh" && ((Stuff.items_check[(int)armor_ID] as string)) == "q8m")))
                {
                    if (armor_category == "arm")
                    {
                        // Scale and offset per category match CheckForLoadout for an equipped
                        // piece: armor 0.6 at (0, 50), helmets 0.5 at (0, 15), shoes 0.6 at (0,
                        // −10).
                        picture_scale = itemDB.spriteSize[int.Parse(Stuff.inventory_item.Substring(3)) + 35]*0.6f;
                        picture_trans = new Vector2(0, 50);
                    }
                    else
                    {
                        if (armor_category == "hel")
                        {
                            picture_scale = itemDB.spriteSize[int.Parse(Stuff.inventory_item.Substring(3)) + 48]*0.5f;
                            picture_trans = new Vector2(0, 15);
                        }
                        else
                        {
                            if (armor_category == "sho")
                            {
                                picture_scale = itemDB.spriteSize[int.Parse(Stuff.inventory_item.Substring(3)) + 61]*0.6f;
                                picture_trans = new Vector2(0, (-10));
                            }
                            else
                            {
                                picture_scale = new Vector2(1, 1);
                            }
                        }
                    }
                    if (Stuff.inventory_slot != null && picture_scale != null)
                    {
                        ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Image").GetComponent(typeof(UISprite))).spriteName = Stuff.inventory_item;
                        ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Image").GetComponent(typeof(UISprite))).color = new Color32(255, 255, 255, 255);
                        // Unlike gun pictures, armor pictures also get a position, because the
                        // three categories sit at different heights in their slots.
                        GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Image").transform.localScale = picture_scale;
                        GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Image").transform.localPosition = picture_trans;
                        Loadout(Stuff.selected_item);
                    }
                }
                else
                {
                    // Pieces that fail the check open the buy or unlock dialog. store_category was
                    // already set above according to the prefix.
                    BuyItem(armor_ID);
                }
                Debug.Log("Armor, helmets, shoes equipped finished");
            }
            // pow7 is handled apart from the other power-ups. When Stuff.equip[41] is 48 and both
            // items_list[74] and items_check[74] hold their fixed tokens, nothing happens.
            // Otherwise item 91 is offered through BuyItem.
            if (Stuff.inventory_item == "pow7")
            {
                Stuff.store_category = "powerup";
                if ((Stuff.equip[41] == 48 && ((Stuff.items_list[74] as string)) == "51e53257" && ((Stuff.items_check[74] as string)) == "521f9351"))
                {
                }
                else
                {
                    Stuff.selected_item = Stuff.inventory_item;
                    // Item 91 is at or above 75, so BuyItem skips the buy dialog and opens the
                    // unlock dialog with the STORE_BUY text.
                    BuyItem(91);
                    // Overrides the star position BuyItem set from the open slot, so the effect
                    // appears on the Select NonStop slot.
                    star_position = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select NonStop").transform;
                }
            }
            // All other power-ups, pow1–pow6. The explicit pow7 exclusion keeps the block above
            // from being followed by this one.
            if (Stuff.inventory_item.Substring(0, 3) == "pow" && Stuff.inventory_item != "pow7")
            {
                Stuff.store_category = "powerup";
                pow_ID = int.Parse(Stuff.inventory_item.Substring(3));
                Stuff.selected_item = Stuff.inventory_item;
                // Power-up stock is counted in Stuff.equip[pow_ID + 14], and Stuff.equip[pow_ID +
                // 34] must equal (pow_ID + 34) times that count. For pow2 with 3 in stock,
                // equip[16] is 3 and equip[36] must be 108.
                if ((Stuff.equip[(int)(pow_ID + 14)] > 0 && Stuff.equip[(int)(pow_ID + 34)].Equals(((pow_ID + 34)*Stuff.equip[(int)(pow_ID + 14)]))))
                {
                    int powerup = pow_ID;
                    // Sprite names and pixel sizes here match those CheckForLoadout uses for
                    // pow1–pow6 in a tech slot.
                    if (powerup == 1)
                    {
                        powerup_sprite = "health";
                        picture_scale = new Vector2(83, 71);
                    }
                    else
                    {
                        if (powerup == 2)
                        {
                            powerup_sprite = "explosion";
                            picture_scale = new Vector2(100, 71);
                        }
                        else
                        {
                            if (powerup == 3)
                            {
                                powerup_sprite = "speed";
                                picture_scale = new Vector2(85, 71);
                            }
                            else
                            {
                                if (powerup == 4)
                                {
                                    powerup_sprite = "firerate";
                                    picture_scale = new Vector2(91, 60);
                                }
                                else
                                {
                                    if (powerup == 5)
                                    {
                                        powerup_sprite = "money_icon_B";
                                        picture_scale = new Vector2(104, 71);
                                    }
                                    else
                                    {
                                        if (powerup == 6)
                                        {
                                            powerup_sprite = "xp";
                                            picture_scale = new Vector2(95, 60);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Equipping uses up one power-up. The count drops and its paired value is
                    // recomputed so the check above still holds: pow2 going from 3 to 2 sets
                    // equip[36] to 72.
                    Stuff.equip[(int)(pow_ID + 14)] = Stuff.equip[(int)(pow_ID + 14)] - 1;
                    Stuff.equip[(int)(pow_ID + 34)] = ((pow_ID + 34)*Stuff.equip[(int)(pow_ID + 14)]);
                    if (Stuff.inventory_slot != null && picture_scale != null)
                    {
                        ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Image").GetComponent(typeof(UISprite))).spriteName = powerup_sprite;
                        ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Image").GetComponent(typeof(UISprite))).color = new Color32(255, 255, 255, 255);
                        // Power-up pictures use fixed pixel sizes and a fixed offset of (−18, 0)
                        // instead of itemDB sizes. The Powerup child is shown by scaling it back
                        // to 1.
                        GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Image").transform.localScale = new Vector2(picture_scale.x, picture_scale.y);
                        GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Image").transform.localPosition = new Vector2(-18, 0);
                        GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Powerup").transform.localScale = new Vector3(1, 1, 1);
                        Loadout(Stuff.selected_item);
                    }
                }
                Debug.Log("Power-Ups equipped finished");
            }
            // Equipment items equ1–equ6. Picking one fills the open equipment slot and shows its
            // stock.
            if (Stuff.inventory_item.Substring(0, 3) == "equ")
            {
                Stuff.store_category = "equipment";
                equ_ID = int.Parse(Stuff.inventory_item.Substring(3));
                Stuff.selected_item = Stuff.inventory_item;
                // Same stock rule with other offsets: count in equip[equ_ID + 2], paired value in
                // equip[equ_ID + 22]. For equ3 with 4 in stock, equip[5] is 4 and equip[25] must
                // be 100. Picking equipment does not lower the count.
                if ((Stuff.equip[(int)(equ_ID + 2)] > 0 && Stuff.equip[(int)(equ_ID + 22)].Equals(((equ_ID + 22)*Stuff.equip[(int)(equ_ID + 2)]))))
                {
                    string equ_item = Stuff.inventory_item;
                    if (equ_item == "equ1")
                    {
                        equ_sprite = 1;
                    }
                    else
                    {
                        if (equ_item == "equ2")
                        {
                            equ_sprite = 2;
                        }
                        else
                        {
                            if (equ_item == "equ3")
                            {
                                equ_sprite = 3;
                            }
                            else
                            {
                                if (equ_item == "equ4")
                                {
                                    equ_sprite = 4;
                                }
                                else
                                {
                                    if (equ_item == "equ5")
                                    {
                                        equ_sprite = 5;
                                    }
                                    else
                                    {
                                        if (equ_item == "equ6")
                                        {
                                            equ_sprite = 6;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Equipment sprites start at itemDB index 75, so equ1 reads spriteSize[75].
                    // Pictures are drawn at a third of that size, and the z of −10 is dropped when
                    // cast to Vector2.
                    picture_scale = itemDB.spriteSize[equ_sprite + 74]*0.33f;
                    picture_trans = ((Vector2)new Vector3(-20, 0, -10F));
                    if (Stuff.inventory_slot != null && picture_scale != null)
                    {
                        ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Image").GetComponent(typeof(UISprite))).spriteName = Stuff.inventory_item;
                        GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Image").transform.localScale = picture_scale;
                        GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Image").transform.localPosition = picture_trans;
                        ((UILabel)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Label").GetComponent(typeof(UILabel))).text = ("x " + Stuff.equip[(int)(equ_ID + 2)]) as string;
                        ((UILabel)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Label").GetComponent(typeof(UILabel))).color = new Color32(255, 255, 255, 255);
                        // The slot label shows the current stock as x N before the item is stored
                        // through Loadout.
                        Loadout(Stuff.selected_item);
                    }
                }
                Debug.Log("Equipment(equ) equipped finished");
            }
            // After any pick, the slot's highlight is hidden by scaling it to zero and every
            // picker is closed.
            GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot) + "/Background_highlight").transform.localScale = new Vector2(0, 0);
            inventory_window.SetActiveRecursively(false);
            gun_inventory.SetActiveRecursively(false);
            armor_inventory.SetActiveRecursively(false);
            helmet_inventory.SetActiveRecursively(false);
            tech_inventory.SetActiveRecursively(false);
            shoes_inventory.SetActiveRecursively(false);
            nonstop_inventory.SetActiveRecursively(false);
            equ_inventory.SetActiveRecursively(false);
            // Clearing the flag makes this whole block run only once per pick.
            Stuff.inventory_item_selected = false;
            // The two weapon slots may not hold the same gun. When they match and are not empty,
            // the slot that was not just filled is cleared to 000 and redrawn with the dimmed
            // default picture.
            if (Stuff.weapons_equipped[0] == Stuff.weapons_equipped[1] && Stuff.weapons_equipped[0] != "000")
            {
                if (Stuff.inventory_slot == "Select Weapon 1")
                {
                    // Empty look for weapon 2: the gun1 sprite, translucent black, at half of item
                    // 1's size, upright and with no highlight.
                    Stuff.weapons_equipped[1] = "000";
                    ((UISprite)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 2/Image").GetComponent(typeof(UISprite))).spriteName = "gun1";
                    ((UISprite)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 2/Image").GetComponent(typeof(UISprite))).color = new Color32(0, 0, 0, 50);
                    GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 2/Image").transform.localScale = itemDB.spriteSize[1]*0.5f;
                    GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 2/Image").transform.localPosition = new Vector3(0, 0, -10F);
                    Vector3 weapon2_angles = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 2/Image").transform.localEulerAngles;
                    weapon2_angles.z = 0;
                    GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 2/Image").transform.localEulerAngles = weapon2_angles;
                    GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 2/Background_highlight").transform.localScale = new Vector2(0, 0);
                }
                if (Stuff.inventory_slot == "Select Weapon 2")
                {
                    // Same empty look, applied to weapon 1 when weapon 2 was the slot just filled.
                    Stuff.weapons_equipped[0] = "000";
                    ((UISprite)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 1/Image").GetComponent(typeof(UISprite))).spriteName = "gun1";
                    ((UISprite)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 1/Image").GetComponent(typeof(UISprite))).color = new Color32(0, 0, 0, 50);
                    GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 1/Image").transform.localScale = itemDB.spriteSize[1]*0.5f;
                    GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 1/Image").transform.localPosition = new Vector3(0, 0, -10F);
                    Vector3 weapon1_angles = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 1/Image").transform.localEulerAngles;
                    weapon1_angles.z = 0;
                    GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 1/Image").transform.localEulerAngles = weapon1_angles;
                    GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon 1/Background_highlight").transform.localScale = new Vector2(0, 0);
                }
            }
            // Keeps the four equipment slots distinct. If Select Equip 2 was just filled,
            // skip_check is 2 and tech_slot_equipped[15] is compared with [14], [16] and [17]. Any
            // match is reset and its picture and count are blanked.
            for (int p = 1; p < 5; p++)
            {
                string slot_name = Stuff.inventory_slot;
                if (slot_name == "Select Equip 1")
                {
                    skip_check = 1;
                }
                else
                {
                    if (slot_name == "Select Equip 2")
                    {
                        skip_check = 2;
                    }
                    else
                    {
                        if (slot_name == "Select Equip 3")
                        {
                            skip_check = 3;
                        }
                        else
                        {
                            if (slot_name == "Select Equip 4")
                            {
                                skip_check = 4;
                            }
                        }
                    }
                }
                if (p != skip_check)
                {
                    Debug.Log(("equ_check " + p) + " started");
                    // The equipment slots sit at tech_slot_equipped 14–17, so slot p is read at
                    // index p + 13.
                    if (Stuff.tech_slot_equipped[skip_check + 13] == Stuff.tech_slot_equipped[p + 13])
                    {
                        // The new value is the same reset string the slot-click branch writes, for
                        // example 619270423 for p = 3.
                        Stuff.tech_slot_equipped[(int)(p + 13)] = "61927042" + p as string;
                        ((UILabel)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip " + p) + "/Label").GetComponent(typeof(UILabel))).text = "x 0";
                        ((UILabel)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip " + p) + "/Label").GetComponent(typeof(UILabel))).color = new Color32(0, 0, 0, 200);
                        ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip " + p) + "/Image").GetComponent(typeof(UISprite))).spriteName = "blank";
                        // Scaling the image to zero hides it, and the sprite is also set to blank.
                        GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip " + p) + "/Image").transform.localScale = new Vector2(0, 0);
                        Debug.Log(("equ_check " + p) + " finished");
                    }
                }
            }
        }
        // A purchase finished. The flag is cleared first, a star effect spawns at the slot that
        // BuyItem or UnlockSlot recorded, and both repaints run so the new item, count or unlocked
        // slot shows at once.
        if (Stuff.equip_purchase)
        {
            Stuff.equip_purchase = false;
            // The Unity object test is false for a missing or destroyed transform, so no effect
            // spawns without a recorded position.
            if (star_position)
            {
                star_effect_spawn = (GameObject)Instantiate(star_effect, star_position.position, star_position.rotation);
            }
            Stuff.animate_star = -1;
            Debug.Log("Star Effect instantiated");
            // UpdateInventory repaints the pickers and CheckForLoadout repaints the slots. Neither
            // one changes Stuff.
            UpdateInventory();
            CheckForLoadout();
        }
    }

    /// <summary>
    /// Stores item in the Stuff field that belongs to the open slot, using the same slot names as
    /// the click handler in Update. Weapons go to weapons_equipped[0–1], tech slots to
    /// tech_slot_equipped[0–4] and equipment slots to tech_slot_equipped[14–17]. A slot name not
    /// listed leaves Stuff unchanged.
    /// </summary>
    public virtual void Loadout(string item)
    {
        string slot = Stuff.inventory_slot;
        if (slot == "Select Weapon 1")
        {
            Stuff.weapons_equipped[0] = item;
        }
        else
        {
            if (slot == "Select Weapon 2")
            {
                Stuff.weapons_equipped[1] = item;
            }
            else
            {
                if (slot == "Select Armor")
                {
                    Stuff.armor_equipped = item;
                }
                else
                {
                    if (slot == "Select Helmet")
                    {
                        Stuff.helmet_equipped = item;
                    }
                    else
                    {
                        if (slot == "Select Shoes")
                        {
                            Stuff.shoes_equipped = item;
                        }
                        else
                        {
                            if (slot == "Tech 1")
                            {
                                Stuff.tech_slot_equipped[0] = item;
                            }
                            else
                            {
                                if (slot == "Tech 2")
                                {
                                    Stuff.tech_slot_equipped[1] = item;
                                }
                                else
                                {
                                    if (slot == "Tech 3")
                                    {
                                        Stuff.tech_slot_equipped[2] = item;
                                    }
                                    else
                                    {
                                        if (slot == "Tech 4")
                                        {
                                            Stuff.tech_slot_equipped[3] = item;
                                        }
                                        else
                                        {
                                            if (slot == "Tech 5")
                                            {
                                                Stuff.tech_slot_equipped[4] = item;
                                            }
                                            else
                                            {
                                                // Equipment slots skip indexes 5–13 of
                                                // tech_slot_equipped and start at 14.
                                                if (slot == "Select Equip 1")
                                                {
                                                    Stuff.tech_slot_equipped[14] = item;
                                                }
                                                else
                                                {
                                                    if (slot == "Select Equip 2")
                                                    {
                                                        Stuff.tech_slot_equipped[15] = item;
                                                    }
                                                    else
                                                    {
                                                        if (slot == "Select Equip 3")
                                                        {
                                                            Stuff.tech_slot_equipped[16] = item;
                                                        }
                                                        else
                                                        {
                                                            if (slot == "Select Equip 4")
                                                            {
                                                                Stuff.tech_slot_equipped[17] = item;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Repaints every picker entry from Stuff and itemDB without changing Stuff. Gun, armor, helmet
    /// and shoes buttons get one of three looks: equip, buy when the player's level is high enough,
    /// or unlock otherwise. Power-up and equipment entries show their stock and equip button only
    /// when the stored count passes its paired check.
    /// </summary>
    public virtual void UpdateInventory()
    {
        Debug.Log("UpdateInventory() started");
        // Same index ranges as Start: guns 1–25, then 27–33 in the next loop.
        for (int i = 1; i < 26; i++)
        {
            gunbutton_label[i].font = selected_font;
            // A gun counts as equippable here from its items_list token alone. The pick handler in
            // Update also requires the items_check value, so both must be set for a gun to equip.
            if ((Stuff.items_list[i] as string) == "s0" || (Stuff.items_list[i] as string) == "s1" || (Stuff.items_list[i] as string) == "s2" || (Stuff.items_list[i] as string) == "s3" || (Stuff.items_list[i] as string) == "s4" || (Stuff.items_list[i] as string) == "5mi")
            {
                ((UIWidget)(gunbackground_sprite[i])).color = new Color32(88, 255, 234, 255);
                ((UIWidget)(gunbuttonsprite[i])).color = new Color32(0, 0, 0, 255);
                gunbutton_label[i].text = Language.Get("MAP_SIDEBAR_EQUIP");
                Vector3 button_position = gunbutton_trans[i].localPosition;
                // The equip look also moves the button to x = −90 and hides the padlock.
                button_position.x = -90;
                gunbutton_trans[i].localPosition = button_position;
                gun_padlock[i].SetActiveRecursively(false);
            }
            else
            {
                // itemDB.lvl_unlock holds the required player level for each item ID. Once the
                // level is reached, the padlock is hidden and the button reads BUY. Below it, only
                // the label changes to UNLOCK.
                if (Stuff.player_level >= itemDB.lvl_unlock[i])
                {
                    gunbutton_label[i].text = Language.Get("STORE_BUY");
                    gun_padlock[i].SetActiveRecursively(false);
                }
                else
                {
                    gunbutton_label[i].text = Language.Get("STORE_UNLOCK");
                }
            }
        }
        for (int j = 27; j < 34; j++)
        {
            gunbutton_label[j].font = selected_font;
            if ((Stuff.items_list[j] as string) == "s0" || (Stuff.items_list[j] as string) == "s1" || (Stuff.items_list[j] as string) == "s2" || (Stuff.items_list[j] as string) == "s3" || (Stuff.items_list[j] as string) == "s4" || (Stuff.items_list[j] as string) == "5mi")
            {
                ((UIWidget)(gunbackground_sprite[j])).color = new Color32(88, 255, 234, 255);
                ((UIWidget)(gunbuttonsprite[j])).color = new Color32(0, 0, 0, 255);
                gunbutton_label[j].text = Language.Get("MAP_SIDEBAR_EQUIP");
                Vector3 button_position = gunbutton_trans[j].localPosition;
                button_position.x = -90;
                gunbutton_trans[j].localPosition = button_position;
                gun_padlock[j].SetActiveRecursively(false);
            }
            else
            {
                if (Stuff.player_level >= itemDB.lvl_unlock[j])
                {
                    gunbutton_label[j].text = Language.Get("STORE_BUY");
                    gun_padlock[j].SetActiveRecursively(false);
                }
                else
                {
                    gunbutton_label[j].text = Language.Get("STORE_UNLOCK");
                }
            }
        }
        for (int k = 1; k < 5; k++)
        {
            armorbutton_label[k].font = selected_font;
            // Armor uses its own pair of fixed tokens at index k + 35, the same pair the armor
            // pick handler checks.
            if ((((Stuff.items_list[(int)(k + 35)] as string)) == "qv3" && ((Stuff.items_check[(int)(k + 35)] as string)) == "4a7"))
            {
                ((UIWidget)(armorbackground_sprite[k])).color = new Color32(88, 255, 234, 255);
                ((UIWidget)(armorbuttonsprite[k])).color = new Color32(0, 0, 0, 255);
                armorbutton_label[k].text = Language.Get("MAP_SIDEBAR_EQUIP");
                Vector3 button_position = armorbutton_trans[k].localPosition;
                button_position.x = -90;
                armorbutton_trans[k].localPosition = button_position;
                armor_padlock[k].SetActiveRecursively(false);
            }
            else
            {
                if (Stuff.player_level >= itemDB.lvl_unlock[k + 35])
                {
                    armorbutton_label[k].text = Language.Get("STORE_BUY");
                    armor_padlock[k].SetActiveRecursively(false);
                }
                else
                {
                    armorbutton_label[k].text = Language.Get("STORE_UNLOCK");
                }
            }
        }
        for (int l = 1; l < 5; l++)
        {
            helmetbutton_label[l].font = selected_font;
            // Helmets are tested at index l + 48 with their own token pair.
            if ((((Stuff.items_list[(int)(l + 48)] as string)) == "b8l" && ((Stuff.items_check[(int)(l + 48)] as string)) == "9i8"))
            {
                ((UIWidget)(helmetbackground_sprite[l])).color = new Color32(88, 255, 234, 255);
                ((UIWidget)(helmetbuttonsprite[l])).color = new Color32(0, 0, 0, 255);
                helmetbutton_label[l].text = Language.Get("MAP_SIDEBAR_EQUIP");
                Vector3 button_position = helmetbutton_trans[l].localPosition;
                button_position.x = -90;
                helmetbutton_trans[l].localPosition = button_position;
                helmet_padlock[l].SetActiveRecursively(false);
            }
            else
            {
                if (Stuff.player_level >= itemDB.lvl_unlock[l + 48])
                {
                    helmetbutton_label[l].text = Language.Get("STORE_BUY");
                    helmet_padlock[l].SetActiveRecursively(false);
                }
                else
                {
                    helmetbutton_label[l].text = Language.Get("STORE_UNLOCK");
                }
            }
        }
        for (int m = 1; m < 5; m++)
        {
            shoesbutton_label[m].font = selected_font;
            // Shoes are tested at index m + 61 with their own token pair.
            if ((((Stuff.items_list[(int)(m + 61)] as string)) == "xqh" && ((Stuff.items_check[(int)(m + 61)] as string)) == "q8m"))
            {
                ((UIWidget)(shoesbackground_sprite[m])).color = new Color32(88, 255, 234, 255);
                ((UIWidget)(shoesbuttonsprite[m])).color = new Color32(0, 0, 0, 255);
                shoesbutton_label[m].text = Language.Get("MAP_SIDEBAR_EQUIP");
                Vector3 button_position = shoesbutton_trans[m].localPosition;
                button_position.x = -90;
                shoesbutton_trans[m].localPosition = button_position;
                shoes_padlock[m].SetActiveRecursively(false);
            }
            else
            {
                if (Stuff.player_level >= itemDB.lvl_unlock[m + 61])
                {
                    shoesbutton_label[m].text = Language.Get("STORE_BUY");
                    shoes_padlock[m].SetActiveRecursively(false);
                }
                else
                {
                    shoesbutton_label[m].text = Language.Get("STORE_UNLOCK");
                }
            }
        }
        // Hides the non-stop buy button under the same condition that makes the pow7 pick handler
        // do nothing.
        if ((Stuff.equip[41] == 48 && ((Stuff.items_list[74] as string)) == "51e53257" && ((Stuff.items_check[74] as string)) == "521f9351"))
        {
            non_stop_button.SetActiveRecursively(false);
        }
        for (int n = 1; n < 7; n++)
        {
            // Same stock test as the power-up pick handler. With pow4 and 2 in stock, equip[18] is
            // 2 and equip[38] must be 76.
            if (Stuff.equip[(int)(n + 14)] > 0 && Stuff.equip[(int)(n + 34)].Equals(((n + 34)*Stuff.equip[(int)(n + 14)])))
            {
                ((UIWidget)(powerbackground_sprite[n])).color = new Color32(88, 255, 234, 255);
                power_amount[n].text = ("x " + Stuff.equip[(int)(n + 14)]) as string;
                power_equip[n].SetActiveRecursively(true);
            }
            else
            {
                ((UIWidget)(powerbackground_sprite[n])).color = new Color32(0, 0, 0, 190);
                ((UISprite)(powerbackground_sprite[n])).spriteName = "button_highlight_thin";
                // Power-ups that fail the test show a zero count and a dark, thin background, and
                // their equip button is hidden.
                power_amount[n].text = "x 0";
                power_equip[n].SetActiveRecursively(false);
            }
        }
        for (int o = 1; o < 7; o++)
        {
            // Same test for equipment. With equ1 and 1 in stock, equip[3] is 1 and equip[23] must
            // be 23.
            if (Stuff.equip[(int)(o + 2)] > 0 && Stuff.equip[(int)(o + 22)].Equals(((o + 22)*Stuff.equip[(int)(o + 2)])))
            {
                ((UIWidget)(equbackground_sprite[o])).color = new Color32(88, 255, 234, 255);
                equ_amount[o].text = ("x " + Stuff.equip[(int)(o + 2)]) as string;
                equ_equip[o].SetActiveRecursively(true);
            }
            else
            {
                ((UIWidget)(equbackground_sprite[o])).color = new Color32(0, 0, 0, 190);
                ((UISprite)(equbackground_sprite[o])).spriteName = "button_highlight_thin";
                equ_amount[o].text = "x 0";
                equ_equip[o].SetActiveRecursively(false);
            }
        }
    }

    /// <summary>
    /// Repaints the loadout slots from Stuff: fonts and labels, the two weapon pictures, armor,
    /// helmet and shoes, five tech slots, four equipment slots, and which lockable slots are
    /// usable. It runs on the first frame after each enable and after each purchase, and it reads
    /// Stuff without changing it.
    /// </summary>
    public virtual void CheckForLoadout()
    {
        // The font is chosen again here, so a language change since Start shows up on the next
        // repaint.
        LanguageCode languageCode = Language.CurrentLanguage();
        if (languageCode == LanguageCode.KR)
        {
            selected_font = korean_font;
        }
        else
        {
            if (languageCode == LanguageCode.JP)
            {
                selected_font = japanese_font;
            }
            else
            {
                if (languageCode == LanguageCode.RU)
                {
                    selected_font = russian_font;
                }
                else
                {
                    if (languageCode == LanguageCode.TH)
                    {
                        selected_font = thai_font;
                    }
                    else
                    {
                        if (languageCode == LanguageCode.ZH)
                        {
                            selected_font = chinese_font;
                        }
                        else
                        {
                            selected_font = english_font;
                        }
                    }
                }
            }
        }
        power_nonstop_1.font = selected_font;
        power_nonstop_2.font = selected_font;
        power_nonstop_1.text = Language.Get("STORE_BUY");
        power_nonstop_2.text = Language.Get("STORE_BUY");
        for (int i = 1; i < 7; i++)
        {
            power_buylabel[i].font = selected_font;
            power_equiplabel[i].font = selected_font;
            power_buylabel[i].text = Language.Get("STORE_BUY");
            power_equiplabel[i].text = Language.Get("MAP_SIDEBAR_EQUIP");
        }
        for (int j = 1; j < 7; j++)
        {
            equ_buylabel[j].font = selected_font;
            equ_equiplabel[j].font = selected_font;
            equ_buylabel[j].text = Language.Get("STORE_BUY");
            equ_equiplabel[j].text = Language.Get("MAP_SIDEBAR_EQUIP");
        }
        // All UNLOCK objects are switched on first because the lookups below find their Image and
        // Label children by path, and GameObject.Find skips inactive objects. The lock checks at
        // the end then decide which object of each pair stays visible.
        select_equip3_UNLOCK.SetActiveRecursively(true);
        select_equip4_UNLOCK.SetActiveRecursively(true);
        tech3_UNLOCK.SetActiveRecursively(true);
        tech4_UNLOCK.SetActiveRecursively(true);
        tech5_UNLOCK.SetActiveRecursively(true);
        select_weapon2_UNLOCK.SetActiveRecursively(true);
        int hold_gun = 0;
        for (int k = 0; k < 2; k++)
        {
            // A value like gun12 gives 12. 000, or any value that does not start with gun, gives
            // 0, which selects the dimmed empty picture below.
            if (Stuff.weapons_equipped[k].Substring(0, 3) == "gun")
            {
                hold_gun = int.Parse(Stuff.weapons_equipped[k].Substring(3));
                picture_scale = itemDB.spriteSize[hold_gun];
            }
            else
            {
                hold_gun = 0;
            }
            // Same tilt rule as the gun pick handler, so a re-enabled screen draws weapons just as
            // they looked when they were picked.
            if (hold_gun < melee_ID)
            {
                Vector3 weapon_angles = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon " + (k + 1)) + "/Image").transform.localEulerAngles;
                weapon_angles.z = 0;
                GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon " + (k + 1)) + "/Image").transform.localEulerAngles = weapon_angles;
            }
            else
            {
                Vector3 weapon_angles = GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon " + (k + 1)) + "/Image").transform.localEulerAngles;
                weapon_angles.z = -14;
                GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon " + (k + 1)) + "/Image").transform.localEulerAngles = weapon_angles;
            }
            // An empty weapon slot shows the gun1 sprite as translucent black at half of item 1's
            // size. Filled slots use 70% of their own size.
            if (hold_gun != 0)
            {
                ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon " + (k + 1)) + "/Image").GetComponent(typeof(UISprite))).spriteName = "gun" + hold_gun;
                ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon " + (k + 1)) + "/Image").GetComponent(typeof(UISprite))).color = new Color32(255, 255, 255, 255);
                GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon " + (k + 1)) + "/Image").transform.localScale = itemDB.spriteSize[hold_gun]*0.7f;
            }
            else
            {
                ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon " + (k + 1)) + "/Image").GetComponent(typeof(UISprite))).spriteName = "gun1";
                ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon " + (k + 1)) + "/Image").GetComponent(typeof(UISprite))).color = new Color32(0, 0, 0, 50);
                GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Weapon " + (k + 1)) + "/Image").transform.localScale = itemDB.spriteSize[1]*0.5f;
            }
        }
        int hold_arm = 0;
        // Only arm1–arm4 set a number. Any other value leaves hold_arm at 0.
        string armor = Stuff.armor_equipped;
        if (armor == "arm1")
        {
            hold_arm = 1;
        }
        else
        {
            if (armor == "arm2")
            {
                hold_arm = 2;
            }
            else
            {
                if (armor == "arm3")
                {
                    hold_arm = 3;
                }
                else
                {
                    if (armor == "arm4")
                    {
                        hold_arm = 4;
                    }
                    else
                    {
                        picture_scale = new Vector2(0, 0);
                    }
                }
            }
        }
        // Any value other than 0 with fewer than five characters counts as equipped. 0 and longer
        // values get the dimmed default.
        if (Stuff.armor_equipped != "0" && Stuff.armor_equipped.Length < 5)
        {
            ((UISprite)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Armor/Image").GetComponent(typeof(UISprite))).spriteName = "arm" + hold_arm;
            ((UISprite)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Armor/Image").GetComponent(typeof(UISprite))).color = new Color32(255, 255, 255, 255);
            GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Armor/Image").transform.localScale = itemDB.spriteSize[hold_arm + 35]*0.6f;
            GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Armor/Image").transform.localPosition = new Vector2(0, 50);
        }
        else
        {
            ((UISprite)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Armor/Image").GetComponent(typeof(UISprite))).spriteName = "arm3";
            ((UISprite)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Armor/Image").GetComponent(typeof(UISprite))).color = new Color32(0, 0, 0, 50);
            // The default armor look is the arm3 sprite at 40% of the size of item 38, which is
            // arm3 itself (3 + 35).
            GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Armor/Image").transform.localScale = itemDB.spriteSize[38]*0.4f;
            GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Armor/Image").transform.localPosition = new Vector2(0, 50);
        }
        int hold_helmet = 0;
        // Only hel1–hel4 set a number. Any other value leaves hold_helmet at 0.
        string helmet = Stuff.helmet_equipped;
        if (helmet == "hel1")
        {
            hold_helmet = 1;
        }
        else
        {
            if (helmet == "hel2")
            {
                hold_helmet = 2;
            }
            else
            {
                if (helmet == "hel3")
                {
                    hold_helmet = 3;
                }
                else
                {
                    if (helmet == "hel4")
                    {
                        hold_helmet = 4;
                    }
                }
            }
        }
        if (Stuff.helmet_equipped != "0" && Stuff.helmet_equipped.Length < 5)
        {
            ((UISprite)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Helmet/Image").GetComponent(typeof(UISprite))).spriteName = "hel" + hold_helmet;
            ((UISprite)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Helmet/Image").GetComponent(typeof(UISprite))).color = new Color32(255, 255, 255, 255);
            // Equipped helmets use half of their itemDB size, the same factor the pick handler
            // uses.
            GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Helmet/Image").transform.localScale = itemDB.spriteSize[hold_helmet + 48]*0.5f;
            GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Helmet/Image").transform.localPosition = new Vector2(0, 15);
        }
        else
        {
            ((UISprite)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Helmet/Image").GetComponent(typeof(UISprite))).spriteName = "hel1";
            ((UISprite)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Helmet/Image").GetComponent(typeof(UISprite))).color = new Color32(0, 0, 0, 50);
            // The default helmet look is the hel1 sprite at 30% of the size of item 49, which is
            // hel1 (1 + 48).
            GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Helmet/Image").transform.localScale = itemDB.spriteSize[49]*0.3f;
            GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Helmet/Image").transform.localPosition = new Vector2(0, 15);
        }
        int hold_shoes = 0;
        // Only sho1–sho4 set a number. Any other value leaves hold_shoes at 0.
        string shoes = Stuff.shoes_equipped;
        if (shoes == "sho1")
        {
            hold_shoes = 1;
        }
        else
        {
            if (shoes == "sho2")
            {
                hold_shoes = 2;
            }
            else
            {
                if (shoes == "sho3")
                {
                    hold_shoes = 3;
                }
                else
                {
                    if (shoes == "sho4")
                    {
                        hold_shoes = 4;
                    }
                }
            }
        }
        if (Stuff.shoes_equipped != "0" && Stuff.shoes_equipped.Length < 5)
        {
            ((UISprite)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Shoes/Image").GetComponent(typeof(UISprite))).spriteName = "sho" + hold_shoes;
            ((UISprite)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Shoes/Image").GetComponent(typeof(UISprite))).color = new Color32(255, 255, 255, 255);
            GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Shoes/Image").transform.localScale = itemDB.spriteSize[hold_shoes + 61]*0.6f;
            GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Shoes/Image").transform.localPosition = new Vector2(0, (-10));
        }
        else
        {
            ((UISprite)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Shoes/Image").GetComponent(typeof(UISprite))).spriteName = "sho3";
            ((UISprite)GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Shoes/Image").GetComponent(typeof(UISprite))).color = new Color32(0, 0, 0, 50);
            // The default shoes look is the sho3 sprite at 40% of the size of item 64, which is
            // sho3 (3 + 61).
            GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Shoes/Image").transform.localScale = itemDB.spriteSize[64]*0.4f;
            GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Shoes/Image").transform.localPosition = new Vector2(0, (-10));
        }
        // Tech slots 1–5 read tech_slot_equipped[0–4]. pow1–pow6 get the same sprites and sizes as
        // in the pick handler. Any other value, including the reset strings, gets a dimmed
        // lightning picture with the Powerup child hidden.
        for (int l = 0; l < 5; l++)
        {
            string tech_item = Stuff.tech_slot_equipped[l];
            if (tech_item == "pow1")
            {
                ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Image").GetComponent(typeof(UISprite))).spriteName = "health";
                GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Image").transform.localScale = new Vector2(83, 71);
                // Scaling the Powerup child back to 1 reverses the zero scale the empty case
                // applies.
                GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Powerup").transform.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                if (tech_item == "pow2")
                {
                    ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Image").GetComponent(typeof(UISprite))).spriteName = "explosion";
                    GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Image").transform.localScale = new Vector2(100, 71);
                    GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Powerup").transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    if (tech_item == "pow3")
                    {
                        ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Image").GetComponent(typeof(UISprite))).spriteName = "speed";
                        GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Image").transform.localScale = new Vector2(85, 71);
                        GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Powerup").transform.localScale = new Vector3(1, 1, 1);
                    }
                    else
                    {
                        if (tech_item == "pow4")
                        {
                            ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Image").GetComponent(typeof(UISprite))).spriteName = "firerate";
                            GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Image").transform.localScale = new Vector2(91, 60);
                            GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Powerup").transform.localScale = new Vector3(1, 1, 1);
                        }
                        else
                        {
                            if (tech_item == "pow5")
                            {
                                ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Image").GetComponent(typeof(UISprite))).spriteName = "money_icon_B";
                                GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Image").transform.localScale = new Vector2(104, 71);
                                GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Powerup").transform.localScale = new Vector3(1, 1, 1);
                            }
                            else
                            {
                                if (tech_item == "pow6")
                                {
                                    ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Image").GetComponent(typeof(UISprite))).spriteName = "xp";
                                    GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Image").transform.localScale = new Vector2(95, 60);
                                    GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Powerup").transform.localScale = new Vector3(1, 1, 1);
                                }
                                else
                                {
                                    // The empty look also moves the picture to (0, 10, −2) and
                                    // tints it translucent black.
                                    GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Image").transform.localScale = new Vector2(27, 70);
                                    GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Image").transform.localPosition = new Vector3(0, 10, -2);
                                    ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Image").GetComponent(typeof(UISprite))).spriteName = "lightning";
                                    ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Image").GetComponent(typeof(UISprite))).color = new Color32(0, 0, 0, 100);
                                    GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Tech " + (l + 1)) + "/Powerup").transform.localScale = new Vector2(0, 0);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Equipment slots 1–4 read tech_slot_equipped[14–17]. equ_sprite 0 stands for any value
        // other than equ1–equ6, including the reset strings.
        for (int m = 0; m < 4; m++)
        {
            string equ_item = Stuff.tech_slot_equipped[m + 14];
            if (equ_item == "equ1")
            {
                equ_sprite = 1;
            }
            else
            {
                if (equ_item == "equ2")
                {
                    equ_sprite = 2;
                }
                else
                {
                    if (equ_item == "equ3")
                    {
                        equ_sprite = 3;
                    }
                    else
                    {
                        if (equ_item == "equ4")
                        {
                            equ_sprite = 4;
                        }
                        else
                        {
                            if (equ_item == "equ5")
                            {
                                equ_sprite = 5;
                            }
                            else
                            {
                                if (equ_item == "equ6")
                                {
                                    equ_sprite = 6;
                                }
                                else
                                {
                                    equ_sprite = 0;
                                }
                            }
                        }
                    }
                }
            }
            if (equ_sprite == 0)
            {
                // A zero scale hides the picture. The same zero value is tested further down to
                // choose the label.
                picture_scale = new Vector2(0, 0);
            }
            else
            {
                picture_scale = itemDB.spriteSize[equ_sprite + 74]*0.33f;
            }
            // The same offset as the equipment pick handler, with z dropped by the Vector2 cast.
            picture_trans = ((Vector2)new Vector3(-20, 0, -10F));
            ((UISprite)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip " + (m + 1)) + "/Image").GetComponent(typeof(UISprite))).spriteName = "equ" + equ_sprite;
            GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip " + (m + 1)) + "/Image").transform.localScale = picture_scale;
            GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip " + (m + 1)) + "/Image").transform.localPosition = picture_trans;
            // The count comes from Stuff.equip[equ_sprite + 2], the cell the pick handler checks;
            // for equ3 that is equip[5]. An empty slot shows x 0 in translucent black.
            if (picture_scale != new Vector2(0, 0))
            {
                ((UILabel)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip " + (int)(m + 1)) + "/Label").GetComponent(typeof(UILabel))).text = ("x " + Stuff.equip[(int)(equ_sprite + 2)]) as string;
                ((UILabel)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip " + (m + 1)) + "/Label").GetComponent(typeof(UILabel))).color = new Color32(255, 255, 255, 255);
            }
            else
            {
                ((UILabel)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip " + (m + 1)) + "/Label").GetComponent(typeof(UILabel))).text = "x 0";
                ((UILabel)GameObject.Find(("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/Select Equip " + (m + 1)) + "/Label").GetComponent(typeof(UILabel))).color = new Color32(0, 0, 0, 200);
            }
        }
        // A lockable slot is usable when its Stuff.locked_slots entry holds a fixed token specific
        // to that slot; otherwise its LOCK object is shown instead. Indexes 2, 3, 5, 6, 7 and 8
        // belong to equip 3, equip 4, tech 3, tech 4, tech 5 and weapon 2.
        if (Stuff.locked_slots[2] == "uiy564fg")
        {
            select_equip3_UNLOCK.SetActiveRecursively(true);
            select_equip3_LOCK.SetActiveRecursively(false);
        }
        else
        {
            select_equip3_UNLOCK.SetActiveRecursively(false);
            select_equip3_LOCK.SetActiveRecursively(true);
        }
        if (Stuff.locked_slots[3] == "mb325cww")
        {
            select_equip4_UNLOCK.SetActiveRecursively(true);
            select_equip4_LOCK.SetActiveRecursively(false);
        }
        else
        {
            select_equip4_UNLOCK.SetActiveRecursively(false);
            select_equip4_LOCK.SetActiveRecursively(true);
        }
        if (Stuff.locked_slots[5] == "asfd693v")
        {
            tech3_UNLOCK.SetActiveRecursively(true);
            tech3_LOCK.SetActiveRecursively(false);
        }
        else
        {
            tech3_UNLOCK.SetActiveRecursively(false);
            tech3_LOCK.SetActiveRecursively(true);
        }
        if (Stuff.locked_slots[6] == "jvfdk9d3")
        {
            tech4_UNLOCK.SetActiveRecursively(true);
            tech4_LOCK.SetActiveRecursively(false);
        }
        else
        {
            tech4_UNLOCK.SetActiveRecursively(false);
            tech4_LOCK.SetActiveRecursively(true);
        }
        if (Stuff.locked_slots[7] == "87df4hgd")
        {
            tech5_UNLOCK.SetActiveRecursively(true);
            tech5_LOCK.SetActiveRecursively(false);
        }
        else
        {
            tech5_UNLOCK.SetActiveRecursively(false);
            tech5_LOCK.SetActiveRecursively(true);
        }
        if (Stuff.locked_slots[8] == "dsa4532g")
        {
            select_weapon2_UNLOCK.SetActiveRecursively(true);
            select_weapon2_LOCK.SetActiveRecursively(false);
        }
        else
        {
            select_weapon2_UNLOCK.SetActiveRecursively(false);
            select_weapon2_LOCK.SetActiveRecursively(true);
        }
    }

    /// <summary>
    /// Copies the purchase fields for item_ID from itemDB into Stuff and opens either the buy
    /// dialog or the unlock dialog with suitable text and buttons. The buy dialog is used when
    /// item_ID is below 75 and the player's level meets itemDB.lvl_unlock; otherwise the unlock
    /// dialog is used. This method only prepares the dialog and records where the star effect goes.
    /// </summary>
    public virtual void BuyItem(int item_ID)
    {
        // Only IDs below 75 have their cash fields read from itemDB. For higher IDs such as 91,
        // Stuff.item_bin, item_aws and price keep their previous values, and the unlock path below
        // does not read them.
        if (item_ID < 75)
        {
            Stuff.item_bin = itemDB.bin[(int)item_ID];
            Stuff.item_aws = itemDB.aws[(int)item_ID];
            Stuff.price = itemDB.cashprice[(int)item_ID];
        }
        // The unlock cost fields and the gold price are read for every ID, since the unlock dialog
        // can be reached for any item.
        Stuff.item_lux = itemDB.lux[(int)item_ID];
        Stuff.item_na = itemDB.na[(int)item_ID];
        Stuff.gold = itemDB.goldprice[(int)item_ID];
        // The star effect for this purchase is placed on the open slot. The pow7 handler replaces
        // this afterwards.
        star_position = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + Stuff.inventory_slot).transform;
        if (item_ID < 75 && Stuff.player_level >= itemDB.lvl_unlock[item_ID])
        {
            buy_screen.SetActiveRecursively(true);
            // Both stored cash values must agree once their offsets are removed: item_bin − 34765
            // must equal item_aws / 3 − 7546. For example, item_bin 35265 and item_aws 24138 both
            // give 500, which becomes the price shown.
            if (Stuff.item_bin - 34765 == (Stuff.item_aws/3 - 7546))
            {
                // That price must not exceed either of two limits derived from
                // Stuff.mg_bin_array[4] and [5]. If it does, the dialog shows STORE_NOTENOUGH with
                // the Stuff.price value and the add-money and okay buttons.
                if (Stuff.item_bin - 34765 <= (Stuff.mg_bin_array[4]/9 - 1283) && Stuff.item_aws/3 - 7546 <= (Stuff.mg_bin_array[5] - 15987)/7)
                {
                    buy_screen_text.text = Language.Get("STORE_BUY") + "  " + itemDB.name[item_ID];
                    buy_screen_price.text = Stuff.item_bin - 34765 + string.Empty;
                    button_buy_yes.SetActiveRecursively(true);
                    button_buy_no.SetActiveRecursively(true);
                    button_addmoney.SetActiveRecursively(false);
                    button_okay.SetActiveRecursively(false);
                }
                else
                {
                    buy_screen_text.text = Language.Get("STORE_NOTENOUGH");
                    buy_screen_price.text = Stuff.price + string.Empty;
                    button_buy_yes.SetActiveRecursively(false);
                    button_buy_no.SetActiveRecursively(false);
                    button_addmoney.SetActiveRecursively(true);
                    button_okay.SetActiveRecursively(true);
                }
            }
        }
        else
        {
            unlock_screen.SetActiveRecursively(true);
            // Same pattern for the unlock cost: item_lux / 7 − 1188 must equal item_na / 3 − 2363,
            // and that cost is checked against limits derived from mg_bin_array[7] and [10].
            if (Stuff.item_lux/7 - 1188 == (Stuff.item_na/3 - 2363))
            {
                if (Stuff.item_lux/7 - 1188 <= (Stuff.mg_bin_array[7]/6 - 1457) && Stuff.item_na/3 - 2363 <= (Stuff.mg_bin_array[10] - 2763)/13)
                {
                    // IDs below 75 reach this dialog only because the level requirement is not
                    // met, so they read as an unlock. Higher IDs, such as item 91, read as a buy.
                    if (item_ID < 75)
                    {
                        unlock_screen_text.text = Language.Get("STORE_UNLOCK") + "  " + itemDB.name[item_ID];
                    }
                    else
                    {
                        unlock_screen_text.text = Language.Get("STORE_BUY") + "  " + itemDB.name[item_ID];
                    }
                    unlock_screen_price.text = Stuff.item_lux/7 - 1188 + string.Empty;
                    button_unlock_yes.SetActiveRecursively(true);
                    button_unlock_no.SetActiveRecursively(true);
                    button_unlock_addmoney.SetActiveRecursively(false);
                    button_unlock_okay.SetActiveRecursively(false);
                }
                else
                {
                    unlock_screen_text.text = Language.Get("STORE_NOTENOUGH");
                    // When the cost is above the limits, the gold price is shown together with the
                    // add-money and okay buttons.
                    unlock_screen_price.text = Stuff.gold + string.Empty;
                    button_unlock_yes.SetActiveRecursively(false);
                    button_unlock_no.SetActiveRecursively(false);
                    button_unlock_addmoney.SetActiveRecursively(true);
                    button_unlock_okay.SetActiveRecursively(true);
                }
            }
        }
    }

    /// <summary>
    /// Opens the unlock dialog for a locked slot, named by its LOCK object, for example Tech 3
    /// LOCK. All six known names set the same cost. An unknown name leaves Stuff.item_lux, item_na
    /// and gold as they were and slot_type null.
    /// </summary>
    public virtual void UnlockSlot(string slot_ID)
    {
        // The slot name is stored as the selected item under the Unlock_Slot category, so the
        // unlock is recorded like an item purchase.
        Stuff.store_category = "Unlock_Slot";
        string slot_type = null;
        Stuff.selected_item = slot_ID;
        string locked_slot = slot_ID;
        if (locked_slot == "Select Equip 3 LOCK")
        {
            // These values pass the unlock check: 8526 / 7 − 1188 = 30 and 7179 / 3 − 2363 = 30,
            // which matches gold 30.
            Stuff.item_lux = 8526;
            Stuff.item_na = 7179;
            Stuff.gold = 30;
            // slot_type is only used to complete the dialog text, for example STORE_UNLOCK
            // followed by Equip Slot.
            slot_type = "Equip Slot";
        }
        else
        {
            if (locked_slot == "Select Equip 4 LOCK")
            {
                Stuff.item_lux = 8526;
                Stuff.item_na = 7179;
                Stuff.gold = 30;
                slot_type = "Equip Slot";
            }
            else
            {
                if (locked_slot == "Tech 3 LOCK")
                {
                    Stuff.item_lux = 8526;
                    Stuff.item_na = 7179;
                    Stuff.gold = 30;
                    slot_type = "Power-Up Slot";
                }
                else
                {
                    if (locked_slot == "Tech 4 LOCK")
                    {
                        Stuff.item_lux = 8526;
                        Stuff.item_na = 7179;
                        Stuff.gold = 30;
                        slot_type = "Power-Up Slot";
                    }
                    else
                    {
                        if (locked_slot == "Tech 5 LOCK")
                        {
                            Stuff.item_lux = 8526;
                            Stuff.item_na = 7179;
                            Stuff.gold = 30;
                            slot_type = "Power-Up Slot";
                        }
                        else
                        {
                            if (locked_slot == "Select Weapon 2 LOCK")
                            {
                                Stuff.item_lux = 8526;
                                Stuff.item_na = 7179;
                                Stuff.gold = 30;
                                slot_type = "Weapon Slot";
                            }
                        }
                    }
                }
            }
        }
        // Because the name passed in is the LOCK object's, the star effect spawns on that LOCK
        // object.
        star_position = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/" + slot_ID).transform;
        unlock_screen.SetActiveRecursively(true);
        // Same check and limits as the unlock branch of BuyItem. The dialog text names the slot
        // type instead of an item.
        if (Stuff.item_lux/7 - 1188 == (Stuff.item_na/3 - 2363))
        {
            if (Stuff.item_lux/7 - 1188 <= (Stuff.mg_bin_array[7]/6 - 1457) && Stuff.item_na/3 - 2363 <= (Stuff.mg_bin_array[10] - 2763)/13)
            {
                unlock_screen_text.text = Language.Get("STORE_UNLOCK") + "  " + slot_type;
                unlock_screen_price.text = Stuff.item_lux/7 - 1188 + string.Empty;
                button_unlock_yes.SetActiveRecursively(true);
                button_unlock_no.SetActiveRecursively(true);
                button_unlock_addmoney.SetActiveRecursively(false);
                button_unlock_okay.SetActiveRecursively(false);
            }
            else
            {
                unlock_screen_text.text = Language.Get("STORE_NOTENOUGH");
                unlock_screen_price.text = Stuff.gold + string.Empty;
                button_unlock_yes.SetActiveRecursively(false);
                button_unlock_no.SetActiveRecursively(false);
                button_unlock_addmoney.SetActiveRecursively(true);
                button_unlock_okay.SetActiveRecursively(true);
            }
        }
    }

    public virtual void Main()
    {
    }
}
