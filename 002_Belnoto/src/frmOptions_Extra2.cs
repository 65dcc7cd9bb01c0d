/*
 * Shows Globals.autocomplete_list when its Text is exactly "Autocomplete list" and
 * Globals.History_List otherwise, so the opener must set Text before the form loads. The items are
 * copied once at Load, and closing enables frmOptions again.
 */
using System;
using System.Windows.Forms;

namespace Belnoto
{
	// Lists the autocomplete entries or the history, by the Text that frmOptions gives it.
	public class frmOptions_Extra2 : Form
	{
		private frmOptions frmOptions_instance;
		public ListBox lstItems = new ListBox();

		public frmOptions_Extra2(frmOptions options)
		{
			frmOptions_instance = options;
			ClientSize = new System.Drawing.Size(360, 300);
			lstItems.Dock = DockStyle.Fill;
			Controls.Add(lstItems);
			Load += new EventHandler(frmOptions_Extra2_Load);
			FormClosed += new FormClosedEventHandler(frmOptions_Extra2_FormClosed);
		}

		private void frmOptions_Extra2_Load(object sender, EventArgs e)
		{
			foreach (string item in Text == "Autocomplete list" ? Globals.autocomplete_list : Globals.History_List)
				lstItems.Items.Add(item);
		}

		private void frmOptions_Extra2_FormClosed(object sender, FormClosedEventArgs e)
		{
			frmOptions_instance.Enabled = true;
		}
	}
}
