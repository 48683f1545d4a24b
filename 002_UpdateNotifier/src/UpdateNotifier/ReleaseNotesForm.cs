using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Software_Update;
using Localization;

namespace UpdateNotifier {
	public class ReleaseNotesForm : Form {
		private IContainer components;
		private Label headingLabel;
		private Label versionLabel;
		private Button confirmButton;
		private Label hintLabel;
		private Button dismissButton;
		private Button retryButton;
		private TextBox notesBox;

		/// <summary>
		/// Returns OK for confirm, Cancel for dismiss or Escape, and Retry for retry. Callers must
		/// handle all three.
		/// </summary>
		public static DialogResult ShowReleaseNotes(LatestReleaseInfo release) {
			// Runs after the constructor, so the version and notes replace the blank placeholder
			// text.
			var form = new ReleaseNotesForm() {
				versionLabel = { Text = Translator.ResolveRTL(String.Format(Translator.Translate(StringResources.VersionFormat()), release.Version)) },
				notesBox = { Text = release.Notes }
			};
			var result = form.ShowDialog();
			// ShowDialog does not dispose a modal form, so it is released here.
			form.Dispose();
			return result;
		}
		public ReleaseNotesForm() {
			this.InitializeComponent();
			this.ApplyTranslations();
			// Only the confirm button gets the shield. Dismiss and retry never do.
			if (!NativeMethods.IsRunningAsAdmin()) {
				NativeMethods.ApplyShieldStyle(confirmButton);
			}
		}

		private void ApplyTranslations() {
			headingLabel.Text = Translator.Translate(StringResources.ReleaseHeadingText());
			confirmButton.Text = Translator.Translate(StringResources.ConfirmButtonText());
			hintLabel.Text = Translator.Translate(StringResources.NotesHintText());
			dismissButton.Text = Translator.Translate(StringResources.DismissButtonText());
			retryButton.Text = Translator.Translate(StringResources.RetryButtonText());
			this.Text = Translator.Translate(StringResources.ReleaseNotesTitle());
		}

		/// <summary>
		/// Shared by dismiss and retry. The returned result comes from each button's DialogResult,
		/// not from this handler.
		/// </summary>
		private void closeButton_Click(object sender, EventArgs e) {
			this.Close();
		}
		private void ReleaseNotesForm_Load(object sender, EventArgs e) {
			this.BringToFront();
			// Focus starts on confirm rather than on the notes box.
			confirmButton.Focus();
		}
		private void confirmButton_Click(object sender, EventArgs e) {
			this.Close();
		}
		private void hintLabel_Click(object sender, EventArgs e) {
		}
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			var resources = new ComponentResourceManager(typeof(ReleaseNotesForm));
			this.headingLabel = new Label();
			this.versionLabel = new Label();
			this.confirmButton = new Button();
			this.hintLabel = new Label();
			this.dismissButton = new Button();
			this.retryButton = new Button();
			this.notesBox = new TextBox();
			this.SuspendLayout();
			this.headingLabel.Location = new Point(19, 13);
			this.headingLabel.Name = StringResources.HeadingName();
			this.headingLabel.Size = new Size(252, 13);
			this.headingLabel.TabIndex = 0;
			this.headingLabel.Text = StringResources.ReleaseHeadingText();
			this.versionLabel.Location = new Point(22, 26);
			this.versionLabel.Name = StringResources.BlankText();
			this.versionLabel.Size = new Size(249, 23);
			this.versionLabel.TabIndex = 1;
			this.versionLabel.Text = StringResources.BlankText();
			this.versionLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.confirmButton.DialogResult = DialogResult.OK;
			this.confirmButton.Location = new Point(70, 208);
			this.confirmButton.Name = StringResources.OkButtonName();
			this.confirmButton.Size = new Size(150, 23);
			this.confirmButton.TabIndex = 3;
			this.confirmButton.Text = StringResources.ConfirmButtonText();
			this.confirmButton.UseVisualStyleBackColor = true;
			this.confirmButton.Click += new EventHandler(this.confirmButton_Click);
			this.hintLabel.Location = new Point(19, 58);
			this.hintLabel.Name = StringResources.HintName();
			this.hintLabel.Size = new Size(252, 13);
			this.hintLabel.TabIndex = 0;
			this.hintLabel.Text = StringResources.NotesHintText();
			this.hintLabel.Click += new EventHandler(this.hintLabel_Click);
			this.dismissButton.DialogResult = DialogResult.Cancel;
			this.dismissButton.Location = new Point(70, 248);
			this.dismissButton.Name = StringResources.CancelButtonName();
			this.dismissButton.Size = new Size(147, 23);
			this.dismissButton.TabIndex = 4;
			this.dismissButton.Text = StringResources.DismissButtonText();
			this.dismissButton.TextImageRelation = TextImageRelation.TextAboveImage;
			this.dismissButton.UseVisualStyleBackColor = true;
			this.dismissButton.Click += new EventHandler(this.closeButton_Click);
			this.retryButton.DialogResult = DialogResult.Retry;
			this.retryButton.Location = new Point(70, 288);
			this.retryButton.Name = StringResources.RetryName();
			this.retryButton.Size = new Size(147, 23);
			this.retryButton.TabIndex = 4;
			this.retryButton.Text = StringResources.RetryButtonText();
			this.retryButton.TextImageRelation = TextImageRelation.TextAboveImage;
			this.retryButton.UseVisualStyleBackColor = true;
			this.retryButton.Click += new EventHandler(this.closeButton_Click);
			this.notesBox.Location = new Point(20, 74);
			this.notesBox.Multiline = true;
			this.notesBox.Name = StringResources.NotesBoxName();
			this.notesBox.ReadOnly = true;
			this.notesBox.ScrollBars = ScrollBars.Vertical;
			this.notesBox.Size = new Size(252, 128);
			this.notesBox.TabIndex = 5;
			this.AcceptButton = this.confirmButton;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.dismissButton;
			this.ClientSize = new Size(284, 330);
			this.ControlBox = false;
			this.Controls.Add(this.notesBox);
			this.Controls.Add(this.retryButton);
			this.Controls.Add(this.dismissButton);
			this.Controls.Add(this.confirmButton);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.hintLabel);
			this.Controls.Add(this.headingLabel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = (Icon)resources.GetObject(StringResources.IconResourceName());
			this.Name = StringResources.ReleaseFormName();
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = StringResources.ReleaseNotesTitle();
			this.Load += new EventHandler(this.ReleaseNotesForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
