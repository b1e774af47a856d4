// Stand-in for Unity 4's Time, Application, PlayerPrefs, Input and Debug.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		internal static float s_time, s_deltaTime, s_realtime;
		internal static int s_frameCount;
		public static float timeScale = 1f;
		public static float time { get { return s_time; } }
		public static float deltaTime { get { return s_deltaTime; } }
		public static float realtimeSinceStartup { get { return s_realtime; } }
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		internal static string s_loadedLevelName = "";
		/// <summary>
		/// Always Android in this stub, whatever machine runs it; Unity reports the platform the
		/// player actually runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static string loadedLevelName { get { return s_loadedLevelName; } }
		/// <summary>
		/// Fixed to a local-network connection in this stub; Unity reports the device's current
		/// reachability.
		/// </summary>
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		/// <summary>Loads at the end of the frame through Host.SceneLoader.</summary>
		public static void LoadLevel(string name) { Host.s_pendingLevel = name; }
		/// <summary>
		/// Only logs the address in this stub, where Unity opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		/// <summary>
		/// Only logs here; Unity closes the running player and ignores the call in the editor.
		/// </summary>
		public static void Quit() { Debug.Log("Application.Quit"); }
	}

	/// <summary>Kept in memory and, when Host.PrefsFile is set, in that file (one "key=type:value" a line).</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> s_prefs = new Dictionary<string, object>();

		internal static void Load(string file)
		{
			s_prefs.Clear();
			if (file == null || !File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file))
			{
				int eq = line.IndexOf('='), colon = line.IndexOf(':', eq + 1);
				if (eq < 0 || colon < 0) continue;
				string key = line.Substring(0, eq), type = line.Substring(eq + 1, colon - eq - 1), v = line.Substring(colon + 1);
				s_prefs[key] = type == "int" ? int.Parse(v, CultureInfo.InvariantCulture) : type == "float" ? (object)float.Parse(v, CultureInfo.InvariantCulture) : Uri.UnescapeDataString(v);
			}
		}
		static void Write()
		{
			if (Host.PrefsFile == null) return;
			File.WriteAllLines(Host.PrefsFile, s_prefs.Select(p => p.Key + "=" + (p.Value is int ? "int:" + ((int)p.Value).ToString(CultureInfo.InvariantCulture)
				: p.Value is float ? "float:" + ((float)p.Value).ToString("R", CultureInfo.InvariantCulture) : "string:" + Uri.EscapeDataString((string)p.Value))));
		}
		static void Set(string key, object value) { s_prefs[key] = value; Write(); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key, int defaultValue = 0) { object v; return s_prefs.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { object v; return s_prefs.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { object v; return s_prefs.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static bool HasKey(string key) { return s_prefs.ContainsKey(key); }
		public static void Save() { Write(); }
	}

	/// <summary>Buttons and keys are held or released by the host (Host.Hold); down and up are the frame's changes.</summary>
	public static class Input
	{
		internal static HashSet<string> s_held = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		internal static HashSet<string> s_now = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		internal static HashSet<string> s_last = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		internal static void NextFrame()
		{
			s_last = s_now;
			s_now = new HashSet<string>(s_held, StringComparer.OrdinalIgnoreCase);
		}
		public static bool GetButton(string buttonName) { return s_now.Contains(buttonName); }
		public static bool GetButtonDown(string buttonName) { return s_now.Contains(buttonName) && !s_last.Contains(buttonName); }
		public static bool GetButtonUp(string buttonName) { return !s_now.Contains(buttonName) && s_last.Contains(buttonName); }
		public static bool GetKeyDown(string name) { return GetButtonDown(name); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("log: " + message); }
		public static void LogError(object message) { Host.s_errors.Add("" + message); Console.WriteLine("error: " + message); }
		public static void LogException(Exception exception) { LogError(exception.GetType().Name + ": " + exception.Message + " " + exception.StackTrace?.Split('\n').FirstOrDefault()?.Trim()); }
	}
}
