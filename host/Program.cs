// The start: loads the splash scene and reads typed commands, one a line, from standard input.
using System;
using System.IO;

namespace Host
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string prefs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "dodo", "playerprefs.txt");
			string scene = Game.firstScene;
			// Reads arguments in pairs. Unknown flags and a trailing unpaired argument are
			// ignored, and a repeated flag keeps its last value.
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--prefs") prefs = args[i + 1];
				if (args[i] == "--scene") scene = args[i + 1];
			}
			// The path is made absolute first, so a bare file name still yields a folder to
			// create.
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(prefs)));
			Console.WriteLine("dodo host: prefs in " + prefs + "; type 'help' for commands");
			Game.Start(prefs, scene);
			Game.Frame();
			Console.WriteLine(Game.Show());
			string line;
			// Each exception becomes an error line and the loop goes on. End of input leaves
			// without the quit broadcast or PlayerPrefs.Save.
			while ((line = Console.ReadLine()) != null)
			{
				string output;
				try { output = Game.Command(line); }
				catch (Exception e) { output = "error: " + e.Message; }
				if (output == null) break;
				if (output.Length > 0) Console.WriteLine(output);
			}
			return 0;
		}
	}
}
