using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a fresh engine at a scene and drives it with the example's commands.</summary>
public abstract class Game
{
	protected readonly StringWriter output = new StringWriter();

	protected Game(string scene = "BZO_map")
	{
		Host.Reset();
		RerunStaticInitializer(typeof(Stuff));
		RerunStaticInitializer(typeof(itemDB));
		System.Console.SetOut(output);
		Commands.Out = output;
		Commands.Start(scene);
	}

	protected static string Show(string path, string member) { return Commands.Show(path, member); }
	protected void NoErrors() { Assert.Empty(Host.Errors); Assert.DoesNotContain("error:", output.ToString()); }
	/// <summary>Clears the class's static fields and runs its static initializers again (reflection's Invoke skips an initialized class).</summary>
	static unsafe void RerunStaticInitializer(System.Type type)
	{
		foreach (System.Reflection.FieldInfo f in type.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
			if (!f.IsLiteral) f.SetValue(null, f.FieldType.IsValueType ? System.Activator.CreateInstance(f.FieldType) : null);
		((delegate*<void>)type.TypeInitializer.MethodHandle.GetFunctionPointer())();
	}

	protected void Run(params string[] lines)
	{
		foreach (string l in lines)
		{
			Commands.Execute(l);
			Assert.DoesNotContain("error:", output.ToString());
		}
	}

	protected string Label(string path) { string shown = Commands.Show(path); int at = shown.IndexOf("text=\""); return shown.Substring(at + 6, shown.LastIndexOf('"') - at - 6); }

	protected const string Window = "UI_Root/Camera/Anchor/Window_Root/";
	protected const string Hud = "NGUI_root/Camera/Anchor/";
}
