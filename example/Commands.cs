/*
 * Runs one text command at a time against the running scene. Execute splits a line into words,
 * with a double-quoted run kept as one word, and sends the words to methods that run frames, tap
 * or move objects, hold inputs, load scenes, and read or write members by reflection. Show and Set
 * find the object with Host.Find and pick a component by class name with Part. Read and Write then
 * walk a dotted member chain through Get and Parse, and Format turns the result into text. Any
 * exception from these steps is caught in Execute and printed to Out as "error: " plus its
 * message, so one bad line does not end the run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The host's commands, one a line (ARCHITECTURE.md): frames, click, press, release, move, load,
/// show, set. A PATH with spaces is written in double quotes.
/// </summary>
public static class Commands
{
	/// <summary>
	/// Where every command's output and error text goes; it can be replaced, for example by a
	/// StringWriter, to capture output.
	/// </summary>
	public static TextWriter Out = Console.Out;

	/// <summary>Makes Scenes the engine's scene loader and loads the scene.</summary>
	public static void Start(string scene)
	{
		// Start sets Scenes.Load as Host.SceneLoader before the first Load.
		Host.SceneLoader = Scenes.Load;
		Load(scene);
	}

	public static void Execute(string line)
	{
		// Blank lines and lines starting with # do nothing, so w[0] always exists past this point.
		line = line.Trim();
		if (line == "" || line.StartsWith("#")) return;
		// Group 1 matches a quoted run and keeps it without its quotes; group 2 matches any run of
		// non-space characters. Example: `show "A B/C" UILabel.text` gives ["show", "A B/C",
		// "UILabel.text"], and `""` gives one empty word.
		string[] w = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Cast<Match>().Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToArray();
		// A missing word raises an index error and a bad number raises a parse error; both reach
		// the catch below and are printed.
		try
		{
			switch (w[0])
			{
				case "frames": Host.Frame(int.Parse(w[1])); break;
				case "click": Click(w[1]); break;
				case "press": Host.Hold(w[1], true); break;
				case "release": Host.Hold(w[1], false); break;
				// The fifth word, yaw, is optional; with only x y z the rotation is left as it is.
				case "move": Move(w[1], F(w[2]), F(w[3]), F(w[4]), w.Length > 5 ? F(w[5]) : (float?)null); break;
				case "load": Load(w[1]); break;
				// With a member word the output is prefixed with "path member: ". Without one,
				// Show(path) adds its own prefix.
				case "show": Out.WriteLine(w.Length > 2 ? w[1] + " " + w[2] + ": " + Show(w[1], w[2]) : Show(w[1])); break;
				case "set":
					// Four words set a member on an object's component; three words set a static
					// member, as in "set Time.timeScale 0.5".
					if (w.Length > 3) Set(w[1], w[2], w[3]); else Set(w[1], w[2]);
					break;
				default: Out.WriteLine("error: unknown command " + w[0]); break;
			}
		}
		catch (Exception e) { Out.WriteLine("error: " + e.Message); }
	}

	/// <summary>
	/// Invariant culture makes "1.5" parse the same whatever the machine's locale.
	/// </summary>
	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	public static void Load(string scene)
	{
		Application.LoadLevel(scene);
		// One frame runs after the level is requested, so the next command looks at the loaded
		// scene.
		Host.Frame();
	}

	/// <summary>Taps the active object at path as NGUI's camera does, then runs one frame.</summary>
	public static void Click(string path)
	{
		// GameObject.Find returns only active objects, which is why the error says "no active
		// object".
		GameObject go = GameObject.Find(path);
		if (!go) throw new ArgumentException("no active object " + path);
		go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		// The `if (go)` checks rely on Unity's bool conversion, which is false once an OnPress
		// handler has destroyed the object; later messages are then skipped.
		if (go) go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		if (go) go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		Host.Frame();
	}

	/// <summary>Puts the object at a world position, turned to yaw degrees if given, then runs one frame.</summary>
	public static void Move(string path, float x, float y, float z, float? yaw = null)
	{
		GameObject go = Object(path);
		go.transform.position = new Vector3(x, y, z);
		if (yaw.HasValue) go.transform.rotation = Quaternion.Euler(0f, yaw.Value, 0f);
		Host.Frame();
	}

	/// <summary>The object at path, active or not.</summary>
	public static GameObject Object(string path)
	{
		// The true argument lets inactive objects be found too, unlike Click.
		GameObject go = Host.Find(path, true);
		if (!go) throw new ArgumentException("no object " + path);
		return go;
	}

	/// <summary>The component whose class (or a base class) has that name; "GameObject" is the object itself.</summary>
	static object Part(GameObject go, string name)
	{
		if (name == "GameObject") return go;
		foreach (Component c in go.GetComponents(typeof(Component)))
			for (Type t = c.GetType(); t != null; t = t.BaseType) if (t.Name == name) return c;
		throw new ArgumentException(go.name + " has no " + name);
	}

	/// <summary>"PATH: active|inactive", with the text of its UILabel and the sprite of its UISprite.</summary>
	public static string Show(string path)
	{
		// The static form is "Class.member" or "Class.member[i]" with no slash, for example
		// "Time.timeScale". It is taken only when no object with that exact path exists.
		Match m = Regex.Match(path, @"^(\w+)\.(\w+(\[\d+\])?)$");
		if (m.Success && !path.Contains("/") && !Host.Find(path, true)) return path + ": " + Format(Read(StaticType(m.Groups[1].Value), null, m.Groups[2].Value));
		GameObject go = Object(path);
		string s = path + ": " + (go.activeInHierarchy ? "active" : "inactive");
		foreach (Component c in go.GetComponents(typeof(Component)))
			for (Type t = c.GetType(); t != null; t = t.BaseType)
			{
				// Base types are checked, so a subclass of UILabel or UISprite is shown too,
				// reading the member on its own runtime type.
				if (t.Name == "UILabel") s += " text=\"" + Read(c.GetType(), c, "text") + "\"";
				if (t.Name == "UISprite") s += " sprite=" + Read(c.GetType(), c, "spriteName");
			}
		return s;
	}

	/// <summary>The value of Component.member (dots and [i] go deeper) on the object at path.</summary>
	public static string Show(string path, string member)
	{
		// The member must hold a dot before which the component name stands. With no dot IndexOf
		// gives -1, Substring throws, and Execute prints the error.
		int dot = member.IndexOf('.');
		object target = Part(Object(path), member.Substring(0, dot));
		return Format(Read(target.GetType(), target, member.Substring(dot + 1)));
	}

	public static void Set(string path, string member, string value)
	{
		int dot = member.IndexOf('.');
		object target = Part(Object(path), member.Substring(0, dot));
		Write(target.GetType(), target, member.Substring(dot + 1), value);
	}

	/// <summary>Sets Class.member[i] of a static class of the game (or of the engine, such as Time.timeScale).</summary>
	public static void Set(string member, string value)
	{
		int dot = member.IndexOf('.');
		Write(StaticType(member.Substring(0, dot)), null, member.Substring(dot + 1), value);
	}

	static Type StaticType(string name)
	{
		// Only assemblies that this assembly references are searched, not this assembly itself.
		// Each is tried first with the plain name and then with "UnityEngine." in front, and the
		// first hit in reference order wins.
		Type t = typeof(Commands).Assembly.GetReferencedAssemblies().Select(Assembly.Load).Select(a => a.GetType(name) ?? a.GetType("UnityEngine." + name)).FirstOrDefault(x => x != null);
		if (t == null) throw new ArgumentException("no class " + name);
		return t;
	}

	/// <summary>
	/// FlattenHierarchy also finds public and protected static members of base classes. Private
	/// members declared on a base class are still not found through a derived type.
	/// </summary>
	const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;

	static object Read(Type type, object target, string chain)
	{
		object v = target;
		foreach (string step in chain.Split('.'))
		{
			// Each step is "name" or "name[i]". A step that does not match leaves group 1 empty,
			// so Get throws "has no member ".
			Match m = Regex.Match(step, @"^(\w+)(?:\[(\d+)\])?$");
			v = Get(type, v, m.Groups[1].Value);
			if (m.Groups[2].Success) v = ((IList)v)[int.Parse(m.Groups[2].Value)];
			// The next step looks on the runtime type of the value just read. If that value is
			// null, the next step's Get fails on a null type and the error is printed.
			type = v != null ? v.GetType() : null;
		}
		return v;
	}

	static object Get(Type type, object target, string name)
	{
		// Fields are tried before properties, so a field shadows a property of the same name.
		FieldInfo f = type.GetField(name, Any);
		if (f != null) return f.GetValue(target);
		PropertyInfo p = type.GetProperty(name, Any);
		if (p != null) return p.GetValue(target);
		throw new ArgumentException(type.Name + " has no member " + name);
	}

	static void Write(Type type, object target, string chain, string text)
	{
		int last = chain.LastIndexOf('.');
		// Everything before the last dot is read with Read, and only the last step is assigned.
		// Example: "a.b.c" reads a.b, then sets c on that object.
		if (last >= 0) { target = Read(type, target, chain.Substring(0, last)); type = target.GetType(); chain = chain.Substring(last + 1); }
		Match m = Regex.Match(chain, @"^(\w+)(?:\[(\d+)\])?$");
		string name = m.Groups[1].Value;
		if (m.Groups[2].Success)
		{
			IList list = (IList)Get(type, target, name);
			// The element type comes from the array type or from the list's first generic
			// argument, so the text is parsed into that type before it is stored.
			Type e = list.GetType().IsArray ? list.GetType().GetElementType() : list.GetType().GetGenericArguments()[0];
			list[int.Parse(m.Groups[2].Value)] = Parse(e, text);
			return;
		}
		FieldInfo f = type.GetField(name, Any);
		if (f != null) { f.SetValue(target, Parse(f.FieldType, text)); return; }
		PropertyInfo p = type.GetProperty(name, Any);
		if (p == null) throw new ArgumentException(type.Name + " has no member " + name);
		p.SetValue(target, Parse(p.PropertyType, text));
	}

	static object Parse(Type type, string text)
	{
		if (type == typeof(string)) return text;
		// Only "1" or "true" in any case gives true; every other text, "yes" included, gives
		// false.
		if (type == typeof(bool)) return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
		if (type.IsEnum) return Enum.Parse(type, text);
		if (type == typeof(Vector3))
		{
			// Accepts "(1,2,3)" or "1,2,3". Each part is parsed invariantly, and fewer than three
			// parts throw an index error.
			float[] n = text.Trim('(', ')').Split(',').Select(F).ToArray();
			return new Vector3(n[0], n[1], n[2]);
		}
		// Any other type goes through Convert.ChangeType with invariant culture, so "0.5" for a
		// float gives 0.5f.
		return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	/// <summary>A value as the inspector shows it.</summary>
	public static string Format(object v)
	{
		// A destroyed Unity object converts to false, so it prints "null" even though the
		// reference is not null. This is why this test comes before the plain null check.
		if (v is UnityEngine.Object) return (UnityEngine.Object)v ? ((UnityEngine.Object)v).name : "null";
		if (v == null) return "null";
		if (v is string) return (string)v;
		// Lists are formatted element by element, recursively, as "[a, b, c]".
		if (v is IList) return "[" + string.Join(", ", ((IList)v).Cast<object>().Select(Format)) + "]";
		// Numbers print with invariant culture, so 0.5f prints as "0.5" everywhere.
		if (v is IFormattable) return ((IFormattable)v).ToString(null, CultureInfo.InvariantCulture);
		return v.ToString();
	}
}
