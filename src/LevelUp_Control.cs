/*
 * Shows a level-up panel with up to three unlocked item pictures. Start waits a quarter second
 * and, only when Stuff.is_levelup is set, moves levelup_panel forward and calls ShowUnlocks.
 * ShowUnlocks picks a four-entry row for Stuff.player_level from one of two tables, chosen by
 * Stuff.new_pricing. It then lays out the buttons from the row's first entry and sends each item
 * ID to ResizeSprite_Weapons or ResizeSprite by ID range. Both resize methods use the picturetrans
 * and backgroundtrans fields as shared scratch targets, pointing them at one button's objects
 * before scaling and rotating.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class LevelUp_Control : MonoBehaviour
{
    /// <summary>
    /// Root of the popup; Start moves it to local (0, 0, -10) when a level-up is pending and never
    /// moves it back.
    /// </summary>
    public GameObject levelup_panel;
    /// <summary>
    /// Row layout: index 0 is how many buttons to show (1 to 3; any other value leaves the layout
    /// untouched). Indexes 1 to 3 are item IDs for button1 to button3, where 0 means no item.
    /// </summary>
    public int[] levelup_array;
    public GameObject button1;
    public GameObject button2;
    public GameObject button3;
    /// <summary>
    /// Backgrounds are scaled by item kind: 400 by 250 for weapons and 300 by 360 for the arm, hel
    /// and sho kinds.
    /// </summary>
    public GameObject button1_background;
    public GameObject button2_background;
    public GameObject button3_background;
    /// <summary>
    /// ShowUnlocks replaces the spriteName of these sprites; a slot whose ID is 0 keeps the sprite
    /// it already had.
    /// </summary>
    public UISprite button1_sprite;
    public UISprite button2_sprite;
    public UISprite button3_sprite;
    /// <summary>
    /// The transforms of these objects are scaled and rotated to fit each picture. They are
    /// separate from the UISprite components above, which only carry the sprite name.
    /// </summary>
    public GameObject button1_sprite_obj;
    public GameObject button2_sprite_obj;
    public GameObject button3_sprite_obj;
    /// <summary>
    /// Each resize call points these at the current button's picture and background. Afterwards
    /// they keep the last button's objects until the next call.
    /// </summary>
    public GameObject picturetrans;
    public GameObject backgroundtrans;
    public UILabel levelup_title;
    public LevelUp_Control() 
    {
        // Four zeros, the same shape as every table row. ShowUnlocks replaces the array on every
        // call in both pricing modes, including with all zeros for levels outside 1 to 30.
        levelup_array = new int[4];
    }

    /// <summary>
    /// Returning IEnumerator makes Unity run Start as a coroutine, so the flag is checked a quarter
    /// second after start rather than on the first frame.
    /// </summary>
    public virtual System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(0.25f);
        // LevelUp_hideButtonPanel waits the same time and checks the same flag; LevelUp_closepanel
        // clears the flag on click.
        if (Stuff.is_levelup)
        {
            levelup_panel.transform.localPosition = new Vector3(0, 0, -10);
            ShowUnlocks();
        }
    }

    /// <summary>
    /// Runs only from Start in this class; it reads the level and pricing mode from Stuff and
    /// writes levelup_array before any button is touched.
    /// </summary>
    public virtual void ShowUnlocks()
    {
        // The title is the localized MAP_TOP_LEVEL text, a space and the level number; for
        // example, level 7 gives that text followed by " 7".
        levelup_title.text = Language.Get("MAP_TOP_LEVEL") + " " + Stuff.player_level;
        int newPricingLevel;
        int oldPricingLevel;
        // The two tables agree for levels 1 to 4 and differ from level 5 on. For example, level 5
        // gives {2, 4, 51, 0} here and {3, 4, 64, 51} in the other table.
        if (Stuff.new_pricing)
        {
            newPricingLevel = Stuff.player_level;
            // Levels 1 and 2 share a row.
            if (newPricingLevel == 1 || newPricingLevel == 2)
            {
                levelup_array = new int[] {2, 28, 37, 0};
            }
            else if (newPricingLevel == 3)
            {
                // Worked example for level 3, {3, 29, 63, 49}: three buttons show. 29 is below 36,
                // so button1 takes itemDB.sprite[29] and weapon sizing. 63 becomes "sho2" (63 -
                // 61) and 49 becomes "hel1" (49 - 48).
                levelup_array = new int[] {3, 29, 63, 49};
            }
            else if (newPricingLevel == 4)
            {
                levelup_array = new int[] {3, 3, 38, 50};
            }
            else if (newPricingLevel == 5)
            {
                levelup_array = new int[] {2, 4, 51, 0};
            }
            else if (newPricingLevel == 6)
            {
                levelup_array = new int[] {2, 9, 64, 0};
            }
            else if (newPricingLevel == 7)
            {
                levelup_array = new int[] {2, 39, 52, 0};
            }
            else if (newPricingLevel == 8)
            {
                levelup_array = new int[] {2, 30, 65, 0};
            }
            else if (newPricingLevel == 9)
            {
                levelup_array = new int[] {2, 5, 53, 0};
            }
            else if (newPricingLevel == 10)
            {
                // From level 10 on, most rows unlock a single item: the count is 1 and only index
                // 1 is nonzero.
                levelup_array = new int[] {1, 11, 0, 0};
            }
            else if (newPricingLevel == 11)
            {
                levelup_array = new int[] {2, 40, 54, 0};
            }
            else if (newPricingLevel == 12)
            {
                levelup_array = new int[] {1, 12, 0, 0};
            }
            else if (newPricingLevel == 13)
            {
                levelup_array = new int[] {1, 66, 0, 0};
            }
            else if (newPricingLevel == 14)
            {
                levelup_array = new int[] {1, 16, 0, 0};
            }
            else if (newPricingLevel == 15)
            {
                levelup_array = new int[] {1, 55, 0, 0};
            }
            else if (newPricingLevel == 16)
            {
                levelup_array = new int[] {1, 31, 0, 0};
            }
            else if (newPricingLevel == 17)
            {
                levelup_array = new int[] {1, 41, 0, 0};
            }
            else if (newPricingLevel == 18)
            {
                levelup_array = new int[] {1, 67, 0, 0};
            }
            else if (newPricingLevel == 19)
            {
                levelup_array = new int[] {1, 17, 0, 0};
            }
            else if (newPricingLevel == 20)
            {
                levelup_array = new int[] {1, 56, 0, 0};
            }
            else if (newPricingLevel == 21)
            {
                levelup_array = new int[] {1, 42, 0, 0};
            }
            else if (newPricingLevel == 22)
            {
                levelup_array = new int[] {1, 13, 0, 0};
            }
            else if (newPricingLevel == 23)
            {
                levelup_array = new int[] {1, 68, 0, 0};
            }
            else if (newPricingLevel == 24)
            {
                levelup_array = new int[] {1, 57, 0, 0};
            }
            else if (newPricingLevel == 25)
            {
                levelup_array = new int[] {1, 43, 0, 0};
            }
            else if (newPricingLevel == 26)
            {
                levelup_array = new int[] {1, 18, 0, 0};
            }
            else if (newPricingLevel == 27)
            {
                levelup_array = new int[] {1, 69, 0, 0};
            }
            else if (newPricingLevel == 28)
            {
                levelup_array = new int[] {1, 58, 0, 0};
            }
            else if (newPricingLevel == 29)
            {
                levelup_array = new int[] {1, 70, 0, 0};
            }
            else if (newPricingLevel == 30)
            {
                levelup_array = new int[] {1, 44, 0, 0};
            }
            else
            {
                // Levels below 1 or above 30 get all zeros. A count of 0 matches no layout branch,
                // so the buttons keep their previous active state and positions, and no sprite is
                // touched.
                levelup_array = new int[4];
            }
        }
        else
        {
            // Same lookup for the other pricing mode; more of its rows show two or three items,
            // for example levels 9 and 19.
            oldPricingLevel = Stuff.player_level;
            if (oldPricingLevel == 1 || oldPricingLevel == 2)
            {
                levelup_array = new int[] {2, 28, 37, 0};
            }
            else if (oldPricingLevel == 3)
            {
                levelup_array = new int[] {3, 29, 63, 49};
            }
            else if (oldPricingLevel == 4)
            {
                levelup_array = new int[] {3, 3, 38, 50};
            }
            else if (oldPricingLevel == 5)
            {
                levelup_array = new int[] {3, 4, 64, 51};
            }
            else if (oldPricingLevel == 6)
            {
                levelup_array = new int[] {2, 9, 39, 0};
            }
            else if (oldPricingLevel == 7)
            {
                levelup_array = new int[] {2, 10, 52, 0};
            }
            else if (oldPricingLevel == 8)
            {
                levelup_array = new int[] {2, 30, 65, 0};
            }
            else if (oldPricingLevel == 9)
            {
                levelup_array = new int[] {3, 5, 40, 53};
            }
            else if (oldPricingLevel == 10)
            {
                levelup_array = new int[] {2, 11, 66, 0};
            }
            else if (oldPricingLevel == 11)
            {
                levelup_array = new int[] {2, 12, 54, 0};
            }
            else if (oldPricingLevel == 12)
            {
                levelup_array = new int[] {2, 16, 67, 0};
            }
            else if (oldPricingLevel == 13)
            {
                levelup_array = new int[] {1, 41, 0, 0};
            }
            else if (oldPricingLevel == 14)
            {
                levelup_array = new int[] {1, 6, 0, 0};
            }
            else if (oldPricingLevel == 15)
            {
                levelup_array = new int[] {2, 68, 55, 0};
            }
            else if (oldPricingLevel == 16)
            {
                levelup_array = new int[] {1, 31, 0, 0};
            }
            else if (oldPricingLevel == 17)
            {
                levelup_array = new int[] {1, 42, 0, 0};
            }
            else if (oldPricingLevel == 18)
            {
                levelup_array = new int[] {1, 17, 0, 0};
            }
            else if (oldPricingLevel == 19)
            {
                levelup_array = new int[] {2, 69, 56, 0};
            }
            else if (oldPricingLevel == 20)
            {
                levelup_array = new int[] {1, 13, 0, 0};
            }
            else if (oldPricingLevel == 21)
            {
                levelup_array = new int[] {1, 43, 0, 0};
            }
            else if (oldPricingLevel == 22)
            {
                levelup_array = new int[] {1, 14, 0, 0};
            }
            else if (oldPricingLevel == 23)
            {
                levelup_array = new int[] {2, 70, 57, 0};
            }
            else if (oldPricingLevel == 24)
            {
                levelup_array = new int[] {1, 32, 0, 0};
            }
            else if (oldPricingLevel == 25)
            {
                levelup_array = new int[] {1, 44, 0, 0};
            }
            else if (oldPricingLevel == 26)
            {
                levelup_array = new int[] {1, 18, 0, 0};
            }
            else if (oldPricingLevel == 27)
            {
                levelup_array = new int[] {2, 71, 58, 0};
            }
            else if (oldPricingLevel == 28)
            {
                levelup_array = new int[] {1, 19, 0, 0};
            }
            else if (oldPricingLevel == 29)
            {
                levelup_array = new int[] {1, 45, 0, 0};
            }
            else if (oldPricingLevel == 30)
            {
                levelup_array = new int[] {1, 21, 0, 0};
            }
            else
            {
                levelup_array = new int[4];
            }
        }
        // The count decides which buttons are active and where they sit on the x axis; every
        // layout uses y -30.
        int buttonCount = levelup_array[0];
        if (buttonCount == 1)
        {
            button1.SetActive(true);
            button2.SetActive(false);
            button3.SetActive(false);
            // A single button is placed at x 0.
            button1.transform.localPosition = new Vector3(0, -30, 0);
        }
        else if (buttonCount == 2)
        {
            button1.SetActive(true);
            button2.SetActive(true);
            button3.SetActive(false);
            // Two buttons sit at x -210 and 236.
            button1.transform.localPosition = new Vector3(-210, -30, 0);
            button2.transform.localPosition = new Vector3(236, -30, 0);
        }
        else if (buttonCount == 3)
        {
            button1.SetActive(true);
            button2.SetActive(true);
            button3.SetActive(true);
            // Three buttons sit at x -330, 45 and 370.
            button1.transform.localPosition = new Vector3(-330, -30, 0);
            button2.transform.localPosition = new Vector3(45, -30, 0);
            button3.transform.localPosition = new Vector3(370, -30, 0);
        }

        // Each slot maps its ID to a picture by range. IDs 1 to 35 use the name table
        // itemDB.sprite and ResizeSprite_Weapons. IDs 36 to 48 give "arm" plus (ID - 35), 49 to 61
        // give "hel" plus (ID - 48), and 62 to 74 give "sho" plus (ID - 61). IDs of 75 or more
        // change nothing. The ranges do not overlap, so at most one branch runs.
        if (levelup_array[1] > 0)
        {
            if (levelup_array[1] > 0 && levelup_array[1] < 36)
            {
                // ResizeSprite_Weapons gets the numeric ID rather than the sprite name, because
                // its size table is keyed by weapon ID.
                button1_sprite.spriteName = itemDB.sprite[levelup_array[1]];
                ResizeSprite_Weapons("button1", levelup_array[1]);
            }

            if (levelup_array[1] >= 36 && levelup_array[1] < 49)
            {
                button1_sprite.spriteName = "arm" + (levelup_array[1] - 35);
                // ResizeSprite reads the name just written to spriteName, so the assignment must
                // come first; for example, ID 38 gives "arm3".
                ResizeSprite("button1", button1_sprite.spriteName);
            }

            if (levelup_array[1] >= 49 && levelup_array[1] < 62)
            {
                button1_sprite.spriteName = "hel" + (levelup_array[1] - 48);
                ResizeSprite("button1", button1_sprite.spriteName);
            }

            if (levelup_array[1] >= 62 && levelup_array[1] < 75)
            {
                button1_sprite.spriteName = "sho" + (levelup_array[1] - 61);
                ResizeSprite("button1", button1_sprite.spriteName);
            }
        }

        // Same range mapping for the second slot, writing button2's sprite and objects.
        if (levelup_array[2] > 0)
        {
            if (levelup_array[2] > 0 && levelup_array[2] < 36)
            {
                button2_sprite.spriteName = itemDB.sprite[levelup_array[2]];
                ResizeSprite_Weapons("button2", levelup_array[2]);
            }

            if (levelup_array[2] >= 36 && levelup_array[2] < 49)
            {
                button2_sprite.spriteName = "arm" + (levelup_array[2] - 35);
                ResizeSprite("button2", button2_sprite.spriteName);
            }

            if (levelup_array[2] >= 49 && levelup_array[2] < 62)
            {
                button2_sprite.spriteName = "hel" + (levelup_array[2] - 48);
                ResizeSprite("button2", button2_sprite.spriteName);
            }

            if (levelup_array[2] >= 62 && levelup_array[2] < 75)
            {
                button2_sprite.spriteName = "sho" + (levelup_array[2] - 61);
                ResizeSprite("button2", button2_sprite.spriteName);
            }
        }

        // Same mapping for the third slot; only rows with a count of 3 have a nonzero ID here.
        if (levelup_array[3] > 0)
        {
            if (levelup_array[3] > 0 && levelup_array[3] < 36)
            {
                button3_sprite.spriteName = itemDB.sprite[levelup_array[3]];
                ResizeSprite_Weapons("button3", levelup_array[3]);
            }

            if (levelup_array[3] >= 36 && levelup_array[3] < 49)
            {
                button3_sprite.spriteName = "arm" + (levelup_array[3] - 35);
                ResizeSprite("button3", button3_sprite.spriteName);
            }

            if (levelup_array[3] >= 49 && levelup_array[3] < 62)
            {
                button3_sprite.spriteName = "hel" + (levelup_array[3] - 48);
                ResizeSprite("button3", button3_sprite.spriteName);
            }

            if (levelup_array[3] >= 62 && levelup_array[3] < 75)
            {
                button3_sprite.spriteName = "sho" + (levelup_array[3] - 61);
                ResizeSprite("button3", button3_sprite.spriteName);
            }
        }
    }

    /// <summary>
    /// Sets the chosen button's background to 400 by 250 and its picture to a per-weapon width and
    /// height. IDs from 27 up are turned 77 degrees around z, and the picture is finally scaled by
    /// 0.8.
    /// </summary>
    public virtual void ResizeSprite_Weapons(string button, int gun_ID)
    {
        // Any other button name leaves picturetrans and backgroundtrans pointing at whatever they
        // last held.
        string buttonName = button;
        if (buttonName == "button1")
        {
            picturetrans = button1_sprite_obj;
            backgroundtrans = button1_background;
        }
        else if (buttonName == "button2")
        {
            picturetrans = button2_sprite_obj;
            backgroundtrans = button2_background;
        }
        else if (buttonName == "button3")
        {
            picturetrans = button3_sprite_obj;
            backgroundtrans = button3_background;
        }

        // Assigning a Vector2 to localScale converts it with z set to 0, so both objects get a z
        // scale of 0.
        backgroundtrans.transform.localScale = new Vector2(400, 250);
        int weaponId = gun_ID;
        // Only IDs 1 to 22 and 27 to 33 have a size. Any other ID keeps the picture's current
        // scale, which the 0.8 factor below then shrinks again.
        if (weaponId == 1)
        {
            picturetrans.transform.localScale = new Vector2(197, 130);
        }
        else if (weaponId == 2)
        {
            picturetrans.transform.localScale = new Vector2(286, 140);
        }
        else if (weaponId == 3)
        {
            picturetrans.transform.localScale = new Vector2(340, 94);
        }
        else if (weaponId == 4)
        {
            picturetrans.transform.localScale = new Vector2(307, 136);
        }
        else if (weaponId == 5)
        {
            picturetrans.transform.localScale = new Vector2(323, 140);
        }
        else if (weaponId == 6)
        {
            picturetrans.transform.localScale = new Vector2(380, 140);
        }
        else if (weaponId == 7)
        {
            picturetrans.transform.localScale = new Vector2(400, 134);
        }
        else if (weaponId == 8)
        {
            picturetrans.transform.localScale = new Vector2(500, 110);
        }
        else if (weaponId == 9)
        {
            picturetrans.transform.localScale = new Vector2(470, 90);
        }
        else if (weaponId == 10)
        {
            picturetrans.transform.localScale = new Vector2(450, 133);
        }
        else if (weaponId == 11)
        {
            picturetrans.transform.localScale = new Vector2(400, 172);
        }
        else if (weaponId == 12)
        {
            picturetrans.transform.localScale = new Vector2(430, 153);
        }
        else if (weaponId == 13)
        {
            picturetrans.transform.localScale = new Vector2(500, 111);
        }
        else if (weaponId == 14)
        {
            picturetrans.transform.localScale = new Vector2(480, 123);
        }
        else if (weaponId == 15)
        {
            picturetrans.transform.localScale = new Vector2(470, 191);
        }
        else if (weaponId == 16)
        {
            picturetrans.transform.localScale = new Vector2(480, 141);
        }
        else if (weaponId == 17)
        {
            picturetrans.transform.localScale = new Vector2(500, 144);
        }
        else if (weaponId == 18)
        {
            picturetrans.transform.localScale = new Vector2(500, 195);
        }
        else if (weaponId == 19)
        {
            picturetrans.transform.localScale = new Vector2(525, 152);
        }
        else if (weaponId == 20)
        {
            picturetrans.transform.localScale = new Vector2(500, 246);
        }
        else if (weaponId == 21)
        {
            picturetrans.transform.localScale = new Vector2(520, 196);
        }
        else if (weaponId == 22)
        {
            picturetrans.transform.localScale = new Vector2(480, 235);
        }
        else if (weaponId == 27)
        {
            // IDs 27 to 33 have tall, narrow sizes, which the 77 degree turn below lays close to
            // horizontal.
            picturetrans.transform.localScale = new Vector2(59, 320);
        }
        else if (weaponId == 28)
        {
            picturetrans.transform.localScale = new Vector2(60, 255);
        }
        else if (weaponId == 29)
        {
            picturetrans.transform.localScale = new Vector2(38, 350);
        }
        else if (weaponId == 30)
        {
            picturetrans.transform.localScale = new Vector2(125, 333);
        }
        else if (weaponId == 31)
        {
            picturetrans.transform.localScale = new Vector2(50, 440);
        }
        else if (weaponId == 32)
        {
            picturetrans.transform.localScale = new Vector2(53, 520);
        }
        else if (weaponId == 33)
        {
            picturetrans.transform.localScale = new Vector2(98, 530);
        }

        // Rotation is set on every call because the same picture object is reused. Without
        // resetting z to 0, a weapon below 27 shown after a tilted one would stay tilted.
        if (gun_ID < 27)
        {
            int angleZ = 0;
            // localEulerAngles returns a copy, so it is read, its z is changed and it is written
            // back; x and y keep their values.
            Vector3 angles = picturetrans.transform.localEulerAngles;
            angles.z = angleZ;
            Vector3 newAngles = angles;
            picturetrans.transform.localEulerAngles = newAngles;
        }
        else
        {
            int tiltAngle = 77;
            Vector3 tiltedAngles = picturetrans.transform.localEulerAngles;
            tiltedAngles.z = tiltAngle;
            Vector3 newTiltedAngles = tiltedAngles;
            picturetrans.transform.localEulerAngles = newTiltedAngles;
        }

        // Final shrink: for example, ID 8 goes from 500 by 110 to 400 by 88.
        picturetrans.transform.localScale = picturetrans.transform.localScale * 0.8f;
    }

    /// <summary>
    /// Same pattern for the arm, hel and sho pictures: background 300 by 360, a per-name size,
    /// rotation reset to 0, then the 0.8 factor.
    /// </summary>
    public virtual void ResizeSprite(string button, string spritename)
    {
        string buttonName = button;
        if (buttonName == "button1")
        {
            picturetrans = button1_sprite_obj;
            backgroundtrans = button1_background;
        }
        else if (buttonName == "button2")
        {
            picturetrans = button2_sprite_obj;
            backgroundtrans = button2_background;
        }
        else if (buttonName == "button3")
        {
            picturetrans = button3_sprite_obj;
            backgroundtrans = button3_background;
        }

        backgroundtrans.transform.localScale = new Vector2(300, 360);
        string spriteKey = spritename;
        // Names are matched exactly as ShowUnlocks builds them; for example, ID 40 gives "arm5"
        // and 350 by 350. A name with no branch keeps the picture's current scale.
        if (spriteKey == "arm1")
        {
            picturetrans.transform.localScale = new Vector2(232, 360);
        }
        else if (spriteKey == "arm2")
        {
            picturetrans.transform.localScale = new Vector2(232, 360);
        }
        else if (spriteKey == "arm3")
        {
            picturetrans.transform.localScale = new Vector2(259, 360);
        }
        else if (spriteKey == "arm4")
        {
            picturetrans.transform.localScale = new Vector2(259, 360);
        }
        else if (spriteKey == "arm5")
        {
            picturetrans.transform.localScale = new Vector2(350, 350);
        }
        else if (spriteKey == "arm6")
        {
            picturetrans.transform.localScale = new Vector2(350, 317);
        }
        else if (spriteKey == "arm7")
        {
            picturetrans.transform.localScale = new Vector2(343, 355);
        }
        else if (spriteKey == "arm8")
        {
            picturetrans.transform.localScale = new Vector2(307, 360);
        }
        else if (spriteKey == "arm9")
        {
            picturetrans.transform.localScale = new Vector2(307, 360);
        }
        else if (spriteKey == "arm10")
        {
            picturetrans.transform.localScale = new Vector2(316, 360);
        }
        else if (spriteKey == "arm11")
        {
            picturetrans.transform.localScale = new Vector2(307, 360);
        }
        else if (spriteKey == "hel1")
        {
            picturetrans.transform.localScale = new Vector2(320, 162);
        }
        else if (spriteKey == "hel2")
        {
            picturetrans.transform.localScale = new Vector2(300, 184);
        }
        else if (spriteKey == "hel3")
        {
            picturetrans.transform.localScale = new Vector2(316, 185);
        }
        else if (spriteKey == "hel4")
        {
            picturetrans.transform.localScale = new Vector2(222, 318);
        }
        else if (spriteKey == "hel5")
        {
            picturetrans.transform.localScale = new Vector2(222, 318);
        }
        else if (spriteKey == "hel6")
        {
            picturetrans.transform.localScale = new Vector2(222, 318);
        }
        else if (spriteKey == "hel7")
        {
            picturetrans.transform.localScale = new Vector2(320, 262);
        }
        else if (spriteKey == "hel8")
        {
            picturetrans.transform.localScale = new Vector2(233, 320);
        }
        else if (spriteKey == "hel9")
        {
            picturetrans.transform.localScale = new Vector2(246, 320);
        }
        else if (spriteKey == "hel10")
        {
            picturetrans.transform.localScale = new Vector2(240, 320);
        }
        else if (spriteKey == "hel11")
        {
            picturetrans.transform.localScale = new Vector2(240, 320);
        }
        else if (spriteKey == "sho1")
        {
            picturetrans.transform.localScale = new Vector2(302, 150);
        }
        else if (spriteKey == "sho2")
        {
            picturetrans.transform.localScale = new Vector2(302, 175);
        }
        else if (spriteKey == "sho3")
        {
            picturetrans.transform.localScale = new Vector2(308, 150);
        }
        else if (spriteKey == "sho4")
        {
            picturetrans.transform.localScale = new Vector2(302, 230);
        }
        else if (spriteKey == "sho5")
        {
            picturetrans.transform.localScale = new Vector2(302, 148);
        }
        else if (spriteKey == "sho6")
        {
            picturetrans.transform.localScale = new Vector2(302, 294);
        }
        else if (spriteKey == "sho7")
        {
            picturetrans.transform.localScale = new Vector2(315, 286);
        }
        else if (spriteKey == "sho8")
        {
            picturetrans.transform.localScale = new Vector2(310, 310);
        }
        else if (spriteKey == "sho9")
        {
            picturetrans.transform.localScale = new Vector2(310, 310);
        }
        else if (spriteKey == "sho10")
        {
            picturetrans.transform.localScale = new Vector2(320, 344);
        }
        else if (spriteKey == "sho11")
        {
            picturetrans.transform.localScale = new Vector2(310, 310);
        }

        // Resetting z to 0 undoes a 77 degree tilt left on this button's picture by an earlier
        // weapon.
        int angleZ = 0;
        Vector3 angles = picturetrans.transform.localEulerAngles;
        angles.z = angleZ;
        Vector3 newAngles = angles;
        picturetrans.transform.localEulerAngles = newAngles;
        // For example, "hel1" ends at 256 by 129.6.
        picturetrans.transform.localScale = picturetrans.transform.localScale * 0.8f;
    }

    public virtual void Main()
    {
    }
}
