/*
 * Shows the level-up popup with one unlocked gun picture beside a reward button, and updates
 * stored values once per level. Start waits a quarter second. When Stuff.is_levelup is set, it
 * moves levelup_panel forward, rewrites two Stuff.mg_bin_array entries and one
 * Stuff.mg_player_array entry unless Stuff.goldreward_check already equals the level, plays
 * chaChing, then calls ShowUnlocks. ShowUnlocks picks a two-entry row by level and places button1
 * and button_reward from it.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelUp_Control_BZO : MonoBehaviour
{
    public GameObject levelup_panel;
    /// <summary>
    /// Index 0 is 0 or 1 and says whether button1 shows. Index 1 is the gun number used for the
    /// "gun" sprite name and the itemDB.spriteSize lookup.
    /// </summary>
    public int[] levelup_array;
    public GameObject button1;
    public GameObject button1_background;
    public UISprite button1_sprite;
    public GameObject button1_sprite_obj;
    public GameObject picturetrans;
    public GameObject backgroundtrans;
    public UILabel levelup_title;
    public Transform button_reward;
    /// <summary>
    /// Holds the old Stuff.mg_bin_array[7] while that slot is overwritten.
    /// </summary>
    public int memory;
    public ChaChing chaChing;
    public LevelUp_Control_BZO()
    {
        levelup_array = new int[2];
    }

    public virtual System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(0.25f);
        if (Stuff.is_levelup)
        {
            levelup_panel.transform.localPosition = new Vector3(0, 0, -10);
            // goldreward_check records the level already processed, so reopening the popup at the
            // same level skips this block.
            if (Stuff.goldreward_check != Stuff.player_level)
            {
                // Slots 7 and 10 are each recomputed from the other's old value, so slot 7 is
                // saved first. Integer division truncates at each step.
                memory = Stuff.mg_bin_array[7];
                Stuff.mg_player_array[11] = ((Stuff.mg_bin_array[10] - 2763) / 13) + 3;
                Stuff.mg_bin_array[7] = (((Stuff.mg_bin_array[10] - 2763) / 13 + 3 + 1457) * 6);
                Stuff.mg_bin_array[10] = ((memory / 6 - 1457 + 3) * 13 + 2763);
                Stuff.goldreward_check = Stuff.player_level;
                chaChing.PlayChaChing();
            }

            ShowUnlocks();
        }
    }

    public virtual void ShowUnlocks()
    {
        levelup_title.text = Language.Get("MAP_TOP_LEVEL") + " " + Stuff.player_level;
        int level;
        // Only the new pricing mode sets a row. Otherwise levelup_array keeps its earlier
        // contents: {0, 0} from the constructor unless they were changed.
        if (Stuff.new_pricing)
        {
            level = Stuff.player_level;
            if (level == 1 || level == 2)
            {
                levelup_array = new int[] {1, 10};
            }
            else if (level == 3)
            {
                levelup_array = new int[] {1, 3};
            }
            else if (level == 4)
            {
                levelup_array = new int[] {1, 5};
            }
            else if (level == 5)
            {
                levelup_array = new int[] {1, 16};
            }
            else if (level == 6)
            {
                levelup_array = new int[] {1, 11};
            }
            else if (level == 7)
            {
                levelup_array = new int[] {1, 12};
            }
            else if (level == 8)
            {
                levelup_array = new int[] {1, 18};
            }
            else if (level == 9)
            {
                // {0, 1} hides the gun button. Index 1 is still positive, so the gun sprite and
                // sizes are still set on the hidden button.
                levelup_array = new int[] {0, 1};
            }
            else if (level == 10)
            {
                levelup_array = new int[] {1, 7};
            }
            else if (level == 11)
            {
                levelup_array = new int[] {0, 1};
            }
            else if (level == 12)
            {
                levelup_array = new int[] {1, 13};
            }
            else if (level == 13)
            {
                levelup_array = new int[] {0, 1};
            }
            else if (level == 14)
            {
                levelup_array = new int[] {1, 14};
            }
            else if (level == 15)
            {
                levelup_array = new int[] {0, 1};
            }
            else if (level == 16)
            {
                levelup_array = new int[] {1, 20};
            }
            else if (level == 17)
            {
                levelup_array = new int[] {0, 1};
            }
            else if (level == 18)
            {
                levelup_array = new int[] {0, 1};
            }
            else if (level == 19)
            {
                levelup_array = new int[] {0, 1};
            }
            else
            {
                if (level == 20)
                {
                    levelup_array = new int[] {1, 23};
                }
                else
                {
                    // Levels above 20, and below 1, fall here.
                    levelup_array = new int[] {0, 1};
                }
            }
        }

        // A count of 0 hides button1 and centres button_reward; a count of 1 shows button1 and
        // moves the reward to x -230.
        int buttonCount = levelup_array[0];
        if (buttonCount == 0)
        {
            button1.SetActive(false);
            button_reward.localPosition = new Vector3(0, 0, 0);
        }
        else if (buttonCount == 1)
        {
            button1.SetActive(true);
            button_reward.localPosition = new Vector3(-230, 0, 0);
        }

        if (levelup_array[1] > 0)
        {
            // Every row in the table has an ID inside this bound.
            if (levelup_array[1] > 0 && levelup_array[1] < 36)
            {
                button1_sprite.spriteName = "gun" + levelup_array[1];
                ResizeSprite_Weapons(levelup_array[1]);
            }
        }
    }

    /// <summary>
    /// Always targets button1's objects. The picture size comes from itemDB.spriteSize and is then
    /// scaled by 0.7, against 0.8 in LevelUp_Control.
    /// </summary>
    public virtual void ResizeSprite_Weapons(int gun_ID)
    {
        picturetrans = button1_sprite_obj;
        backgroundtrans = button1_background;
        backgroundtrans.transform.localScale = new Vector2(400, 250);
        // z scale becomes 0 when the Vector2 is assigned to localScale.
        picturetrans.transform.localScale = (Vector2)itemDB.spriteSize[gun_ID];
        picturetrans.transform.localScale = picturetrans.transform.localScale * 0.7f;
    }

    public virtual void Main()
    {
    }
}
