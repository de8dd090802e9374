using System.Diagnostics;

/// <summary>
/// Starts the example as a player does, with a fresh PlayerPrefs file, types the commands and
/// gives back the screen lines and what was saved.
/// </summary>
sealed class Session
{
	public readonly string Output;
	public readonly Dictionary<string, string> Prefs = new ();

	public Session (string commands, params (string key, object value)[] saved)
	{
		string file = Path.GetTempFileName ();
		File.WriteAllLines (file, saved.Select (p => p.key + "\t" + (p.value is int ? "int" : "string") + "\t" + p.value));
		var start = new ProcessStartInfo ("dotnet", Path.Combine (AppContext.BaseDirectory, "example.dll")) {
			RedirectStandardInput = true, RedirectStandardOutput = true, Environment = { ["PLAYERPREFS_FILE"] = file }
		};
		using Process game = Process.Start (start);
		game.StandardInput.Write (commands.Replace ("; ", "\n") + "\n");
		game.StandardInput.Close ();
		Output = game.StandardOutput.ReadToEnd ();
		game.WaitForExit ();
		foreach (string[] p in File.ReadAllLines (file).Select (l => l.Split ('\t')))
			Prefs [p [0]] = p [2];
		File.Delete (file);
	}

	public string Pref (string key) => Prefs.GetValueOrDefault (key);

	/// <summary>The screen lines, one a string.</summary>
	public string[] Lines => Output.Split ('\n', StringSplitOptions.RemoveEmptyEntries);

	/// <summary>Fails unless the lines hold these, or end in them after a space, in this order (others may stand between).</summary>
	public void Shows (params string[] expected)
	{
		int at = 0;
		foreach (string line in Lines)
			if (at < expected.Length && (line == expected [at] || line.EndsWith (" " + expected [at]))) at++;
		if (at < expected.Length)
			throw new Xunit.Sdk.XunitException ("not shown in this order: " + expected [at] + "\n" + Output);
	}
}
