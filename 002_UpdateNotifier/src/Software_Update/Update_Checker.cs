using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using UpdateNotifier;

namespace Software_Update {
	public static class Update_Checker {
		/// <summary>
		/// Reads the latest release from the address in the settings and shows the release notes
		/// when it is newer than this program, else the update prompt.
		/// </summary>
		public static class UpdateCheck {
			public static void Check() {
				var settings = ConfigurationManager.AppSettings;
				try {
					while (true) {
						LatestReleaseInfo release;
						using (var reader = XmlReader.Create(settings["UpdateAddress"])) {
							release = (LatestReleaseInfo)new XmlSerializer(typeof(LatestReleaseInfo)).Deserialize(reader);
						}
						bool update;
						if (new Version(release.Version) > Assembly.GetExecutingAssembly().GetName().Version) {
							var answer = ReleaseNotesForm.ShowReleaseNotes(release);
							if (answer == DialogResult.Retry) {
								// Reminds again after the interval, with the release published then.
								Thread.Sleep(TimeSpan.Parse(settings["ReminderInterval"]));
								continue;
							}
							update = answer == DialogResult.OK;
						} else {
							update = UpdatePromptForm.Prompt(release);
						}
						if (update) {
							// Started from this program's own folder, as Launcher starts its program.
							string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
							Process.Start(Path.Combine(dir, settings["UpdaterFileName"]));
						}
						return;
					}
				} catch (Exception e) {
					// Unreachable or unreadable release, or an update program that can't be started.
					MessageBox.Show(e.Message);
				}
			}
		}
	}
}
