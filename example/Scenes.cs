using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scenes' objects, components and inspector values, built in code (no art); it is
/// Host.SceneLoader. Paths name objects from their root ("UI_Root/Camera/Anchor/...").
/// </summary>
public static partial class Scenes
{
	static readonly Dictionary<string, GameObject> built = new Dictionary<string, GameObject>();

	public static void Load(string scene)
	{
		built.Clear();
		switch (scene)
		{
			case "BZO_map": BZO_map(); break;
			default: Debug.LogError("Level '" + scene + "' is not in the build"); break;
		}
	}

	/// <summary>The object at path, made (with its parents) if this build has not made it yet.</summary>
	static GameObject Obj(string path, float x = 0, float y = 0, float z = 0)
	{
		GameObject go;
		if (built.TryGetValue(path, out go)) return go;
		int slash = path.LastIndexOf('/');
		go = new GameObject(path.Substring(slash + 1));
		if (slash >= 0) go.transform.parent = Obj(path.Substring(0, slash)).transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return built[path] = go;
	}

	static T Add<T>(string path) where T : Component { return Obj(path).AddComponent<T>(); }

	const string Window = "UI_Root/Camera/Anchor/Window_Root/";

	/// <summary>The menu scene: the world map and its panels.</summary>
	static void BZO_map()
	{
		Add<button_tapjoymenu>(Window + "Button_freegold").panel_freegold = Obj(Window + "Panel_freegold", 0, 1900, 0);
		Add<facebook_closepanel>(Window + "Panel_facebook/Button_close").facebook_panel = Obj(Window + "Panel_facebook", 3300, -1700, -20).transform;
		Add<everyplay_closepanel>(Window + "Panel_replays/Button_close").facebook_panel = Obj(Window + "Panel_replays", 3300, -1700, -20).transform;
		Add<show_combopack_close>(Window + "Panel_combopack/Button_close").combopack_panel = Obj(Window + "Panel_combopack", -2000, -1200, -20).transform;
		Add<show_IAPpanel_close>(Window + "Panel_IAP/Button_close").IAP_panel = Obj(Window + "Panel_IAP", 1700, -1800, -20).transform;
		Obj(Window + "blocker", -2000, 0, -40).AddComponent<blocker_reset_timer>();
	}
}
