using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Software_Update;
using Localization;

namespace UpdateNotifier {
	/// <summary>
	/// Modal yes/no dialog for the published release. ControlBox is off, so only OK, Cancel, Enter or
	/// Escape close it.
	/// </summary>
	public class UpdatePromptForm : Form {
		private IContainer components;
		private Label versionLabel;
		private Button okButton;
		private Button cancelButton;
		private Label titleLabel;
		private Label bodyLabel;

		/// <summary>
		/// Returns true only when the dialog ends with OK. Cancel and Escape give false.
		/// </summary>
		public static bool Prompt(LatestReleaseInfo release) {
			// The format string is translated before the version is inserted. The initializer runs
			// after the constructor, so it replaces the blank placeholder text.
			var form = new UpdatePromptForm() {
				versionLabel = { Text = Translator.ResolveRTL(String.Format(Translator.Translate(StringResources.UpdateMessageFormat()), release.Version)) }
			};
			bool result = (form.ShowDialog() == DialogResult.OK);
			// ShowDialog does not dispose a modal form on close.
			form.Dispose();
			return result;
		}
		public UpdatePromptForm() {
			this.InitializeComponent();
			// Must follow InitializeComponent, which creates the controls and sets untranslated
			// text.
			this.ApplyTranslations();
			if (!NativeMethods.IsRunningAsAdmin()) {
				NativeMethods.ApplyShieldStyle(okButton);
			}
		}
		private void ApplyTranslations() {
			okButton.Text = Translator.Translate(StringResources.OkButtonText());
			cancelButton.Text = Translator.Translate(StringResources.CancelButtonText());
			titleLabel.Text = Translator.Translate(StringResources.TitleText());
			bodyLabel.Text = Translator.Translate(StringResources.BodyText());
			this.Text = Translator.Translate(StringResources.WindowTitle());
		}
		private void cancelButton_Click(object sender, EventArgs e) {
			this.Close();
		}
		private void UpdatePromptForm_Load(object sender, EventArgs e) {
			// Started at launch, so pull the dialog in front of other windows.
			this.BringToFront();
			okButton.Focus();
		}
		private void okButton_Click(object sender, EventArgs e) {
			this.Close();
		}
		private void versionLabel_Click(object sender, EventArgs e) {
		}
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			var resources = new ComponentResourceManager(typeof(UpdatePromptForm));
			this.versionLabel = new Label();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.titleLabel = new Label();
			this.bodyLabel = new Label();
			this.SuspendLayout();
			this.versionLabel.Location = new Point(12, 33);
			this.versionLabel.Name = StringResources.BlankText();
			this.versionLabel.Size = new Size(281, 23);
			this.versionLabel.TabIndex = 1;
			this.versionLabel.Text = StringResources.BlankText();
			this.versionLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.versionLabel.Click += new EventHandler(this.versionLabel_Click);
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(32, 117);
			this.okButton.Name = StringResources.OkButtonName();
			this.okButton.Size = new Size(90, 23);
			this.okButton.TabIndex = 3;
			this.okButton.Text = StringResources.OkButtonText();
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(180, 117);
			this.cancelButton.Name = StringResources.CancelButtonName();
			this.cancelButton.Size = new Size(90, 23);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = StringResources.CancelButtonText();
			this.cancelButton.TextImageRelation = TextImageRelation.TextAboveImage;
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			this.titleLabel.Location = new Point(12, 9);
			this.titleLabel.Name = StringResources.TitleLabelName();
			this.titleLabel.Size = new Size(281, 13);
			this.titleLabel.TabIndex = 0;
			this.titleLabel.Text = StringResources.TitleText();
			this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.bodyLabel.Location = new Point(12, 69);
			this.bodyLabel.Name = StringResources.BodyLabelName();
			this.bodyLabel.Size = new Size(281, 32);
			this.bodyLabel.TabIndex = 0;
			this.bodyLabel.Text = StringResources.BodyText();
			this.bodyLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(305, 152);
			this.ControlBox = false;
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.bodyLabel);
			this.Controls.Add(this.titleLabel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = (Icon)resources.GetObject(StringResources.IconResourceName());
			this.Name = StringResources.FormName();
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = StringResources.WindowTitle();
			this.Load += new EventHandler(this.UpdatePromptForm_Load);
			this.ResumeLayout(false);
		}
	}
}
