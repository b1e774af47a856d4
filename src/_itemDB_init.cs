/*
 * Fills the item tables reached through itemDB with fixed data for each item ID named here: guns
 * 1–25, melee weapons 27–33, armor 36–39, helmets 49–52, shoes 62–66 and consumables 75–82 and
 * 85–91. The static NewPricingDatabase does all the work as one long run of assignments. The
 * component's Awake only calls it, and because it is static it can be run again without an
 * instance. Each write replaces the value stored at that ID, so readers see whatever the latest
 * call left. Names come from Language.Get at call time, and the gear boost stats go into a second
 * table indexed by item ID minus 35.
 */
using UnityEngine;
   
/// <summary>
/// A MonoBehaviour with no fields of its own whose only job is to run the table fill when Unity
/// wakes it, so placing it on a loaded object seeds itemDB when that object wakes.
/// </summary>
[System.Serializable]
    public class _itemDB_init : MonoBehaviour
    {
			// Keep the setup init in a seperate new function, so that it can be reused when resetting all prices via the menu
			// DO NOT INIT ANY TEXTURES HERE, NO GUI. TEXTURE ASSIGNMENT HAPPENS IN Initializer.

	     public virtual void Awake() {
		   // Awake runs once per instance before that instance's Start, but Unity does not order
		   // Awake calls across different objects, so a script that reads itemDB in its own Awake
		   // may run before this fill; reading from Start or later avoids that race. A second
		   // instance repeats the whole fill and rewrites the same values.
		   NewPricingDatabase();
		}
		/// <summary>
		/// Works purely by assignment, with no loops, branches or checks, so the result is exactly
		/// the literals below. Every itemDB table must already exist and accept each index written
		/// here: up to 91 for the per-item tables and up to 31 for the boost tables. If one write
		/// throws, every later line is skipped and the tables are left partly filled. Slots not
		/// named here (0, 26, 34–35, 40–48, 53–61, 67–74, 83–84, and boost 5–13 and 18–26) are
		/// never touched, so a rerun does not clear them and they keep defaults or values set
		/// elsewhere.
		/// </summary>
		public static void NewPricingDatabase() {
	     ///////////    GUNS                    ///////////
	     ///////////    IDs: 1 - 25             ///////////
	 //### WEAPON 1 ### PISTOL
	 itemDB.name[1]     =           Language.Get("FOD_GUN_1");
	 // hgc values are quoted string literals, not numbers; this routine stores them unchanged and
	 // never parses, compares or validates them.
	 itemDB.hgc[1]      =        "76845628";
	 // Vector2 is a Unity value type, so each slot receives its own copy; the two components
	 // differ per item and nothing here scales or checks them.
	 itemDB.spriteSize[1]      =    new Vector2(160, 100);
	 // In every entry that sets both, bin equals cashprice + 34765 and aws equals 3 × cashprice +
	 // 22638; here 1000 gives 35765 and 3000 + 22638 = 25638. Both are typed as literals rather
	 // than computed, so changing a cashprice leaves bin and aws as they were unless they are
	 // edited by hand to match.
	 itemDB.cashprice[1]=       1000;
	 itemDB.bin[1]      =		      35765;
	 itemDB.aws[1]      =		      25638;
	 // The gold-side values follow a similar rule in every entry here, utilities included: lux is
	 // 7 × goldprice + 8316 and na is 3 × goldprice + 7089, so goldprice 1 gives 8323 and 7092.
	 // Like bin and aws, they are independent literals and must be kept in step manually.
	 itemDB.goldprice[1]=		        1;	
     itemDB.lux[1]      =            8323;
     itemDB.na[1]       =            7092;
	 // lvl_unlock is a plain integer per item; this routine stores it without comparing it against
	 // anything.
	 itemDB.lvl_unlock[1] =           1;
	 // clipsize and ammo_cost are written for guns 1–25 only; melee, gear and utility IDs leave
	 // these slots at whatever they held before. Gun clip sizes here run from 5 (ID 10) to 200 (ID
	 // 24).
	 itemDB.clipsize[1]   =           7;
	 // ID 1 is the only gun with an ammo_cost of 0; the others run from 10 to 2500. A zero is
	 // stored like any other value, and nothing here treats it specially.
	 itemDB.ammo_cost[1]  =           0;
	 // damage, firerate, range and weight each use one table shared by guns and melee weapons,
	 // keyed by the same item ID, so gun and melee IDs must stay distinct or one entry would
	 // overwrite the other.
	 itemDB.damage[1]     =          15;
	 // firerate, accuracy and reloadspeed take fractional values. Whole-number literals used
	 // elsewhere, such as 1 or 2, convert implicitly, so either form stores the same kind of
	 // value.
	 itemDB.firerate[1]   =         0.4f;
	 itemDB.range[1]      =         100;
	 // Gun accuracy values range from 0.009f (ID 15) to 0.2f (ID 9); no bound is enforced here, so
	 // any value of the slot's type is accepted.
	 itemDB.accuracy[1]   =        0.14f;
	 // Gun weights here run from 5 to 30 and melee weights from 1 to 7, all written into the same
	 // table.
	 itemDB.weight[1]     =           5;
	 // reloadspeed mixes integer and float literals, such as 2 here and 1.5f for ID 2. That
	 // compiles only because the slot type accepts fractional values.
	 itemDB.reloadspeed[1]=           2;
	 	 	 
	 //### WEAPON 2 ### MAGNUM
	 itemDB.name[2]     =Language.Get("FOD_GUN_2");
	 itemDB.hgc[2]      =        "3454370";
	 itemDB.spriteSize[2]      =new Vector2(400,140);
	 // A check of the price rule: 5500 + 34765 = 40265 for bin and 3 × 5500 + 22638 = 39138 for
	 // aws, matching the next two lines.
	 itemDB.cashprice[2]=       5500;
	 itemDB.bin[2]      =		      40265;
	 itemDB.aws[2]      =		      39138;
	 itemDB.goldprice[2]=		        1;
     itemDB.lux[2]      =            8323;
     itemDB.na[2]       =            7092;
	 itemDB.lvl_unlock[2] =           1;
	 itemDB.clipsize[2]   =           15;
	 itemDB.ammo_cost[2]  =           10;
	 itemDB.damage[2]     =          20;
	 itemDB.firerate[2]   =         0.3f;
	 itemDB.range[2]      =         125;
	 itemDB.accuracy[2]   =        0.11f;
	 itemDB.weight[2]     =           6;
	 itemDB.reloadspeed[2]=           1.5f;
	 	 
	 //### WEAPON 3 ### REVOLVER	 
	 itemDB.name[3]     =Language.Get("FOD_GUN_3");	 
	 itemDB.hgc[3]      =        "435891";	 
	 itemDB.spriteSize[3]      =    new Vector2(209,190);	 
	 itemDB.cashprice[3]=       15000;
	 itemDB.bin[3]      =				49765;
	 itemDB.aws[3]      =	 	    67638;	 
	 itemDB.goldprice[3]=				20;
     // goldprice 20 gives lux 8316 + 140 = 8456 and na 7089 + 60 = 7149, following the rule given
     // for ID 1.
     itemDB.lux[3]      =            8456;
     itemDB.na[3]       =            7149;
	 itemDB.lvl_unlock[3] =					3;
	 itemDB.clipsize    [3]=				20;
	 itemDB.ammo_cost   [3]=				50;
	 itemDB.damage      [3]=				15;
	 itemDB.firerate    [3]=	        0.1f;
	 itemDB.range       [3]=				100;
	 itemDB.accuracy    [3]=        0.14f;
	 itemDB.weight      [3]=				7;
	 itemDB.reloadspeed [3] =			2;
	 
	 
	 
	 //### WEAPON 4 ### 1911
	 itemDB.name	    [4] =Language.Get("FOD_GUN_4");
	 itemDB.hgc	        [4] =            "15143";
	 itemDB.spriteSize  [4] =     new Vector2(400,172);
	 itemDB.cashprice   [4]=    25000;
	 itemDB.bin         [4] =			59765;
	 itemDB.aws         [4] =	  	  97638;	 
	 itemDB.goldprice   [4]=				30;
     itemDB.lux         [4] =            8526;
     itemDB.na          [4] =            7179;
	 // 100 is the lvl_unlock for guns 4, 6, 8, 15, 17, 19, 21, 22, 24 and 25, for every melee
	 // weapon, and for armor 38–39, helmets 51–52 and shoes 64–66. The remaining entries use
	 // values between 1 and 20.
	 itemDB.lvl_unlock  [4] =				100;
	 itemDB.clipsize    [4]=				25;
	 itemDB.ammo_cost   [4]=				70;
	 itemDB.damage      [4]=				25;
	 itemDB.firerate    [4]=	          0.08f;
	 itemDB.range       [4]=				150;
	 itemDB.accuracy    [4]=        0.1f;
	 itemDB.weight      [4]=				8;
	 itemDB.reloadspeed [4] =			1.5f;	 
	 
	 //### WEAPON 5 ### KRIEGAR P10 + Magazin + sil
	 itemDB.name        [5] =Language.Get("FOD_GUN_5");
	 itemDB.hgc         [5] =            "89442";
	 itemDB.spriteSize  [5] =    new Vector2(290,163);
	 itemDB.cashprice	[5]=		       40000;
	 itemDB.bin	        [5] =	       74765;
	 // The sum is a constant expression folded at compile time to 142638, which equals 3 × 40000 +
	 // 22638, so this entry fits the same aws rule as the rest.
	 itemDB.aws         [5] =		130000+12638;
	 itemDB.goldprice	[5]=				50;
     itemDB.lux         [5] =            8666;
     itemDB.na          [5] =            7239;
	 itemDB.lvl_unlock  [5] =					4;
	 itemDB.clipsize    [5]=				30;
	 itemDB.ammo_cost   [5]=				75;
	 itemDB.damage      [5]=				30;
	 itemDB.firerate    [5]=	          0.12f;
	 itemDB.range       [5]=				150;
	 itemDB.accuracy    [5]=        0.08f;
	 itemDB.weight      [5]=				8;
	 itemDB.reloadspeed [5] =			2.5f;
	 
	//### WEAPON 6 ### KRIEGAR X1
	 itemDB.name        [6] =Language.Get("FOD_GUN_6");
	 itemDB.hgc         [6] =             "89437563";
	 itemDB.spriteSize  [6] =    new Vector2(354,164);
	 itemDB.cashprice	[6]=		65000;
	 itemDB.bin	        [6] =	       99765;
	 // 205000 + 12638 = 217638, the same as 3 × 65000 + 22638 from the cashprice rule.
	 itemDB.aws         [6] =		205000+12638;
	 itemDB.goldprice	[6]=				100;
     itemDB.lux         [6] =            9016;
     itemDB.na          [6] =            7389;
	 itemDB.lvl_unlock  [6] =					100;
	 itemDB.clipsize    [6]=				50;
	 itemDB.ammo_cost   [6]=				100;
	 itemDB.damage      [6]=				55;
	 itemDB.firerate    [6]=	          0.1f; 
	 itemDB.range       [6]=				200;
	 itemDB.accuracy    [6]=        0.05f;
	 itemDB.weight      [6]=				7;
	 itemDB.reloadspeed [6] =			2;
	 
	 //### WEAPON 7 ### KRIEGER D
	 itemDB.name        [7] =Language.Get("FOD_GUN_7");
	 itemDB.hgc         [7] =              "13863734";
	 itemDB.spriteSize  [7] =    new Vector2(290,150);
	 itemDB.cashprice	[7]=		120000;
	 itemDB.bin	        [7] =	      154765;
	 // 370000 + 12638 = 382638, the same as 3 × 120000 + 22638.
	 itemDB.aws         [7] =		370000+12638;
	 // goldprice 400 gives lux 8316 + 2800 = 11116 and na 7089 + 1200 = 8289.
	 itemDB.goldprice	[7]=				400;
     itemDB.lux         [7] =           11116;
     itemDB.na          [7] =            8289;
	 itemDB.lvl_unlock  [7] =					10;
	 itemDB.clipsize    [7]=				50;
	 itemDB.ammo_cost   [7]=				200;
	 itemDB.damage      [7]=				75;
	 itemDB.firerate    [7]=	          0.08f;
	 itemDB.range       [7]=				150;
	 itemDB.accuracy    [7]=        0.06f;
	 itemDB.weight      [7]=				7;
	 itemDB.reloadspeed [7] =	        2; 
	 
	 //### WEAPON 8 ### KRIEGAR - XQ
	 itemDB.name        [8] =Language.Get("FOD_GUN_8");
	 itemDB.hgc         [8] =             "9784338";
	 itemDB.spriteSize  [8] =    new Vector2(410,133);
	 itemDB.cashprice	[8]=		175000;
	 itemDB.bin         [8] =	      209765;
	 // 535000 + 12638 = 547638, the same as 3 × 175000 + 22638.
	 itemDB.aws         [8] =		535000+12638;
	 itemDB.goldprice	[8]=				800;
     itemDB.lux         [8] =           13916;
     itemDB.na          [8] =            9489;
	 itemDB.lvl_unlock  [8] =					100;
	 itemDB.clipsize    [8]=				100;
	 itemDB.ammo_cost   [8]=				300;
	 itemDB.damage      [8]=				100;
	 itemDB.firerate    [8]=	          0.06f;
	 itemDB.range       [8]=				250;
	 itemDB.accuracy    [8]=        0.03f;
	 itemDB.weight      [8]=				6;
	 itemDB.reloadspeed [8] =			1.5f;
	 
	//### WEAPON 9 ### Zorro
	 itemDB.name        [9] =Language.Get("FOD_GUN_9");
	 itemDB.hgc         [9] =            "784376236";
	 itemDB.spriteSize  [9] =    new Vector2(400,73);
	 itemDB.cashprice	[9]=	       7500;
	 itemDB.bin	        [9] =	      42265;
	 itemDB.aws         [9] =		 45138;
	 itemDB.goldprice	[9]=				1;	
     itemDB.lux         [9] =            8323;
     itemDB.na          [9] =            7092;
	 itemDB.lvl_unlock  [9] =					1;
	 itemDB.clipsize    [9]=				6;
	 itemDB.ammo_cost   [9]=				30;
	 itemDB.damage      [9]=				80;
	 itemDB.firerate    [9]=	          0.8f; 
	 itemDB.range       [9]=				150;
	 itemDB.accuracy    [9]=        0.2f;
	 itemDB.weight      [9]=				10;
	 itemDB.reloadspeed [9] =			5; 

	//### WEAPON 10 ### Bullex Intiminator
	 itemDB.name        [10] =Language.Get("FOD_GUN_10");
	 itemDB.hgc         [10] =            "2305986";
	 itemDB.spriteSize  [10] =    new Vector2(500,75);
	 itemDB.cashprice	[10]=	       10000;
	 itemDB.bin	        [10] =	      44765;
	 itemDB.aws         [10] =		52638;
	 itemDB.goldprice	[10]=				10;	
     itemDB.lux         [10] =            8386;
     itemDB.na          [10] =            7119;
	 itemDB.lvl_unlock  [10] =					2;
	 itemDB.clipsize    [10]=				5;
	 itemDB.ammo_cost   [10]=				40;
	 itemDB.damage      [10]=				110;
	 // An integer literal that converts to firerate's fractional type without a cast and stores
	 // exactly 1.
	 itemDB.firerate    [10]=	          1; 
	 itemDB.range       [10]=				400;
	 itemDB.accuracy    [10]=        0.02f;
	 itemDB.weight      [10]=				10;
	 itemDB.reloadspeed [10] =			4; 

	//### WEAPON 11 ### Kriegar 45 - WIDE
	 itemDB.name        [11] =Language.Get("FOD_GUN_11");
	 itemDB.hgc         [11] =           "973263";
	 itemDB.spriteSize  [11] =    new Vector2(450,85);
	 itemDB.cashprice	[11]=	          75000;
	 itemDB.bin	        [11] =	     109765;
	 itemDB.aws         [11] =		247638;
	 itemDB.goldprice	[11]=				150;
     itemDB.lux         [11] =            9366;
     itemDB.na          [11] =            7539;
	 itemDB.lvl_unlock  [11] =					6;
	 itemDB.clipsize    [11]=				8;
	 itemDB.ammo_cost   [11]=				100;
	 itemDB.damage      [11]=				180;
	 itemDB.firerate    [11]=	          0.6f; 
	 itemDB.range       [11]=				200;
	 itemDB.accuracy    [11]=        0.15f;
	 itemDB.weight      [11]=				14;
	 itemDB.reloadspeed [11] =			6; 

	//### WEAPON 12 ### Machine Rifle
	 itemDB.name        [12] =Language.Get("FOD_GUN_12");
	 itemDB.hgc         [12] =            "883156";
	 itemDB.spriteSize  [12] =    new Vector2(500,105);
	 itemDB.cashprice	[12]=	          90000;
	 itemDB.bin	        [12] =	     124765;
	 itemDB.aws         [12] =		292638;
	 itemDB.goldprice	[12]=				200;
     itemDB.lux         [12] =            9716;
     itemDB.na          [12] =            7689;
	 itemDB.lvl_unlock  [12] =					7;
	 itemDB.clipsize    [12]=				8;
	 itemDB.ammo_cost   [12]=				150;
	 itemDB.damage      [12]=				275;
	 itemDB.firerate    [12]=	          0.8f;
	 itemDB.range       [12]=				450;
	 itemDB.accuracy    [12]=        0.015f;
	 itemDB.weight      [12]=				14;
	 itemDB.reloadspeed [12] =			4; 

	 //### WEAPON 13 ### KRIEGER AUTO MOD
	 itemDB.name        [13] =Language.Get("FOD_GUN_13");
	 itemDB.hgc         [13] =           "684367754";
	 itemDB.spriteSize  [13] =    new Vector2(500,99);
	 itemDB.cashprice	[13]=	          150000;
	 itemDB.bin	        [13] =	     184765;
	 itemDB.aws         [13] =	     472638;
	 itemDB.goldprice	[13]=				600;
     itemDB.lux         [13] =           12516;
     itemDB.na          [13] =            8889;
	 itemDB.lvl_unlock  [13] =					12;
	 itemDB.clipsize    [13]=				12;
	 itemDB.ammo_cost   [13]=				300;
	 itemDB.damage      [13]=				350;
	 itemDB.firerate    [13]=	          0.3f; 
	 itemDB.range       [13]=				250;
	 itemDB.accuracy    [13]=        0.1f;
	 itemDB.weight      [13]=				18;
	 itemDB.reloadspeed [13] =			8; 


	//### WEAPON 14 ### KRIEGER - Special (Gold Pistol)
	 itemDB.name        [14] =Language.Get("FOD_GUN_14");
	 itemDB.hgc         [14] =         "54672";
	 itemDB.spriteSize  [14] =    new Vector2(510,107);
	 itemDB.cashprice	[14]=	          250000;
	 itemDB.bin	        [14] =	     284765;
	 itemDB.aws         [14] =	  	 772638;
	 // goldprice 1250 gives lux 8316 + 8750 = 17066 and na 7089 + 3750 = 10839.
	 itemDB.goldprice	[14]=				1250;
     itemDB.lux         [14] =           17066;
     itemDB.na          [14] =           10839;
	 itemDB.lvl_unlock  [14] =					14;
	 itemDB.clipsize    [14]=				20;
	 itemDB.ammo_cost   [14]=				450;
	 itemDB.damage      [14]=				450;
	 itemDB.firerate    [14]=	          0.6f; 
	 itemDB.range       [14]=				500;
	 itemDB.accuracy    [14]=        0.01f;
	 itemDB.weight      [14]=				15;
	 itemDB.reloadspeed [14] =			3; 


	//### WEAPON 15 ### MULTI-SHELL – SPLITTERGUN 
	 itemDB.name        [15] =Language.Get("FOD_GUN_15");
	 itemDB.hgc         [15] =        "53135436";
	 itemDB.spriteSize  [15] =    new Vector2(536,109);
	 itemDB.cashprice	[15]=	          750000;
	 itemDB.bin	        [15] =	     784765;
	 // 3 × 750000 + 22638 = 2272638; melee ID 33 has the same cashprice and so carries the same
	 // bin and aws values.
	 itemDB.aws         [15] =	  	 2272638;
	 itemDB.goldprice	[15]=				2500;
     itemDB.lux         [15] =           25816;
     itemDB.na          [15] =           14589;
	 itemDB.lvl_unlock  [15] =					100;
	 itemDB.clipsize    [15]=				40;
	 itemDB.ammo_cost   [15]=				600;
	 itemDB.damage      [15]=				565;
	 itemDB.firerate    [15]=	          0.3f; 
	 itemDB.range       [15]=				600;
	 itemDB.accuracy    [15]=        0.009f;
	 itemDB.weight      [15]=				12;
	 itemDB.reloadspeed [15] =			2;
	 
	 //### WEAPON 16 ### KRIEGAR - Heavy
	 itemDB.name        [16] =Language.Get("FOD_GUN_16");
	 itemDB.hgc         [16] =             "789964";
	 itemDB.spriteSize  [16] =    new Vector2(410,137);
	 itemDB.cashprice	[16]=	          60000;
	 itemDB.bin	        [16] =	     94765;
	 itemDB.aws         [16] =	  	 202638;
	 itemDB.goldprice	[16]=				75;
     itemDB.lux         [16] =            8841;
     itemDB.na          [16] =            7314;
	 itemDB.lvl_unlock  [16] =					5;
	 itemDB.clipsize    [16]=				25;
	 itemDB.ammo_cost   [16]=				100;
	 itemDB.damage      [16]=				50;
	 itemDB.firerate    [16]=	          0.14f; 
	 itemDB.range       [16]=				250;
	 itemDB.accuracy    [16]=        0.06f;
	 itemDB.weight      [16]=				15;
	 itemDB.reloadspeed [16] =			4.5f; 

	//### WEAPON 17 ### KRIEGAR  Special 3 (Metal)
	 itemDB.name        [17] =Language.Get("FOD_GUN_17");
	 itemDB.hgc         [17] =         "4768906";
	 itemDB.spriteSize  [17] =    new Vector2(450,138);
	 itemDB.cashprice	[17]=	          130000;
	 itemDB.bin	        [17] =	     164765;
	 itemDB.aws         [17] =	     412638;
	 itemDB.goldprice	[17]=				500;
     itemDB.lux         [17] =           11816;
     itemDB.na          [17] =            8589;
	 itemDB.lvl_unlock  [17] =					100;
	 itemDB.clipsize    [17]=				50;
	 itemDB.ammo_cost   [17]=				150;
	 itemDB.damage      [17]=				100;
	 itemDB.firerate    [17]=	          0.11f; 
	 itemDB.range       [17]=				350;
	 itemDB.accuracy    [17]=        0.04f;
	 itemDB.weight      [17]=				18;
	 itemDB.reloadspeed [17] =			3; 


	//### WEAPON 18 ### KRIEGAR - Sniper
	 itemDB.name        [18] =Language.Get("FOD_GUN_18");
	 itemDB.hgc         [18] =         "314297655";
	 itemDB.spriteSize  [18] =    new Vector2(420,138);
	 itemDB.cashprice	[18]=	          100000;
	 itemDB.bin	        [18] =	     134765;
	 itemDB.aws         [18] =		322638;
	 itemDB.goldprice	[18]=				300;
     itemDB.lux         [18] =           10416;
     itemDB.na          [18] =            7989;
	 itemDB.lvl_unlock  [18] =					8;
	 itemDB.clipsize    [18]=				30;
	 itemDB.ammo_cost   [18]=				150;
	 itemDB.damage      [18]=				90;
	 itemDB.firerate    [18]=	          0.13f;
	 itemDB.range       [18]=				300;
	 itemDB.accuracy    [18]=        0.05f;
	 itemDB.weight      [18]=				15;
	 itemDB.reloadspeed [18] =			4; 


	//### WEAPON 19 ### KRIEGAR - UAK MK7 Machine RIFLE
	 itemDB.name        [19] =Language.Get("FOD_GUN_19");
	 itemDB.hgc         [19] =        "272308974";
	 itemDB.spriteSize  [19] =    new Vector2(500,113);
	 itemDB.cashprice	[19]=	          200000;
	 itemDB.bin	        [19] =	      234765;
	 itemDB.aws         [19] =	     622638;
	 itemDB.goldprice	[19]=				1000;
     itemDB.lux         [19] =           15316;
     itemDB.na          [19] =           10089;
	 itemDB.lvl_unlock  [19] =					100;
	 itemDB.clipsize    [19]=				60;
	 itemDB.ammo_cost   [19]=				300;
	 itemDB.damage      [19]=				160;
	 itemDB.firerate    [19]=	          0.1f; 
	 itemDB.range       [19]=				400;
	 itemDB.accuracy    [19]=        0.03f;
	 itemDB.weight      [19]=				20;
	 itemDB.reloadspeed [19] =			3; 

	 
	 
	 //### WEAPON 20 ### KRIEGAR AUTO RILE MOD DISTANCE
	 itemDB.name        [20] =Language.Get("FOD_GUN_20");
	 itemDB.hgc         [20] =         "14865743";
	 itemDB.spriteSize  [20] =    new Vector2(450,142);
	 itemDB.cashprice	[20]=	          350000;
	 itemDB.bin	        [20] =	      384765;
	 itemDB.aws         [20] =		1072638;
	 itemDB.goldprice	[20]=				1400;
     itemDB.lux         [20] =           18116;
     itemDB.na          [20] =           11289;
	 itemDB.lvl_unlock  [20] =					16;
	 itemDB.clipsize    [20]=				50;
	 itemDB.ammo_cost   [20]=				500;
	 itemDB.damage      [20]=				180;
	 itemDB.firerate    [20]=	          0.11f; 
	 itemDB.range       [20]=				400;
	 itemDB.accuracy    [20]=        0.03f;
	 itemDB.weight      [20]=				15;
	 itemDB.reloadspeed [20] =			3; 

	 //### WEAPON 21 ### KRIEGAR AUTO RILE MOD POWER
	 itemDB.name        [21] =Language.Get("FOD_GUN_21");
	 itemDB.hgc         [21] =         "42348690";
	 itemDB.spriteSize  [21] =    new Vector2(500,185);
	 itemDB.cashprice	[21]=	          450000;
	 itemDB.bin	        [21] =	      484765;
	 itemDB.aws         [21] =		1372638;
	 itemDB.goldprice	[21]=				1800;
     itemDB.lux         [21] =           20916;
     itemDB.na          [21] =           12489;
	 itemDB.lvl_unlock  [21] =					100;
	 itemDB.clipsize    [21]=				100;
	 itemDB.ammo_cost   [21]=				750;
	 itemDB.damage      [21]=				280;
	 itemDB.firerate    [21]=	          0.09f; 
	 itemDB.range       [21]=				450;
	 itemDB.accuracy    [21]=        0.02f;
	 itemDB.weight      [21]=				18;
	 itemDB.reloadspeed [21] =			2; 

	 //### WEAPON 22 ### KRIEGAR AUTO RILE MOD MOD POWER FORCE
	 itemDB.name        [22] =Language.Get("FOD_GUN_22");
	 itemDB.hgc         [22] =        "62736354";
	 itemDB.spriteSize  [22] =    new Vector2(530,126);
	 itemDB.cashprice	[22]=	         550000;
	 itemDB.bin	        [22] =	      584765;
	 itemDB.aws         [22] =		1672638;
	 itemDB.goldprice	[22]=				2100;
     itemDB.lux         [22] =           23016;
     // goldprice 2100 gives na 7089 + 6300 = 13389, and lux 8316 + 14700 = 23016 on the line
     // above.
     itemDB.na          [22] =           13389;
	 itemDB.lvl_unlock  [22] =					100;
	 itemDB.clipsize    [22]=				150;
	 itemDB.ammo_cost   [22]=				1000;
	 itemDB.damage      [22]=				380;
	 itemDB.firerate    [22]=	          0.1f; 
	 itemDB.range       [22]=				500;
	 itemDB.accuracy    [22]=        0.02f;
	 itemDB.weight      [22]=				20;
	 itemDB.reloadspeed [22] =			3; 

	 //### WEAPON 23 ### KRIEGAR - Commander (viper)
	 itemDB.name        [23] =Language.Get("FOD_GUN_23");
	 itemDB.hgc         [23] =         "62736354";
	 itemDB.spriteSize  [23] =    new Vector2(520,128);
	 itemDB.cashprice	[23]=	         700000;
	 itemDB.bin	        [23] =	     734765;
	 itemDB.aws         [23] =		2122638;
	 itemDB.goldprice	[23]=				2400;
     itemDB.lux         [23] =           25116;
     itemDB.na          [23] =           14289;
	 itemDB.lvl_unlock  [23] =					20;
	 itemDB.clipsize    [23]=				80;
	 itemDB.ammo_cost   [23]=				1000;
	 itemDB.damage      [23]=				450;
	 itemDB.firerate    [23]=	          0.12f; 
	 itemDB.range       [23]=				500;
	 itemDB.accuracy    [23]=        0.06f;
	 itemDB.weight      [23]=				25;
	 itemDB.reloadspeed [23] =			4; 

	 //### WEAPON 24 ### KRIEGAR - Guard // Guardian
	 itemDB.name        [24] =Language.Get("FOD_GUN_24");
	 itemDB.hgc         [24] =        "62736354";
	 itemDB.spriteSize  [24] =    new Vector2(536,162);
	 itemDB.cashprice	[24]=	         825000;
	 itemDB.bin	        [24] =	      859765;
	 itemDB.aws         [24] =		2497638;
	 itemDB.goldprice	[24]=				3000;
     itemDB.lux         [24] =           29316;
     itemDB.na          [24] =           16089;
	 itemDB.lvl_unlock  [24] =					100;
	 itemDB.clipsize    [24]=				200;
	 itemDB.ammo_cost   [24]=				1500;
	 itemDB.damage      [24]=				510;
	 itemDB.firerate    [24]=	          0.08f; 
	 itemDB.range       [24]=				550;
	 itemDB.accuracy    [24]=        0.04f;
	 itemDB.weight      [24]=				30;
	 itemDB.reloadspeed [24] =			3; 
	 
	 //### WEAPON 25 ### KRIEGAR - Special gun 2 Goldie
	 itemDB.name        [25] =Language.Get("FOD_GUN_25");
	 itemDB.hgc         [25] =        "62736354";
	 itemDB.spriteSize  [25] =    new Vector2(525,150);
	 itemDB.cashprice	[25]=	         900000;
	 itemDB.bin	        [25] =		934765;
	 // At 2722638, this is the largest literal written anywhere in the routine, well inside the
	 // 32-bit int range.
	 itemDB.aws         [25] =  	   2722638;
	 itemDB.goldprice	[25]=				4000;
     itemDB.lux         [25] =           36316;
     itemDB.na          [25] =           19089;
	 itemDB.lvl_unlock  [25] =					100;
	 itemDB.clipsize    [25]=				50;
	 itemDB.ammo_cost   [25]=				2500;
	 itemDB.damage      [25]=				565;
	 itemDB.firerate    [25]=	          0.2f; 
	 itemDB.range       [25]=				150;
	 itemDB.accuracy    [25]=        0.1f;
	 itemDB.weight      [25]=				25;
	 itemDB.reloadspeed [25] =			3; 
	 ///////////    27 - 33 are for Melee Weapons  ///////////	 
	 
	 //### MELEE WEAPON 27 ### Wanderfalke
	 itemDB.name        [27] =Language.Get("FOD_MELEE_27");
	 itemDB.hgc         [27] =         "8923710";
	 itemDB.spriteSize  [27] =    new Vector2(300,77);
	 itemDB.cashprice	[27]=	      2000;
	 itemDB.bin	        [27] =	     36765;
	 itemDB.aws         [27] =		 28638;
	 itemDB.goldprice	[27]=				5;
     itemDB.lux         [27] =            8351;
     itemDB.na          [27] =            7104;
	 itemDB.lvl_unlock  [27] =					100;
	 itemDB.damage      [27]=				30;
	 itemDB.firerate    [27]=	          1; 
	 // Melee range values run from 3 to 12, against 100 to 600 for guns, and are written into the
	 // same range table with no conversion.
	 itemDB.range       [27]=				6;
	 itemDB.weight      [27]=				5;
	 
	 //### MELEE WEAPON 28 ### Zerhacker
	 itemDB.name        [28] =Language.Get("FOD_MELEE_28");
	 itemDB.hgc         [28] =         "43569724";
	 itemDB.spriteSize  [28] =    new Vector2(270,76);
	 itemDB.cashprice	[28]=	       10000;
	 itemDB.bin	        [28] =	      44765;
	 itemDB.aws         [28] =   	   52638;
	 itemDB.goldprice	[28]=				30;
     itemDB.lux         [28] =            8526;
     itemDB.na          [28] =            7179;
	 itemDB.lvl_unlock  [28] =					100;
	 itemDB.damage      [28]=				60;
	 itemDB.firerate    [28]=	          0.5f; 
	 itemDB.range       [28]=				3;
	 itemDB.weight      [28]=				1;

	 //### MELEE WEAPON 29 ### Katana Icebreaker
	 itemDB.name        [29] =Language.Get("FOD_MELEE_29");
	 itemDB.hgc         [29] =           "5408763";
	 itemDB.spriteSize  [29] =    new Vector2(380,48);
	 itemDB.cashprice	[29]=	     30000;
	 itemDB.bin	        [29] =	   64765;
	 itemDB.aws         [29] =		112638;
	 itemDB.goldprice	[29]=				100;
     itemDB.lux         [29] =            9016;
     itemDB.na          [29] =            7389;
	 itemDB.lvl_unlock  [29] =					100;
	 itemDB.damage      [29]=				100;
	 itemDB.firerate    [29]=	          0.8f; 
	 itemDB.range       [29]=				6;
	 itemDB.weight      [29]=				3;

	 //### MELEE WEAPON 30 ### Laser-Cutter
	 itemDB.name        [30] =Language.Get("FOD_MELEE_30");
	 itemDB.hgc         [30] =      "984516";
	 itemDB.spriteSize  [30] =    new Vector2(400,156);
	 itemDB.cashprice	[30]=	    75000;
	 itemDB.bin	        [30] =	   109765;
	 itemDB.aws         [30] =	 	247638;
	 itemDB.goldprice	[30]=			200;
     itemDB.lux         [30] =           9716;
     itemDB.na          [30] =           7689;
	 itemDB.lvl_unlock  [30] =					100;
	 itemDB.damage      [30]=				150;
	 itemDB.firerate    [30]=	          1; 
	 itemDB.range       [30]=				6;
	 itemDB.weight      [30]=				7;
	 
	//### MELEE WEAPON 31 ### Nagamaki-Riot
	 itemDB.name        [31] =Language.Get("FOD_MELEE_31");
	 itemDB.hgc         [31] =     "2539475";
	 itemDB.spriteSize  [31] =    new Vector2(450,105);
	 itemDB.cashprice	[31]=	     150000;
	 itemDB.bin	        [31] =	         184765;
	 itemDB.aws         [31] =		     472638;
	 itemDB.goldprice	[31]=				1000;
     itemDB.lux         [31] =          15316;
     itemDB.na          [31] =          10089;
	 itemDB.lvl_unlock  [31] =					100;
	 itemDB.damage      [31]=				300;
	 itemDB.firerate    [31]=	          0.7f; 
	 itemDB.range       [31]=				8;
	 itemDB.weight      [31]=				6;
	 
	 //### MELEE WEAPON 32 ### Great-Nodei
	 itemDB.name        [32] =Language.Get("FOD_MELEE_32");
	 itemDB.hgc         [32] =    "1876456";
	 itemDB.spriteSize  [32] =    new Vector2(500,69);
	 itemDB.cashprice	[32]=	    500000; 
	 itemDB.bin	        [32] =	   534765;
	 itemDB.aws         [32] =		1522638;
	 itemDB.goldprice	[32]=				2000;
     itemDB.lux         [32] =          22316;
     itemDB.na          [32] =          13089;
	 itemDB.lvl_unlock  [32] =					100;
	 itemDB.damage      [32]=				480;
	 itemDB.firerate    [32]=	          0.5f; 
	 itemDB.range       [32]=				12;
	 itemDB.weight      [32]=				5;

	 //### MELEE WEAPON 33 ### Eskalabar "Esk"
	 itemDB.name        [33] =Language.Get("FOD_MELEE_33");
	 itemDB.hgc         [33] =    "78943163";
	 itemDB.spriteSize  [33] =    new Vector2(550,128);
	 itemDB.cashprice	[33]=	    750000; 
	 itemDB.bin	        [33] =	   784765;
	 itemDB.aws         [33] =			  2272638;
	 itemDB.goldprice	[33]=				3000;
     itemDB.lux         [33] =          29316;
     itemDB.na          [33] =          16089;
	 itemDB.lvl_unlock  [33] =					100;
	 itemDB.damage      [33]=				565;
	 itemDB.firerate    [33]=	          0.6f; 
	 itemDB.range       [33]=				10;
	 itemDB.weight      [33]=				5;
	 	 
	 	 
     ///////////    ARMOR               ///////////
	 ///////////    IDs: 36 - 48        ///////////

	 //### ARMOR 1 ### Snake
	 itemDB.name        [36] =Language.Get("FOD_ARM_1");
	 itemDB.hgc         [36] =           "7645875";
	 itemDB.spriteSize  [36] =    new Vector2(236,300);
	 itemDB.cashprice	[36]=	      50000;
	 itemDB.bin	        [36] =	     84765;
	 itemDB.aws         [36] =	   172638;
	 itemDB.goldprice	[36]=				5;
     itemDB.lux         [36] =            8351;
     itemDB.na          [36] =            7104;
	 itemDB.lvl_unlock  [36] =					1;
		// Gear stats use a second index, item ID minus 35: armor 36 writes boost slot 1, helmet 49
		// writes slot 14 and shoe 62 writes slot 27. Changing an item's ID means changing these
		// four boost indexes too, or the stats end up on a different item.
		itemDB.healthboost [1]=            200;
		itemDB.reloadboost [1]=             25;
		// Zero is written explicitly, so a rerun resets any earlier value in this slot; a boost
		// left out of an entry would not be reset.
		itemDB.speedboost  [1]=              0;
		itemDB.accuracyboost[1]=             0;


	 //### ARMOR 2 ### Invisible
	 itemDB.name        [37] =Language.Get("FOD_ARM_2");
	 itemDB.hgc         [37] =            "265768";
	 itemDB.spriteSize  [37] =    new Vector2(270,300);
	 itemDB.cashprice	[37]=	     150000;
	 itemDB.bin	        [37] =	     184765;
	 itemDB.aws         [37] =		472638;
	 itemDB.goldprice	[37]=				10;
     itemDB.lux         [37] =            8386;
     itemDB.na          [37] =            7119;
	 itemDB.lvl_unlock  [37] =					1;
		itemDB.healthboost [2]=            500;
		itemDB.reloadboost [2]=             50;
		itemDB.speedboost  [2]=              0;
		itemDB.accuracyboost[2]=             0;

	 //### ARMOR 3 ### Electro
	 itemDB.name        [38] =Language.Get("FOD_ARM_3");
	 itemDB.hgc         [38] =           "6846437";
	 itemDB.spriteSize  [38] =    new Vector2(292,300);
	 // The price rules hold at this low price too: 2500 + 34765 = 37265 and 3 × 2500 + 22638 =
	 // 30138.
	 itemDB.cashprice	[38]=	      2500;
	 itemDB.bin	        [38] =	     37265;
	 itemDB.aws         [38] =		30138;
	 // goldprice 1000 gives lux 8316 + 7000 = 15316 and na 7089 + 3000 = 10089.
	 itemDB.goldprice	[38]=				1000;
     itemDB.lux         [38] =           15316;
     itemDB.na          [38] =           10089;
	 itemDB.lvl_unlock  [38] =					100;
		itemDB.healthboost [3]=            1000;
		itemDB.reloadboost [3]=             75;
		itemDB.speedboost  [3]=              0;
		itemDB.accuracyboost[3]=             0;


	 //### ARMOR 4 ### Soldier
	 itemDB.name        [39] =Language.Get("FOD_ARM_4");
	 itemDB.hgc         [39] =              "89458";
	 itemDB.spriteSize  [39] =    new Vector2(316,300);
	 itemDB.cashprice	[39]=	     5000;
	 itemDB.bin	        [39] =	     39765;
	 itemDB.aws         [39] =	    37638;
	 // goldprice 2000 gives lux 8316 + 14000 = 22316 and na 7089 + 6000 = 13089.
	 itemDB.goldprice	[39]=				2000;
     itemDB.lux         [39] =           22316;
     itemDB.na          [39] =           13089;
	 itemDB.lvl_unlock  [39] =					100;
		itemDB.healthboost [4]=            2000;
		itemDB.reloadboost [4]=             100;
		itemDB.speedboost  [4]=              0;
		itemDB.accuracyboost[4]=             0;
     ///////////    END                 ///////////


	 ///////////    HELMETS             ///////////
	 ///////////    IDs: 49 - 61     ///////////
	 //### Helmet 1 ### Cap
	 itemDB.name        [49] =Language.Get("FOD_HEL_1");
	 itemDB.hgc         [49] =             "8097443";
	 itemDB.spriteSize  [49] =    new Vector2(240,174);
	 itemDB.cashprice	[49]=		      25000;
	 itemDB.bin	        [49] =	     59765;
	 itemDB.aws         [49] =		97638;
	 itemDB.goldprice	[49]=				5;
     itemDB.lux         [49] =            8351;
     itemDB.na          [49] =            7104;
	 itemDB.lvl_unlock  [49] =					1;
		// Helmet healthboost values run from 100 to 1000 here, and armor values from 200 to 2000.
		itemDB.healthboost [14]=            100;
		itemDB.reloadboost [14]=            0;
		itemDB.speedboost  [14]=             0;
		// Each gear group sets healthboost plus one other nonzero boost: armor uses reloadboost,
		// helmets accuracyboost and shoes speedboost, and the other two are written as 0.
		itemDB.accuracyboost[14]=            25;

	 //### Helmet 2 ### Shield Face
	 itemDB.name        [50] =Language.Get("FOD_HEL_2");
	 itemDB.hgc         [50] =              "135475";
	 itemDB.spriteSize  [50] =    new Vector2(240,156);
	 itemDB.cashprice	[50]=	      75000;
	 itemDB.bin	        [50] =	     109765;
	 itemDB.aws         [50] =		247638;
	 itemDB.goldprice	[50]=				10;
     itemDB.lux         [50] =            8386;
     itemDB.na          [50] =            7119;
	 itemDB.lvl_unlock  [50] =					1;
		itemDB.healthboost [15]=             250;
		itemDB.reloadboost [15]=            0;
		itemDB.speedboost  [15]=             0;
		itemDB.accuracyboost[15]=            50;

	 //### Helmet 3 ### Hard Hat
	 itemDB.name        [51] =Language.Get("FOD_HEL_3");
	 itemDB.hgc         [51] =            "3165423";
	 itemDB.spriteSize  [51] =    new Vector2(250,156);
	 itemDB.cashprice	[51]=	      2500;
	 itemDB.bin	        [51] =	     37265;
	 itemDB.aws         [51] =		30138;
	 itemDB.goldprice	[51]=				500;
     itemDB.lux         [51] =           11816;
     itemDB.na          [51] =            8589;
	 itemDB.lvl_unlock  [51] =					100;
		itemDB.healthboost [16]=            500;
		itemDB.reloadboost [16]=            0;
		itemDB.speedboost  [16]=             0;
		itemDB.accuracyboost[16]=            75;

	 //### Helmet 4 ### Visier
	 itemDB.name        [52] =Language.Get("FOD_HEL_4");
	 itemDB.hgc         [52] =            "42657";
	 itemDB.spriteSize  [52] =    new Vector2(250,180);
	 itemDB.cashprice	[52]=	      5000;
	 itemDB.bin	        [52] =	     39765;
	 itemDB.aws         [52] =		37638;
	 itemDB.goldprice	[52]=				1000;
     itemDB.lux         [52] =           15316;
     itemDB.na          [52] =           10089;
	 itemDB.lvl_unlock  [52] =					100;
		itemDB.healthboost [17]=            1000;
		itemDB.reloadboost [17]=            0;
		itemDB.speedboost  [17]=             0;
		itemDB.accuracyboost[17]=            100;

     ///////////    SHOES               ///////////
	 ///////////    IDs: 62 - 74     ///////////
	 //### SHOES 1 ### Flip Flop
	 itemDB.name        [62] =Language.Get("FOD_SHO_1");
	 itemDB.hgc         [62] =         "32758934";
	 itemDB.spriteSize  [62] =    new Vector2(250,222);
	 itemDB.cashprice	[62]=	        10000;
	 itemDB.bin	        [62] =	       44765;
	 itemDB.aws         [62] =		   52638;
	 itemDB.goldprice	[62]=				5;
     itemDB.lux         [62] =           8351;
     itemDB.na          [62] =           7104;
	 itemDB.lvl_unlock  [62] =					1;
		itemDB.healthboost [27]=              50;
		itemDB.reloadboost [27]=               0;
		// Shoe speedboost values rise 25, 50, 100 and 150 across IDs 62–65, and ID 66 repeats 150
		// with the same healthboost of 500 as ID 65.
		itemDB.speedboost  [27]=              25;
		itemDB.accuracyboost[27]=              0;

	 //### SHOES 2 ### Running Shoes
	 itemDB.name        [63] =Language.Get("FOD_SHO_2");
	 itemDB.hgc         [63] =            "29073421";
	 itemDB.spriteSize  [63] =    new Vector2(250,221);
	 itemDB.cashprice	[63]=	        50000;
	 itemDB.bin	        [63] =	       84765;
	 itemDB.aws         [63] =		  172638;
	 itemDB.goldprice	[63]=				10;
     itemDB.lux         [63] =            8386;
     itemDB.na          [63] =            7119;
	 itemDB.lvl_unlock  [63] =					1;
		itemDB.healthboost [28]=              100;
		itemDB.reloadboost [28]=               0;
		itemDB.speedboost  [28]=              50;
		itemDB.accuracyboost[28]=              0;

	 //### SHOES 3 ### Hamsters
	 itemDB.name        [64] =Language.Get("FOD_SHO_3");
	 itemDB.hgc         [64] =              "9834243";
	 itemDB.spriteSize  [64] =    new Vector2(250,252);
	 itemDB.cashprice	[64]=	        2500;
	 itemDB.bin	        [64] =	       37265;
	 itemDB.aws         [64] =	   	   30138;
	 itemDB.goldprice	[64]=				500;
     itemDB.lux         [64] =           11816;
     itemDB.na          [64] =           8589;
	 itemDB.lvl_unlock  [64] =					100;
		itemDB.healthboost [29]=              250;
		itemDB.reloadboost [29]=               0;
		itemDB.speedboost  [29]=              100;
		itemDB.accuracyboost[29]=              0;

	 //### SHOES 4 ### Afterburner Shoes
	 itemDB.name        [65] =Language.Get("FOD_SHO_4");
	 itemDB.hgc         [65] =     "28097417";
	 itemDB.spriteSize  [65] =    new Vector2(250,247);
	 itemDB.cashprice	[65]=	        5000;
	 itemDB.bin	        [65] =	       39765;
	 itemDB.aws         [65] =		 37638;
	 itemDB.goldprice	[65]=				1000;
     itemDB.lux         [65] =           15316;
     itemDB.na          [65] =           10089;
	 itemDB.lvl_unlock  [65] =					100;
		itemDB.healthboost [30]=              500;
		itemDB.reloadboost [30]=               0;
		itemDB.speedboost  [30]=              150;
		itemDB.accuracyboost[30]=              0;


	 //### SHOES 5 ### Beta Tester
	 itemDB.name        [66] =Language.Get("SHOES_66");
	 itemDB.hgc         [66] =        "87534093";
	 itemDB.spriteSize  [66] =    new Vector2(300,203);
	 itemDB.cashprice	[66]=	     10000;
	 itemDB.bin	        [66] =		 44765;
	 itemDB.aws         [66] =	  	 52638;
	 itemDB.goldprice	[66]=				75;
     itemDB.lux         [66] =            8841;
     itemDB.na          [66] =            7314;
	 itemDB.lvl_unlock  [66] =					100;
		itemDB.healthboost [31]=              500;
		itemDB.reloadboost [31]=               0;
		itemDB.speedboost  [31]=              150;
		itemDB.accuracyboost[31]=              0;
     ///////////    END SHOES           ///////////

    ///////////    UTILITIES           ///////////
	 ///////////    IDs: 75 - 91     ///////////
	 //### Heal Medkit ###
	 itemDB.name        [75] =Language.Get("TECH_MEDKIT");
	 itemDB.hgc         [75] =         "23086752";
	 itemDB.spriteSize  [75] =    new Vector2(250,267);
		itemDB.goldprice   [75]=				4;
  		// goldprice 4 gives lux 8316 + 28 = 8344 and na 7089 + 12 = 7101, the pair shared by each
  		// 4-gold utility.
  		itemDB.lux         [75] =           8344;
  		itemDB.na          [75] =           7101;

	 //### Slow Tech ###
	 itemDB.name        [76] =Language.Get("EQUIPMENT_SLOWMOTION");
	 itemDB.hgc         [76] =         "89435731";
	 itemDB.spriteSize  [76] =    new Vector2(154,280);
		itemDB.goldprice   [76]=				4;
  		itemDB.lux         [76] =           8344;
  		itemDB.na          [76] =           7101;

	 //### Grenade ###
	 itemDB.name        [77] =Language.Get("EQUIPMENT_GRENADE");
	 itemDB.hgc         [77] =         "47289143";
	 itemDB.spriteSize  [77] =    new Vector2(171,280);
		// goldprice 3 gives lux 8337 and na 7098, the same pair used for the landmine at ID 79.
		itemDB.goldprice   [77]=				3;
  		itemDB.lux         [77] =            8337;
  		itemDB.na          [77] =            7098;

	 //### Dynamite ###
	 itemDB.name        [78] =Language.Get("EQUIPMENT_DYNAMITE");
	 itemDB.hgc         [78] =         "65342732";
	 itemDB.spriteSize  [78] =    new Vector2(300,276);
		itemDB.goldprice	[78]=				5;
  		itemDB.lux         [78] =           8351;
  		itemDB.na          [78] =           7104;

	 //### Mine ###
	 itemDB.name        [79] =Language.Get("EQUIPMENT_LANDMINE");
	 itemDB.hgc         [79] =            "19086533";
	 itemDB.spriteSize  [79] =    new Vector2(320,165);
		itemDB.goldprice	[79]=				3;
  		itemDB.lux         [79] =           8337;
  		itemDB.na          [79] =           7098;

	 //### Proximity Explode ###
	 itemDB.name        [80] =Language.Get("EQUIPMENT_PROXIMITY");
	 itemDB.hgc         [80] =         "52349786";
	 itemDB.spriteSize  [80] =    new Vector2(320,296);
		itemDB.goldprice	[80]=				5;
  		itemDB.lux         [80] =           8351;
  		itemDB.na          [80] =           7104;

	 //### Holo ###
	 itemDB.name        [81] =Language.Get("EQUIPMENT_HOLOGRAM");
	 // From ID 81 on, no spriteSize is written, so these slots keep their previous values.
	 itemDB.hgc         [81] =         "98721563";
		itemDB.goldprice	[81]=			4;
  		itemDB.lux         [81] =           8344;
  		itemDB.na          [81] =           7101;

	 //### Bomb Holo ###
	 itemDB.name        [82] =Language.Get("EQUIPMENT_BOMBHOLOGRAM");
	 itemDB.hgc         [82] =         "46237865";
		// goldprice 6 gives lux 8316 + 42 = 8358 and na 7089 + 18 = 7107.
		itemDB.goldprice	[82]=			6;
  		itemDB.lux         [82] =           8358;
  		itemDB.na          [82] =           7107;


	 //### Event Max Health ###
	 itemDB.name        [85] =Language.Get("TECH_MAXHEALTH");
	 itemDB.hgc         [85] =         "25437336";
		itemDB.goldprice	[85]=				4;
  		itemDB.lux         [85] =           8344;
  		itemDB.na          [85] =            7101;

	 //### Event Damage Boost ###
	 itemDB.name        [86] =Language.Get("TECH_DAMAGEBOOST");
	 itemDB.hgc         [86] =         "45387452";
		itemDB.goldprice	[86]=				4;
  		itemDB.lux         [86] =           8344;
  		itemDB.na          [86] =            7101;

	 //### Event Speed Boost ###
	 itemDB.name        [87] =Language.Get("TECH_SPEEDBOOST");
	 itemDB.hgc         [87] =         "82439670";
		itemDB.goldprice	[87]=				4;
  		itemDB.lux         [87] =           8344;
  		itemDB.na          [87] =            7101;

	 //### Event Fire Rate ###
	 itemDB.name        [88] =Language.Get("TECH_FIRERATE");
	 itemDB.hgc         [88] =         "38967332";
		itemDB.goldprice	[88]=				4;
  		itemDB.lux         [88] =           8344;
  		itemDB.na          [88] =            7101;

	 //### Event Money Boost ###
	 itemDB.name        [89] =Language.Get("TECH_MONEYBOOST");
	 // The assignment continues onto the next line, and the string literal there is the stored
	 // value.
	 itemDB.hgc         [89] =            
	 		"32564714";
		itemDB.goldprice	[89]=				4;
  		itemDB.lux         [89] =           8344;
  		itemDB.na          [89] =            7101;

	 //### Event XP Boost ###
	 itemDB.name        [90] =Language.Get("TECH_XPBOOST");
	 itemDB.hgc         [90] =         "89461532";
		itemDB.goldprice	[90]=				4;
  		itemDB.lux         [90] =           8344;
  		itemDB.na          [90] =            7101;

	 //### Event Time Boost ###
	 itemDB.name        [91] =Language.Get("TECH_NONSTOP");
	 itemDB.hgc         [91] =         "67138496";
		// goldprice 1000 gives lux 15316 and na 10089, the same pair as the other 1000-gold items
		// such as armor 38 and melee 31.
		itemDB.goldprice	[91]=				1000;
  		itemDB.lux         [91] =           15316;
  		itemDB.na          [91] =           10089;
	 ///////////    END UTILITIES       ///////////
		}
		/// <summary>
		/// Main has an empty body, so calling it does nothing, and the table fill does not depend
		/// on it.
		/// </summary>
		public virtual void Main() {}
    }
