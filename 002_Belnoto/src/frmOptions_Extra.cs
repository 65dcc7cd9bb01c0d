/*
 * Edits the program path, the text before the target and the text after it, for a custom browser
 * or file explorer. The opener sets option_referencing before showing the dialog. Save writes the
 * three values to options.ini and shows the matching edit-settings link on frmOptions; Cancel uses
 * that link's visibility to decide whether to check the default box again. However the dialog
 * closes, FormClosed enables frmOptions again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belnoto
{
	// Asks for the custom browser (option_referencing 1) or file explorer (2) that the General tab uses.
	public class frmOptions_Extra : Form
	{
		private frmOptions frmOptions_instance;
		public int option_referencing = 0;
		public Label label1 = new Label();
		public TextBox txtTarget = new TextBox();
		public TextBox txtPrefix = new TextBox();
		public TextBox txtSuffix = new TextBox();
		public Button btnSave = new Button();
		public Button btnCancel = new Button();

		public frmOptions_Extra(frmOptions options, frmMain parent)
		{
			frmOptions_instance = options;
			Text = "Belnoto";
			ClientSize = new Size(420, 170);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			label1.SetBounds(10, 10, 400, 30);
			txtTarget.SetBounds(10, 45, 400, 20);
			Label lblPrefix = new Label { Text = "Text before the target:" };
			lblPrefix.SetBounds(10, 75, 195, 15);
			txtPrefix.SetBounds(10, 92, 195, 20);
			Label lblSuffix = new Label { Text = "Text after the target:" };
			lblSuffix.SetBounds(215, 75, 195, 15);
			txtSuffix.SetBounds(215, 92, 195, 20);
			btnSave.Text = "Save";
			btnSave.SetBounds(250, 130, 75, 25);
			btnSave.Click += new EventHandler(btnSave_Click);
			btnCancel.Text = "Cancel";
			btnCancel.SetBounds(335, 130, 75, 25);
			btnCancel.Click += new EventHandler(btnCancel_Click);
			Controls.AddRange(new Control[] { label1, txtTarget, lblPrefix, txtPrefix, lblSuffix, txtSuffix, btnSave, btnCancel });
			AcceptButton = btnSave;
			CancelButton = btnCancel;
			FormClosed += new FormClosedEventHandler(frmOptions_Extra_FormClosed);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Any value other than 1 picks the explorer keys, but only 1 and 2 write anything.
			// Example: 1 writes custom_browser_path, custom_browser_prefix and
			// custom_browser_suffix.
			string name = option_referencing == 1 ? "custom_browser" : "custom_explorer";
			if (option_referencing == 1 || option_referencing == 2)
			{
				Globals.WriteINI("options", name + "_path", txtTarget.Text, Globals.OptionsINI);
				Globals.WriteINI("options", name + "_prefix", txtPrefix.Text, Globals.OptionsINI);
				Globals.WriteINI("options", name + "_suffix", txtSuffix.Text, Globals.OptionsINI);
			}
			// The visible link marks a saved custom setting, and Cancel reads it later.
			if (option_referencing == 1)
				frmOptions_instance.edit_settings_1.Visible = true;
			else if (option_referencing == 2)
				frmOptions_instance.edit_settings_2.Visible = true;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Only a dialog opened by unchecking the box turns it back on; from "edit settings" it only closes.
			if (option_referencing == 1 && !frmOptions_instance.edit_settings_1.Visible)
				frmOptions_instance.chkDefaultWebBrowser.Checked = true;
			else if (option_referencing == 2 && !frmOptions_instance.edit_settings_2.Visible)
				frmOptions_instance.chkWindowsExplorer.Checked = true;
			Close();
		}

		private void frmOptions_Extra_FormClosed(object sender, FormClosedEventArgs e)
		{
			// This runs for both buttons and for the window's close box.
			frmOptions_instance.Enabled = true;
		}
	}
}
