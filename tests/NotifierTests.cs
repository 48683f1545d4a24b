using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Localization;
using Software_Update;
using UpdateNotifier;
using Xunit;

namespace Tests {
	public class NotifierTests {
		/// <summary>
		/// Runs run while a timer answers each dialog that opens: it clicks the next named button, or
		/// closes the dialog where the name is null. Returns each dialog's version line and notes.
		/// </summary>
		static List<string> Answer(Action run, params string[] buttons) {
			var shown = new List<Form>();
			var texts = new List<string>();
			// This WinForms timer ticks on this thread's message loop. The modal dialog pumps that
			// loop, so it fires while run blocks.
			using (var timer = new System.Windows.Forms.Timer { Interval = 100 }) {
				timer.Tick += delegate {
					// Each newly visible form is answered once. Every form added takes the next
					// name in buttons.
					var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !shown.Contains(f));
					if (form == null) {
						return;
					}
					shown.Add(form);
					// Searches direct children only. It finds the version line, named BlankText(),
					// and the notes box.
					var lines = form.Controls.Find(StringResources.BlankText(), false).Concat(form.Controls.Find(StringResources.NotesBoxName(), false));
					texts.Add(string.Join("|", lines.Select(c => c.Text)));
					// More dialogs than names makes this index throw inside the tick.
					var name = buttons[shown.Count - 1];
					if (name == null) {
						form.Close();
					} else {
						((Button)form.Controls[name]).PerformClick();
					}
				};
				timer.Start();
				run();
			}
			return texts;
		}

		[Fact]
		public void ReleaseNotesShowTheReleaseAndConfirmGivesOk() {
			var result = DialogResult.None;
			var shown = Answer(() => result = ReleaseNotesForm.ShowReleaseNotes(new LatestReleaseInfo { Version = "2.5", Notes = "fixes" }), StringResources.OkButtonName());
			Assert.Equal(DialogResult.OK, result);
			Assert.Equal(new[] { String.Format(StringResources.VersionFormat(), "2.5") + "|fixes" }, shown);
			Assert.IsType<Icon>(new ComponentResourceManager(typeof(ReleaseNotesForm)).GetObject(StringResources.IconResourceName()));
		}

		[Fact]
		public void UpdatePromptShowsTheVersionAndCancelGivesFalse() {
			var result = true;
			var shown = Answer(() => result = UpdatePromptForm.Prompt(new LatestReleaseInfo { Version = "2.5" }), StringResources.CancelButtonName());
			Assert.False(result);
			Assert.Equal(new[] { String.Format(StringResources.UpdateMessageFormat(), "2.5") }, shown);
			Assert.IsType<Icon>(new ComponentResourceManager(typeof(UpdatePromptForm)).GetObject(StringResources.IconResourceName()));
		}

		static void InCulture(string name, Action action) {
			var before = CultureInfo.CurrentUICulture;
			CultureInfo.CurrentUICulture = new CultureInfo(name);
			try {
				action();
			} finally {
				// Restored so that later tests do not run under the borrowed culture.
				CultureInfo.CurrentUICulture = before;
			}
		}

		[Fact]
		public void TranslateUsesTheCultureTableThenItsParentElseTheText() {
			var dir = Path.GetDirectoryName(typeof(Translator).Assembly.Location);
			// Translator looks only beside its assembly, so the tables go there. The finally
			// deletes them again.
			File.WriteAllLines(Path.Combine(dir, "fr-CA.txt"), new[] { "One\tUn (CA)" });
			File.WriteAllLines(Path.Combine(dir, "fr.txt"), new[] { "One\tUn", "Two\tDeux" });
			try {
				InCulture("fr-CA", () => {
					Assert.Equal("Un (CA)", Translator.Translate("One"));
					// Missing from fr-CA.txt, so it comes from the parent table fr.txt.
					Assert.Equal("Deux", Translator.Translate("Two"));
					// In neither table, so the text comes back unchanged.
					Assert.Equal("Three", Translator.Translate("Three"));
				});
			} finally {
				File.Delete(Path.Combine(dir, "fr-CA.txt"));
				File.Delete(Path.Combine(dir, "fr.txt"));
			}
		}

