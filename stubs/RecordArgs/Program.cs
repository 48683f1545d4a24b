// Stand-in for the main program that Launcher starts (CS.exe) and for the update program that
// UpdateNotifier starts (copied as Updater.exe). It only records the arguments it was started with:
// it prints them and writes them, one a line, to "<its own file>.args" beside itself.
using System;
using System.IO;
using System.Reflection;

static class RecordArgs {
	static void Main(string[] args) {
		Console.WriteLine(string.Join(" ", args));
		File.WriteAllLines(Assembly.GetEntryAssembly().Location + ".args", args);
	}
}
