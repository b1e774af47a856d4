// Stand-in for the localization kit: English only. Get reads the English table that ships with
// the game (Resources/English.txt, "key=text" a line); a missing key returns the key.
using System.Collections.Generic;
using System.IO;

public enum LanguageCode
{
	EN, KO, JA, RU, TH, ZH,
	KR = KO,
	JP = JA,
}

public static class Language
{
	static Dictionary<string, string> s_table;

	public static string Get(string key)
	{
		if (s_table == null)
		{
			s_table = new Dictionary<string, string>();
			using (Stream s = typeof(Language).Assembly.GetManifestResourceStream("English.txt"))
			using (StreamReader r = new StreamReader(s))
			{
				string line;
				while ((line = r.ReadLine()) != null)
				{
					int eq = line.IndexOf('=');
					if (eq > 0) s_table[line.Substring(0, eq)] = line.Substring(eq + 1);
				}
			}
		}
		string text;
		return s_table.TryGetValue(key, out text) ? text : key;
	}

	public static LanguageCode CurrentLanguage() { return LanguageCode.EN; }
}