		[Fact]
		public void ResolveRTLEmbedsTheLineOnlyUnderARightToLeftCulture() {
			InCulture("he-IL", () => Assert.Equal("\u202Bv 1.2\u202C", Translator.ResolveRTL("v 1.2")));
			InCulture("en-US", () => Assert.Equal("v 1.2", Translator.ResolveRTL("v 1.2")));
		}

		/// <summary>
		/// Publishes a release of the given version at the tests' update address until disposed.
		/// </summary>
		static IDisposable Publish(string version) {
			var site = new HttpListener();
			// Fixed port: two listeners at once would fail to start, so each Publish is disposed
			// before the next.
			site.Prefixes.Add("http://127.0.0.1:8766/");
			site.Start();
			var body = Encoding.UTF8.GetBytes("<LatestReleaseInfo><Version>" + version + "</Version><Notes>fixes</Notes></LatestReleaseInfo>");
			new Thread(() => {
				try {
					while (true) {
						// Throws once the listener is stopped, which ends this thread.
						var context = site.GetContext();
						context.Response.OutputStream.Write(body, 0, body.Length);
						context.Response.Close();
					}
				} catch (Exception) {
					// The listener was stopped.
				}
			}) { IsBackground = true }.Start();
			return site;
		}

		/// <summary>
		/// Whether the update program's stand-in (beside the notifier) records a start within wait ms.
		/// </summary>
		static bool UpdateProgramStarted(int wait) {
			var record = Path.Combine(Path.GetDirectoryName(typeof(Update_Checker).Assembly.Location), "CS.exe.args");
			for (int waited = 0; waited < wait && !File.Exists(record); waited += 100) {
				Thread.Sleep(100);
			}
			bool started = File.Exists(record);
			// Deleted so the next check starts without a stale record.
			File.Delete(record);
			return started;
		}

		[Fact]
		public void CheckShowsNotesForANewerReleaseAndConfirmStartsTheUpdateProgram() {
			using (Publish("9.0")) {
				Assert.Equal(new[] { String.Format(StringResources.VersionFormat(), "9.0") + "|fixes" }, Answer(Update_Checker.UpdateCheck.Check, StringResources.OkButtonName()));
			}
			Assert.True(UpdateProgramStarted(20000));
			// Retry shows the notes again after the reminder interval; dismiss then starts nothing.
			using (Publish("9.0")) {
				// After Retry, Check sleeps for the reminder interval, then reads the release
				// again and shows a second dialog.
				Assert.Equal(2, Answer(Update_Checker.UpdateCheck.Check, StringResources.RetryName(), StringResources.CancelButtonName()).Count);
			}
			Assert.False(UpdateProgramStarted(2000));
		}

		[Fact]
		public void CheckPromptsForTheInstalledVersionAndYesStartsTheUpdateProgram() {
			// Publishing exactly the installed version is not newer, so Check takes the prompt
			// path.
			var installed = typeof(Update_Checker).Assembly.GetName().Version.ToString();
			using (Publish(installed)) {
				Assert.Equal(new[] { String.Format(StringResources.UpdateMessageFormat(), installed) }, Answer(Update_Checker.UpdateCheck.Check, StringResources.OkButtonName()));
			}
			Assert.True(UpdateProgramStarted(20000));
		}

		[Fact]
		public void CheckShowsTheErrorWhenTheAddressCannotBeReached() {
			// The one dialog is the error message, and it is closed without a button.
			Assert.Single(Answer(Update_Checker.UpdateCheck.Check, new string[] { null }));
			Assert.False(UpdateProgramStarted(2000));
		}
	}
}
