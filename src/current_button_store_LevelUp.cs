/*
 * Opens the store from the level-up screen, scrolled to the weapon named by a sprite. Start points
 * a button animation at the guns store. Each click flags a button switch and records Panel_levelup
 * as the back target. Show_LevelUp_Item then maps the sprite name to a store button and a row
 * offset. It writes that offset to one list three times: its local y, its clip range y and its
 * spring target y. A sprite name outside gun1 to gun25 leaves the current button and every panel
 * as they were.
 */
using System;
using UnityEngine;

[Serializable]
public class current_button_store_LevelUp : MonoBehaviour {

	/// <summary>
	/// Its spriteName is read on every click and chooses the button and the row. Only the exact
	/// names gun1 to gun25 cause any scrolling.
	/// </summary>
	public UISprite itemsprite;
	/// <summary>
	/// This is assigned to UIbutton_anim in Start, so clicking the button plays this animation.
	/// </summary>
	public Animation store_guns;
	public UIButtonPlayAnimation_ZO UIbutton_anim;

	/// <summary>
	/// Each list has a transform, a clipping panel and a spring. Show_LevelUp_Item updates all
	/// three for the one list the sprite selects and leaves the other two lists at whatever offset
	/// they already had.
	/// </summary>
	public Transform smallguns_panel;
	public UIPanel smallguns_panel_clipping;
    public SpringPanel smallguns_panel_spring;

    public Transform longguns_panel;
	public UIPanel longguns_panel_clipping;
    public SpringPanel longguns_panel_spring;
	
	public Transform heavyguns_panel;
	public UIPanel heavyguns_panel_clipping;
    public SpringPanel heavyguns_panel_spring;

    public Transform melee_panel;
	public UIPanel melee_panel_clipping;
    public SpringPanel melee_panel_spring;
	

	/// <summary>
	/// The target is assigned here once rather than on each click. Nothing else shown changes it,
	/// so the button plays the guns store animation whichever list Show_LevelUp_Item picks.
	/// </summary>
	public void Start()
	{
		// made current store button with animation object to Play on click
		UIbutton_anim.target = store_guns;
	}
	
