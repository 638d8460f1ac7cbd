// Runs pic2sui.exe in a new folder holding a.png and b.jpg.
using System; using System.Drawing; using System.IO;
class Test {
	static int passed, failed;
	static void Check(string got, string want) {
		// A failure is counted and printed without stopping the run, so later checks still
		// execute.
		if (got == want) passed++; else { failed++; Console.WriteLine("FAIL: " + got + " != " + want); }
	}
	/// <summary>
	/// Gives the file's bytes as hyphenated hex, or "none" when the file is missing.
	/// </summary>
	static string Sui(string file) { return File.Exists(file) ? BitConverter.ToString(File.ReadAllBytes(file)) : "none"; }
	static int Main() {
		var main = System.Reflection.Assembly.LoadFrom("pic2sui.exe").EntryPoint;
		var dir = Directory.CreateDirectory(Path.GetTempPath() + Path.GetRandomFileName()).FullName;
		// The tool runs with no arguments, and the expected output names files in this folder.
		Directory.SetCurrentDirectory(dir);
		var png = new Bitmap(3, 2); // levels 3 15 - / 8 0 -
		int[] rgb = { 0x1E3C5A, 0xFFFFFF, 9, 0x888888, 0, 9 };
		// Pixel i goes to column i % 3 and row i / 3, so i = 4 lands at (1, 1).
		for (int i = 0; i < 6; i++) png.SetPixel(i % 3, i / 3, Color.FromArgb(255 << 24 | rgb[i]));
		png.Save("a.png");
		new Bitmap(2, 1).Save("b.jpg", System.Drawing.Imaging.ImageFormat.Jpeg); // black
		var stdout = Console.Out; var printed = new StringWriter();
		Console.SetOut(printed);
		main.Invoke(null, new object[] { new string[0] });
		// The console is restored before the checks so that FAIL lines and the summary reach the
		// real console.
		Console.SetOut(stdout);
		Check(printed.ToString(), "pic2sui\n" + dir + "/b.jpg\n" + dir + "/a.png\n");
		Check(Sui("a.sui"), "53-55-49-20-01-00-02-00-02-00-F3-08");
		Check(Sui("b.sui"), "53-55-49-20-01-00-02-00-01-00-00");
		Directory.Delete(dir, true);
		Console.WriteLine(passed + " passed, " + failed + " failed");
		// The exit code is the number of failures, which is zero only when all checks pass.
		return failed;
	}
}
