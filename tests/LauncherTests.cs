using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using App.Strings;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {
	/// <summary>
	/// Starts the built Launcher as a user does, in a folder of its own.
	/// </summary>
	public class LauncherTests {
		static string Folder(bool withMainProgram) {
			var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(dir);
			File.Copy(typeof(StringTable).Assembly.Location, Path.Combine(dir, "Launcher.exe"));
			if (withMainProgram) {
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CS.exe"), Path.Combine(dir, StringTable.GetExecutableName()));
			}
			return dir;
		}

		[Fact]
		public void StartsTheMainProgramBesideItWithTheLaunchArguments() {
			var dir = Folder(true);
			var record = Path.Combine(dir, StringTable.GetExecutableName() + ".args");
			using (var launcher = Process.Start(Path.Combine(dir, "Launcher.exe"))) {
				Assert.True(launcher.WaitForExit(30000));
			}
			for (int i = 0; i < 300 && !File.Exists(record); i++) Thread.Sleep(100);
			Assert.Equal(StringTable.GetLaunchArguments(), string.Join(" ", File.ReadAllLines(record)));
			Directory.Delete(dir, true);
		}

		[Fact]
		public void MissingMainProgramShowsTheErrorAndStartsNothing() {
			var dir = Folder(false);
			using (var launcher = Process.Start(Path.Combine(dir, "Launcher.exe"))) {
				// The error dialog waits for a person: the program must still be up, not crashed.
				Assert.False(launcher.WaitForExit(5000));
				launcher.Kill();
			}
			Assert.Equal(new[] { Path.Combine(dir, "Launcher.exe") }, Directory.GetFiles(dir));
			Directory.Delete(dir, true);
		}
	}
}