	/// <summary>
	/// The shared flags are set first and the scroll happens after. back_button_set is reset to
	/// false together with store_back_button = Panel_levelup, the same pairing the other store
	/// buttons use with their own panel names.
	/// </summary>
	public void OnClick() { 
            Stuff.switched_button = true;
            Stuff.store_back_button = "Panel_levelup";
            Stuff.back_button_set = false;

			// Stuff.current_button is set only inside this call. For an unmatched sprite name the
			// current button therefore stays as it was before the click, while switched_button is
			// still true.
			Show_LevelUp_Item();
    }

		
	/// <summary>
	/// The sprite name is compared by exact, case-sensitive equality, so gun1 never matches gun10
	/// to gun19. Rows are 160 units apart. For row k of a list, counted from 1, panel y = -12.5 +
	/// 160(k-1) and clip y = -60 - 160(k-1). Small guns are gun1 to gun8 (rows 1-8), long guns gun9
	/// to gun15 (rows 1-7) and heavy guns gun16 to gun25 (rows 1-10).
	/// </summary>
	public void Show_LevelUp_Item()
	{
		// A null or empty name falls through every branch, so nothing moves and current_button is
		// not changed.
		string lvlUp_gunid = itemsprite.spriteName;
		
		// set panel before opening
		if(lvlUp_gunid == "gun1"){ 
			// This is row 1 of the small guns. The current button is chosen first so the store
			// opens on small guns, and then the list is placed at its top offset.
			Stuff.current_button = "buttontop_smallguns"; 
			// In every branch the panel and the clip move in opposite directions by the same step,
			// so panel y plus clip y stays -72.5 (here -12.5 + -60).
			float yPosPanel = -12.5f;
			// localPosition is a struct value, so y is edited on a copy and then written back.
			// Assigning transform.localPosition.y directly does not compile.
			Vector3 ppos = smallguns_panel.localPosition;
				  ppos.y = yPosPanel;
			smallguns_panel.localPosition = ppos;
			int yPosClipping = -60;
			// clipRange is copied and written back the same way. Only its y changes; x, z and w
			// keep their values.
			Vector4 cUIp = smallguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			smallguns_panel_clipping.clipRange = cUIp;
            // The spring target matches the new panel y, so if the spring runs it settles on the
            // same row.
            smallguns_panel_spring.target.y = -12.5f;
        }
        else if(lvlUp_gunid == "gun2"){ 
			// Row 2: 147.5 = -12.5 + 160 and -220 = -60 - 160, and their sum is still -72.5.
			Stuff.current_button = "buttontop_smallguns";
			float yPosPanel = 147.5f;
			Vector3 ppos = smallguns_panel.localPosition;
				  ppos.y = yPosPanel;
			smallguns_panel.localPosition = ppos;
			int yPosClipping = -220;
			Vector4 cUIp = smallguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			smallguns_panel_clipping.clipRange = cUIp;
            smallguns_panel_spring.target.y = 147.5f;
        }
        else if(lvlUp_gunid == "gun3"){ 
			Stuff.current_button = "buttontop_smallguns";
			float yPosPanel = 307.5f;
			Vector3 ppos = smallguns_panel.localPosition;
				  ppos.y = yPosPanel;
			smallguns_panel.localPosition = ppos;
			int yPosClipping = -380;
			Vector4 cUIp = smallguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			smallguns_panel_clipping.clipRange = cUIp;
            smallguns_panel_spring.target.y = 307.5f;
        }
        else if(lvlUp_gunid == "gun4"){
			// Row 4 worked through: -12.5 + 3*160 = 467.5 and -60 - 3*160 = -540.
			Stuff.current_button = "buttontop_smallguns";
			float yPosPanel = 467.5f;
			Vector3 ppos = smallguns_panel.localPosition;
				  ppos.y = yPosPanel;
			smallguns_panel.localPosition = ppos;
			int yPosClipping = -540;
			Vector4 cUIp = smallguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			smallguns_panel_clipping.clipRange = cUIp;
            smallguns_panel_spring.target.y = 467.5f;
        }
        else if(lvlUp_gunid == "gun5"){ 
			Stuff.current_button = "buttontop_smallguns";
			float yPosPanel = 627.5f;
			Vector3 ppos = smallguns_panel.localPosition;
				  ppos.y = yPosPanel;
			smallguns_panel.localPosition = ppos;
			int yPosClipping = -700;
			Vector4 cUIp = smallguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			smallguns_panel_clipping.clipRange = cUIp;
            smallguns_panel_spring.target.y = 627.5f;
        }
        else if(lvlUp_gunid == "gun6"){
			Stuff.current_button = "buttontop_smallguns"; 
			float yPosPanel = 787.5f;
			Vector3 ppos = smallguns_panel.localPosition;
				  ppos.y = yPosPanel;
			smallguns_panel.localPosition = ppos;
			int yPosClipping = -860;
			Vector4 cUIp = smallguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			smallguns_panel_clipping.clipRange = cUIp;
            smallguns_panel_spring.target.y = 787.5f;
        }
        else if(lvlUp_gunid == "gun7"){ 
			Stuff.current_button = "buttontop_smallguns"; 
			float yPosPanel = 947.5f;
			Vector3 ppos = smallguns_panel.localPosition;
				  ppos.y = yPosPanel;
			smallguns_panel.localPosition = ppos;
			int yPosClipping = -1020;
			Vector4 cUIp = smallguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			smallguns_panel_clipping.clipRange = cUIp;
            smallguns_panel_spring.target.y = 947.5f;
        }
        else if(lvlUp_gunid == "gun8"){ 
			// Row 8 is the last small-gun branch, at 1107.5 and -1180. A ninth row would follow
			// the pattern at 1267.5 and -1340, the values gun24 uses on the heavy list.
			Stuff.current_button = "buttontop_smallguns";
			float yPosPanel = 1107.5f;
			Vector3 ppos = smallguns_panel.localPosition;
				  ppos.y = yPosPanel;
			smallguns_panel.localPosition = ppos;
			int yPosClipping = -1180;
			Vector4 cUIp = smallguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			smallguns_panel_clipping.clipRange = cUIp;
            smallguns_panel_spring.target.y = 1107.5f;
        } //end guns.small
        // longguns
        else if(lvlUp_gunid == "gun9"){ 
			// Long guns restart at row 1 with the same offsets as gun1, but on the long-gun panel
			// and button, because each list has its own transform, clip and spring.
			Stuff.current_button = "buttontop_longguns";
			float yPosPanel = -12.5f;
			Vector3 ppos = longguns_panel.localPosition;
				  ppos.y = yPosPanel;
			longguns_panel.localPosition = ppos;
			int yPosClipping = -60;
			Vector4 cUIp = longguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			longguns_panel_clipping.clipRange = cUIp;
            longguns_panel_spring.target.y = -12.5f;
        }
        else if(lvlUp_gunid == "gun10"){ 
			// Row 2 of the long guns uses the same numbers as gun2; only the target objects
			// differ.
			Stuff.current_button = "buttontop_longguns";
			float yPosPanel = 147.5f;
			Vector3 ppos = longguns_panel.localPosition;
				  ppos.y = yPosPanel;
			longguns_panel.localPosition = ppos;
			int yPosClipping = -220;
			Vector4 cUIp = longguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			longguns_panel_clipping.clipRange = cUIp;
            longguns_panel_spring.target.y = 147.5f;
        }
        else if(lvlUp_gunid == "gun11"){
			Stuff.current_button = "buttontop_longguns"; 
			float yPosPanel = 307.5f;
			Vector3 ppos = longguns_panel.localPosition;
				  ppos.y = yPosPanel;
			longguns_panel.localPosition = ppos;
			int yPosClipping = -380;
			Vector4 cUIp = longguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			longguns_panel_clipping.clipRange = cUIp;
            longguns_panel_spring.target.y = 307.5f;
        }
        else if(lvlUp_gunid == "gun12"){ 
			Stuff.current_button = "buttontop_longguns";
			float yPosPanel = 467.5f;
			Vector3 ppos = longguns_panel.localPosition;
				  ppos.y = yPosPanel;
			longguns_panel.localPosition = ppos;
			int yPosClipping = -540;
			Vector4 cUIp = longguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			longguns_panel_clipping.clipRange = cUIp;
            longguns_panel_spring.target.y = 467.5f;
        }
        else if(lvlUp_gunid == "gun13"){ 
			Stuff.current_button = "buttontop_longguns";
			float yPosPanel = 627.5f;
			Vector3 ppos = longguns_panel.localPosition;
				  ppos.y = yPosPanel;
			longguns_panel.localPosition = ppos;
			int yPosClipping = -700;
			Vector4 cUIp = longguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			longguns_panel_clipping.clipRange = cUIp;
            longguns_panel_spring.target.y = 627.5f;
        }
        else if(lvlUp_gunid == "gun14"){ 
			Stuff.current_button = "buttontop_longguns";
			float yPosPanel = 787.5f;
			Vector3 ppos = longguns_panel.localPosition;
				  ppos.y = yPosPanel;
			longguns_panel.localPosition = ppos;
			int yPosClipping = -860;
			Vector4 cUIp = longguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			longguns_panel_clipping.clipRange = cUIp;
            longguns_panel_spring.target.y = 787.5f;
        }
        else if(lvlUp_gunid == "gun15"){
			// Row 7 is the last long-gun branch, at 947.5 and -1020.
			Stuff.current_button = "buttontop_longguns";
			float yPosPanel = 947.5f;
			Vector3 ppos = longguns_panel.localPosition;
				  ppos.y = yPosPanel;
			longguns_panel.localPosition = ppos;
			int yPosClipping = -1020;
			Vector4 cUIp = longguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			longguns_panel_clipping.clipRange = cUIp;
			longguns_panel_spring.target.y = 947.5f;
		} //end guns.long
		
		// heavyguns
        else if(lvlUp_gunid == "gun16"){ 
			// Heavy guns again start at row 1 on their own panel. This list has the most rows,
			// ten.
			Stuff.current_button = "buttontop_heavyguns";
			float yPosPanel = -12.5f;
			Vector3 ppos = heavyguns_panel.localPosition;
				  ppos.y = yPosPanel;
			heavyguns_panel.localPosition = ppos;
			int yPosClipping = -60;
			Vector4 cUIp = heavyguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			heavyguns_panel_clipping.clipRange = cUIp;
            heavyguns_panel_spring.target.y = -12.5f;
        }
        else if(lvlUp_gunid == "gun17"){ 
			Stuff.current_button = "buttontop_heavyguns";
			float yPosPanel = 147.5f;
			Vector3 ppos = heavyguns_panel.localPosition;
				  ppos.y = yPosPanel;
			heavyguns_panel.localPosition = ppos;
			int yPosClipping = -220;
			Vector4 cUIp = heavyguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			heavyguns_panel_clipping.clipRange = cUIp;
            heavyguns_panel_spring.target.y = 147.5f;
        }
        else if(lvlUp_gunid == "gun18"){ 
			Stuff.current_button = "buttontop_heavyguns";
			float yPosPanel = 307.5f;
			Vector3 ppos = heavyguns_panel.localPosition;
				  ppos.y = yPosPanel;
			heavyguns_panel.localPosition = ppos;
			int yPosClipping = -380;
			Vector4 cUIp = heavyguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			heavyguns_panel_clipping.clipRange = cUIp;
            heavyguns_panel_spring.target.y = 307.5f;
        }
        else if(lvlUp_gunid == "gun19"){
			Stuff.current_button = "buttontop_heavyguns";
			float yPosPanel = 467.5f;
			Vector3 ppos = heavyguns_panel.localPosition;
				  ppos.y = yPosPanel;
			heavyguns_panel.localPosition = ppos;
			int yPosClipping = -540;
			Vector4 cUIp = heavyguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			heavyguns_panel_clipping.clipRange = cUIp;
            heavyguns_panel_spring.target.y = 467.5f;
        }
        else if(lvlUp_gunid == "gun20"){
			Stuff.current_button = "buttontop_heavyguns";
			float yPosPanel = 627.5f;
			Vector3 ppos = heavyguns_panel.localPosition;
				  ppos.y = yPosPanel;
			heavyguns_panel.localPosition = ppos;
			int yPosClipping = -700;
			Vector4 cUIp = heavyguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			heavyguns_panel_clipping.clipRange = cUIp;
            heavyguns_panel_spring.target.y = 627.5f;
        }
        else if(lvlUp_gunid == "gun21"){ 
			Stuff.current_button = "buttontop_heavyguns";
			float yPosPanel = 787.5f;
			Vector3 ppos = heavyguns_panel.localPosition;
				  ppos.y = yPosPanel;
			heavyguns_panel.localPosition = ppos;
			int yPosClipping = -860;
			Vector4 cUIp = heavyguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			heavyguns_panel_clipping.clipRange = cUIp;
            heavyguns_panel_spring.target.y = 787.5f;
        }
        else if(lvlUp_gunid == "gun22"){ 
			Stuff.current_button = "buttontop_heavyguns";
			float yPosPanel = 947.5f;
			Vector3 ppos = heavyguns_panel.localPosition;
				  ppos.y = yPosPanel;
			heavyguns_panel.localPosition = ppos;
			int yPosClipping = -1020;
			Vector4 cUIp = heavyguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			heavyguns_panel_clipping.clipRange = cUIp;
            heavyguns_panel_spring.target.y = 947.5f;
        }
        else if(lvlUp_gunid == "gun23"){ 
			Stuff.current_button = "buttontop_heavyguns";
			float yPosPanel = 1107.5f;
			Vector3 ppos = heavyguns_panel.localPosition;
				  ppos.y = yPosPanel;
			heavyguns_panel.localPosition = ppos;
			int yPosClipping = -1180;
			Vector4 cUIp = heavyguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			heavyguns_panel_clipping.clipRange = cUIp;
            heavyguns_panel_spring.target.y = 1107.5f;
        }
        else if(lvlUp_gunid == "gun24"){ 
			Stuff.current_button = "buttontop_heavyguns";
			// Row 9: -12.5 + 8*160 = 1267.5 and -60 - 8*160 = -1340. Only the heavy list reaches
			// this row.
			float yPosPanel = 1267.5f;
			Vector3 ppos = heavyguns_panel.localPosition;
				  ppos.y = yPosPanel;
			heavyguns_panel.localPosition = ppos;
			int yPosClipping = -1340;
			Vector4 cUIp = heavyguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			heavyguns_panel_clipping.clipRange = cUIp;
            heavyguns_panel_spring.target.y = 1267.5f;
        }
        else if(lvlUp_gunid == "gun25"){ 
			Stuff.current_button = "buttontop_heavyguns";
			// Row 10 is the deepest offset in the method, at 1427.5 and -1500, which still sum to
			// -72.5 like every other row.
			float yPosPanel = 1427.5f;
			Vector3 ppos = heavyguns_panel.localPosition;
				  ppos.y = yPosPanel;
			heavyguns_panel.localPosition = ppos;
			int yPosClipping = -1500;
			Vector4 cUIp = heavyguns_panel_clipping.clipRange;
				   cUIp.y = yPosClipping;
			heavyguns_panel_clipping.clipRange = cUIp;
            heavyguns_panel_spring.target.y = 1427.5f;
        } // end guns.heavy
    }
}
