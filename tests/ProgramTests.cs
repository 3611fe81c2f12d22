/*
 * Runs Program.Main with scripted console input and two launch arguments, then compares the whole
 * printed transcript: one status line per input line plus any messages printed between them.
 */
using System;
using System.IO;
using Xunit;

public class ProgramTests {
	/// <summary>
	/// Console input and output are process-wide, so both are replaced before Main runs; the two
	/// arguments reset key and openLevel in the static PlayerPrefs.
	/// </summary>
	static string Run(string input, params string[] args) {
		StringWriter output = new();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		Program.Main(args);
		return output.ToString();
	}

	[Fact]
	public void FirstRunBuysLevelTwoOnce() {
		Assert.Equal(@"button: buy, keys: , doors: - - -
button: buy, keys: , doors: - - -
button: buy, keys: 0, doors: open open closed
Haven't Many
button: buy, keys: 0, doors: open open closed
", Run("ShowButton true false 3 2\nShowButton true false 3 2\nclick\nclick\n", "3", "0"));
	}

	[Fact]
	public void SavedLevelBuysThenStarts() {
		Assert.Equal(@"button: hidden, keys: , doors: - - -
button: buy, keys: , doors: - - -
button: buy, keys: 3, doors: open open open
1
button: start, keys: 3, doors: open open open
LoadLevel 3
button: start, keys: 3, doors: open open open
button: hidden, keys: 3, doors: open open open
", Run("click\nShowButton true false 2 1\nclick\nShowButton true true 0 3\nclick\nShowButton false true 0 3\n", "5", "2"));
	}
}
