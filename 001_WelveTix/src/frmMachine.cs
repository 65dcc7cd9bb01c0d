/*
 * Lets the user either register this computer for background sync under a machine ID, or pull
 * settings from a machine that was synced before. It reads and writes state held on the parent
 * frmMain: the machine ID file path, the first entry of this_user, the license answer in
 * sync_response, and the run_sync_in_background flag. On load it fills the ID box from the saved
 * file or the computer name, and lists the comma-separated IDs that already sync. On Continue it
 * validates the ID, saves it, posts it to the server and closes, or hands the chosen machine to
 * Sync_This_Device.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;



namespace WelveTix
{
    public partial class frmMachine : Form
    {
        /// <summary>
        /// Every handler here reads this parent, so it must be set before the form is shown.
        /// </summary>
        public frmMain frmMain_instance; 

        /// <summary>
        /// The parent is stored after InitializeComponent and before Load can fire, so
        /// frmMachine_Load can use it.
        /// </summary>
        public frmMachine(frmMain parent)
        {     
         InitializeComponent();
         frmMain_instance = parent;
            
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Application.Exit ends the whole program, not just this dialog.
            Application.Exit(); 
        }


        private void frmMachine_Load(object sender, EventArgs e)
        {
            // A saved ID from an earlier run wins over the computer name. The file is read as-is,
            // so surrounding whitespace stays in the box until Continue trims it.
            if (System.IO.File.Exists(frmMain_instance.machine_id_path))
                txtAddMachine.Text = File.ReadAllText(frmMain_instance.machine_id_path);
            else
                txtAddMachine.Text = System.Environment.MachineName;

            string machines_running_sync = frmMain_instance.this_user[0].machines_running_sync;
            // "desk,laptop" is split into two list entries. A value without a comma is added
            // whole, and an empty string adds nothing.
            int pos_of_comma = machines_running_sync.IndexOf(",");

            if (pos_of_comma != (-1) )
            {

            string[] arr_machines_running_sync = machines_running_sync.Split(',');

            foreach (string this_machine in arr_machines_running_sync)
                   lstPreviouslySyncedMachine.Items.Add(this_machine);
            }
            else if (machines_running_sync.Length > 0)
            lstPreviouslySyncedMachine.Items.Add(machines_running_sync);

            // With nothing synced, the download option is disabled and a placeholder line is
            // added. The duplicate check in Continue also compares the ID against that
            // placeholder.
            if (lstPreviouslySyncedMachine.Items.Count == 0)
            {
                rdoDownloadSettings.Checked = false;
                rdoDownloadSettings.Enabled = false;
                lstPreviouslySyncedMachine.Items.Add("You have not synced any machines yet.");
                lstPreviouslySyncedMachine.Enabled = false;
              

            }


            // Replaces the designer text so the message shows the real backup folder under
            // WorkPath.
            lblBackupFolderFirst.Text = "This will copy the settings on your current machine to backup folder first (" + frmMain_instance.WorkPath + "\\backup). Then it will download the settings from a previously synced machine to your current machine.";
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            if (rdoAddMachine.Checked)
            {
                txtAddMachine.Text = txtAddMachine.Text.Trim();

                // Only these two license answers let registration go on; any other answer exits
                // the program.
                if (frmMain_instance.sync_response != "true" && frmMain_instance.sync_response != "yes but has never run sync")
                {
                    MessageBox.Show("You do not have a license available to run WelveTix on this machine.", "WelveTix");
                    Application.Exit();
                    return;
                }

                // The ID list is split on commas in Load, so an ID with a comma would come back as
                // two entries.
                if (txtAddMachine.Text.IndexOf(",") != (-1))
                {
                    MessageBox.Show("Machine ID cannot contain commas. Please remove commas from the text field.", "WelveTix");
                    return;
                }

                if (txtAddMachine.Text.IndexOf("/") != (-1) || txtAddMachine.Text.IndexOf("\\") != (-1))
                {
                    MessageBox.Show("Machine ID cannot contain slashes.", "WelveTix");
                    return;
                }

                // The text box accepts up to 36 characters, but after trimming only 30 pass here.
                if (txtAddMachine.Text.Length > 30)
                {
                    MessageBox.Show("Machine ID cannot be more than 30 characters.", "WelveTix");
                    return;
                }

                // The comparison ignores case, so "Laptop" matches "laptop". A match only warns,
                // and answering Yes carries on.
                for (int i = 0; i < lstPreviouslySyncedMachine.Items.Count; i++)
                {
                    if (txtAddMachine.Text.ToLower() == lstPreviouslySyncedMachine.Items[i].ToString().ToLower())
                    {
                       DialogResult result = MessageBox.Show("WARNING: The machine ID you specified matches an existing machine ID. If you continue, your Belnoto settings on this machine will be uploaded to the Belnoto website, overwriting your existing settings. You may want to do this if you recently replaced your computer with a new one, and you want the new one to have the same machine ID as the old one." + Environment.NewLine + Environment.NewLine + "It is highly recommended that you download the settings for the previously synced machine first so that you have a backup." + Environment.NewLine + Environment.NewLine  + 
                            "Are you sure you want to continue with using the existing machine ID, which will upload this machine's settings to the Belnoto website, overwriting your existing settings?", "WelveTix", MessageBoxButtons.YesNo);

                        if (result != DialogResult.Yes)
                            return; 

                    }

                }

                // The ID is saved to the file before the server call, so it stays saved even if
                // the post fails.
                File.WriteAllText(frmMain_instance.machine_id_path, txtAddMachine.Text);

                frmMain_instance.this_user[0].machine_id = txtAddMachine.Text;
                frmMain_instance.this_user[0].machine_name = System.Environment.MachineName;


                NameValueCollection nvcAddSync = new NameValueCollection();
                nvcAddSync["session_key"] = frmMain_instance.this_user[0].session_key;
                nvcAddSync["session_value"] = frmMain_instance.this_user[0].session_value;
                nvcAddSync["mac_address"] = frmMain_instance.this_user[0].mac_address;
                nvcAddSync["machine_id"] = frmMain_instance.this_user[0].machine_id;
                nvcAddSync["machine_name"] = frmMain_instance.this_user[0].machine_name;
                nvcAddSync["user_id"] = frmMain_instance.this_user[0].user_id;
                nvcAddSync["added_sync_to_machine"] = "1";

                string sync_response = frmMain_instance.SendPostDataToWebPage("https://vendor.example/login/sync/index.php", "POST", nvcAddSync);

                // Only a reply that begins with "success" counts. The new ID is then appended to
                // the in-memory list, so it matches what the server now holds; the first ID is
                // the whole list.
                if (sync_response.IndexOf("success") == 0)
                    frmMain_instance.this_user[0].machines_running_sync = (frmMain_instance.this_user[0].machines_running_sync.Length > 0 ? frmMain_instance.this_user[0].machines_running_sync + "," : "") + frmMain_instance.this_user[0].machine_id;
                else if (sync_response.IndexOf("error:", 0) == 0)
                {
                    // Substring(6) drops the "error:" prefix, so "error: bad session" is shown as
                    // " bad session".
                    MessageBox.Show(sync_response.Substring(6));

                    return;
                }
                else
                {
                    MessageBox.Show("An error occurred. Please try again later.");
                    return;
                } 

                // Reached only when the server replied with success.
                frmMain_instance.run_sync_in_background = true;
                Application.DoEvents();
                this.Close();
               

            }
            else if (rdoDownloadSettings.Checked)
            {
                // Passes the text of the selected entry, without checking that an entry is
                // selected.
                frmMain_instance.Sync_This_Device(lstPreviouslySyncedMachine.Text);
                Application.DoEvents();
                this.Close();
            }
        }

        private void lblManageOrRemoveMachines_Click(object sender, EventArgs e)
        {
            // Opens the machine management page through the shell, which usually means the default
            // browser.
            System.Diagnostics.Process.Start("https://vendor.example/order/manage");
        }

    }
}
