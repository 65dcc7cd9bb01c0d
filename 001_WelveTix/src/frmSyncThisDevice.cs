/*
 * Downloads a chosen machine's saved settings from the server into the work path, after shutting
 * down the target application and backing up its folder. The load handler fills the list from the
 * user's comma-separated machine list and preselects a machine. The download button then runs the
 * whole sequence on the UI thread: it stops the processes, prunes old backups, copies the work
 * path to a new numbered backup folder, runs seven download steps in a fixed order, relaunches the
 * executable and closes the form. Each download step calls the parent form's web request method
 * with a type query and expects a reply beginning with "json=". Most steps then use IsInsideFolder
 * to reject entries that would land outside their target folder. Progress is reported through
 * AppendStatus, which pumps messages so the status box repaints during the blocking work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;

using Newtonsoft.Json;

namespace WelveTix
{
    public partial class frmSyncThisDevice : Form
    {
        /// <summary>
        /// Parent form that supplies the work path, install folder, user record, INI and log
        /// helpers, and the web request and download helpers used by every step.
        /// </summary>
        private frmMain frmMain_instance;
        /// <summary>
        /// Machine id sent with each download request. It starts as the suggested machine so the
        /// load handler can preselect it, and the click handler replaces it with the list
        /// selection.
        /// </summary>
        private string selected_machine_id = "";

        /// <summary>
        /// suggested_machine defaults to empty, which matches no list entry, so the load handler
        /// then selects the first entry.
        /// </summary>
        public frmSyncThisDevice(frmMain parent, string suggested_machine = "")
        {
            InitializeComponent();
            frmMain_instance = parent;
            selected_machine_id = suggested_machine;
        }

        private void btnSyncThisDevice_Click(object sender, EventArgs e)
        {
            // GetItemText returns the selected item's display text. The load handler selects an
            // index whenever the list holds real entries, so this is a machine id from the user's
            // list.
            selected_machine_id = lstPreviouslySyncedMachine.GetItemText(lstPreviouslySyncedMachine.SelectedItem);

            // Disabling the button blocks a second click while the sequence runs; each early
            // return below re-enables it.
            btnSyncThisDevice.Enabled = false;
            // Growing the form to 483 pixels reveals the multiline status box at y 337, which lies
            // below the 332-pixel client area set in the designer.
            this.Height = 483;

            // close Belnoto
            AppendStatus("Closing Belnoto...");
            // Each process is first asked to close its main window. After 1.5 seconds, any that
            // remain are killed.
            foreach (Process proc in Process.GetProcessesByName("Belnoto"))
            {proc.CloseMainWindow();}
            System.Threading.Thread.Sleep(1500);
            foreach (Process proc in Process.GetProcessesByName("Belnoto"))
            {proc.Kill();}

            // The short wait lets killed processes drop out of the process list before the check
            // below.
            System.Threading.Thread.Sleep(1000);

            Process[] processlist = Process.GetProcessesByName("Belnoto");
            // If any process survives, the sequence stops before backups or downloads, and the
            // button is re-enabled.
            if (processlist.Length > 0)
            {
                MessageBox.Show("Belnoto could not be closed. Please try closing it manually by typing 'exit' as a keyword.", "WelveTix");
                btnSyncThisDevice.Enabled = true;
                return;
            }

            // Pruning runs first and also creates sync\backup if it is missing. If an old backup
            // cannot be deleted, that method ends the whole program.
            Delete_Old_Backup_Folders();

            // create backup folder
            string backup_folder_name = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("d2") + DateTime.Now.Day.ToString("d2");
            // The folder name is the year followed by the zero-padded month and day, so month 3
            // and day 7 become 03 and 07 and names sort by date.
            string path = frmMain_instance.WorkPath + "\\sync\\backup\\" + backup_folder_name;
            // Picks the first free numbered subfolder, from _1 to _100, so several syncs on one
            // day keep separate backups. If all hundred exist, path stays the bare dated folder.
            for (int x = 1; x <= 100; x++)
            {
                if (Directory.Exists(path + "\\_" + x) == false)
                {
                    path = path + "\\_" + x;
                    break;
                }
            }

            try
            {
                AppendStatus("Copying Belnoto folder to " + path + "...");
                // The backup is a full copy of the work path. A failure here stops the sequence
                // before any download replaces the current settings.
                Directory_Copy(frmMain_instance.WorkPath, path);
            }
            catch (Exception err)
            {
                MessageBox.Show("The Belnoto work path could not be copied to " + path + ". " + err.Message, "WelveTix");
                btnSyncThisDevice.Enabled = true;
                return;
            }

            // download folders
            AppendStatus("Downloading folders...");
            // The steps run in this order and none returns a status. A step that fails shows its
            // own message box, and the sequence still continues with the next step.
            DownloadFolders();

            // download keywords
            AppendStatus("Downloading keywords...");
            DownloadKeywords();

            // download letter commands
            AppendStatus("Downloading letter commands...");
            DownloadLetterCommands();

            // download macros
            AppendStatus("Downloading macros...");
            DownloadMacros();

            // download notes
            AppendStatus("Downloading notes...");
            DownloadNotes();

            // download text functions
            AppendStatus("Downloading text functions...");
            DownloadTextFunctions();

            // download miscellaneous files
            AppendStatus("Downloading miscellaneous files...");
            DownloadMiscFiles();

            // relaunch Belnoto
            AppendStatus("Relaunching Belnoto...");
            // Relaunching happens only if the executable exists in the install folder. Otherwise
            // the form stays open with the button still disabled.
            string filePath = frmMain_instance.InstallDir + "\\belnoto.exe";
            if (File.Exists(filePath))
            {
                Process.Start(filePath);
                System.Threading.Thread.Sleep(1000);

                if (frmMain_instance.run_sync_in_background == true)
                {
                    // set last sync time to avoid resyncing
                    frmMain_instance.lastModifiedTime = DateTime.Now;
                    // The time is stored with DateTime.ToString, so the saved text follows the
                    // current culture's format.
                    frmMain_instance.WriteINI("settings", "lastModifiedTime", frmMain_instance.lastModifiedTime.ToString(), frmMain_instance.SyncSettingsINI);
                    frmMain_instance.Log_Write("Last sync time: " + frmMain_instance.lastModifiedTime.ToString());
                    frmMain_instance.lastSyncTimeToolStripMenuItem.Text = "Last sync time: " + frmMain_instance.lastModifiedTime.ToString();
                    // The timer is re-enabled only in this branch. With background sync off, it is
                    // left as it is.
                    frmMain_instance.timer1.Enabled = true;
                }

                this.Close();
            }
            else
            {
                MessageBox.Show(filePath + " could not be found.");
            }
        }

        /// <summary>
        /// The server returns a JSON list of file entries whose paths contain the user's guid. The
        /// part after the guid is taken as a path relative to the work path, its folders are
        /// created, and the file is fetched with HttpDownloadFile.
        /// </summary>
        private void DownloadMiscFiles()
        {
            string webResp = frmMain_instance.SendGetDataToWebPage("https://cloud.example/u/data/download/?type=misc&guid=" + frmMain_instance.this_user[0].guid + "&machine_id=" + selected_machine_id, "get");
            // A reply not starting with "json=" is ignored without a message here, while the other
            // steps show a connection message.
            if (webResp.IndexOf("json=") == 0)
            {
                // Substring(5) strips the five-character "json=" prefix, leaving the JSON array.
                string files = webResp.Substring(5);
                if (files.Length > 0)
                {
                    try
                    {
                        List<Misc_File> items = JsonConvert.DeserializeObject<List<Misc_File>>(files);

                        foreach (Misc_File item in items)
                        {
                            // Each two-character sequence of a backslash and a forward slash
                            // becomes one backslash, so "a\/b" turns into "a\b".
                            string file_rel_path = item.file.Replace("\\/", "\\");

                            // Entries lacking the guid are skipped. For an entry like
                            // "x\<guid>\notes\a.txt", the remainder is "\notes\a.txt", whose
                            // leading separator lets WorkPath + remainder form a full path.
                            int guid_pos = file_rel_path.IndexOf(frmMain_instance.this_user[0].guid);
                            if (guid_pos == -1) {continue;}
                            file_rel_path = file_rel_path.Substring(guid_pos + frmMain_instance.this_user[0].guid.Length);
                            // The combined path must resolve under the work path, so ".." segments
                            // cannot place the file elsewhere.
                            if (!IsInsideFolder(frmMain_instance.WorkPath, frmMain_instance.WorkPath + file_rel_path)) {continue;}

                            // Create directories if necessary
                            int last_folder_pos = file_rel_path.IndexOf("\\");
                            string filename = "";
                            // With the leading backslash, Split yields an empty first element,
                            // which only adds another separator to current_folder. For
                            // "\notes\a.txt" the parts are "", "notes" and "a.txt": notes is
                            // created and a.txt becomes the filename.
                            if (last_folder_pos > -1)
                            {
                                string[] folders = file_rel_path.Split('\\');

                                int x = 0;
                                string current_folder = frmMain_instance.WorkPath + "\\";
                                foreach (string folder in folders) 
                                {
                                    x++;
                                    if (x == folders.Count()) 
                                    {
                                        filename = folder;
                                    }
                                    else 
                                    {
                                        current_folder = current_folder + folder + "\\";
                                        if (Directory.Exists(current_folder) == false)
                                        {
                                            try
                                            {
                                                Directory.CreateDirectory(current_folder);
                                            }
                                            catch (Exception ex)
                                            {
                                                // A failed create is only reported. The download
                                                // below is still attempted, and its error text is
                                                // shown if it fails.
                                                AppendStatus("Could not create directory, " + current_folder + ". " + ex.Message);
                                            }
                                        }
                                    }
                                }
                            }

                            // A path with no backslash uses the whole relative path as the
                            // filename.
                            if (filename.Length == 0) {filename = file_rel_path;}
                            // Entries that name the current or parent folder rather than a file
                            // are skipped.
                            if (filename == "." || filename == "..") {continue;}

                            // The URL path uses forward slashes, while the local target keeps
                            // backslashes.
                            string clean_rel_path = file_rel_path.Replace("\\", "/");
                            string download_resp = frmMain_instance.HttpDownloadFile("https://cloud.example/u/data/files/" + frmMain_instance.this_user[0].guid + clean_rel_path, frmMain_instance.WorkPath + file_rel_path);
                            // HttpDownloadFile returns "success" or an error text. Error text is
                            // shown in the status box, and the loop moves on to the next file.
                            if (download_resp != "success") {AppendStatus(download_resp);}
                        }
                    }
                    catch
                    {
                        // Any exception in the loop lands here, not only a JSON parse error, and
                        // the remaining files are not fetched.
                        MessageBox.Show("WelveTix was unable to parse JSON data for miscellaneous files at https://cloud.example. Please try again later. " + webResp);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the server's folder JSON unchanged to folders.json. The deserialization only
        /// checks that the text parses; if it does not, nothing is written.
        /// </summary>
        private void DownloadFolders()
        {
            string webResp = frmMain_instance.SendGetDataToWebPage("https://cloud.example/u/data/download/?type=folders&guid=" + frmMain_instance.this_user[0].guid + "&machine_id=" + selected_machine_id, "get");
            if (webResp.IndexOf("json=") == 0)
            {
                string folders = webResp.Substring(5);
                if (folders.Length > 0)
                {
                    try
                    {
                        List<Folder> items = JsonConvert.DeserializeObject<List<Folder>>(folders);
                    }
                    catch
                    {
                        MessageBox.Show("WelveTix was unable to parse JSON data for folders at https://cloud.example. Please try again later. " + webResp);
                        return;
                    }
                }

                // An empty payload after the prefix skips the check and still reaches this line,
                // writing an empty folders.json.
                File.WriteAllText(frmMain_instance.WorkPath + "\\folders.json", folders);
            }
            else
            {
                MessageBox.Show("WelveTix was unable to connect to https://cloud.example to download your settings. Please try again later. " + webResp);
            }
        }

        /// <summary>
        /// Same shape as DownloadFolders: keywords.json is written unchanged only if the payload
        /// parses as a Keyword list or is empty.
        /// </summary>
        private void DownloadKeywords()
        {
            string webResp = frmMain_instance.SendGetDataToWebPage("https://cloud.example/u/data/download/?type=keywords&guid=" + frmMain_instance.this_user[0].guid + "&machine_id=" + selected_machine_id, "get");
            if (webResp.IndexOf("json=") == 0)
            {
                string keywords = webResp.Substring(5);
                if (keywords.Length > 0)
                {
                    try
                    {
                        List<Keyword> items = JsonConvert.DeserializeObject<List<Keyword>>(keywords);
                    }
                    catch
                    {
                        MessageBox.Show("WelveTix was unable to parse JSON data for keywords at https://cloud.example. Please try again later. " + webResp);
                        return;
                    }
                }

                File.WriteAllText(frmMain_instance.WorkPath + "\\keywords.json", keywords);
            }
            else
            {
                MessageBox.Show("WelveTix was unable to connect to https://cloud.example to download your settings. Please try again later. " + webResp);
            }
        }

        /// <summary>
        /// Letter commands are written without a parse check and only when the payload is
        /// non-empty, so an empty reply keeps the existing lettercommands.json.
        /// </summary>
        private void DownloadLetterCommands()
        {
            string webResp = frmMain_instance.SendGetDataToWebPage("https://cloud.example/u/data/download/?type=letter_commands&guid=" + frmMain_instance.this_user[0].guid + "&machine_id=" + selected_machine_id, "get");
            if (webResp.IndexOf("json=") == 0)
            {
                string letter_commands = webResp.Substring(5);
                if (letter_commands.Length > 0)
                {
                    File.WriteAllText(frmMain_instance.WorkPath + "\\lettercommands.json", letter_commands);
                }
            }
            else
            {
                MessageBox.Show("WelveTix was unable to connect to https://cloud.example to download your settings. Please try again later. " + webResp);
            }
        }

        /// <summary>
        /// Each macro becomes macros\&lt;name&gt;.kmcr holding its text. Macro files not in the
        /// reply are left in place.
        /// </summary>
        private void DownloadMacros()
        {
            string webResp = frmMain_instance.SendGetDataToWebPage("https://cloud.example/u/data/download/?type=macros&guid=" + frmMain_instance.this_user[0].guid + "&machine_id=" + selected_machine_id, "get");
            if (webResp.IndexOf("json=") == 0)
            {
                string macros = webResp.Substring(5);
                if (macros.Length > 0)
                {
                    try
                    {
                        List<Macro> items = JsonConvert.DeserializeObject<List<Macro>>(macros);

                        foreach (Macro item in items)
                        {
                            string filename = frmMain_instance.WorkPath + "\\macros\\" + item.name + ".kmcr";
                            // Names whose resolved path leaves the macros folder, for example
                            // through "..", are skipped.
                            if (!IsInsideFolder(frmMain_instance.WorkPath + "\\macros", filename)) { continue; }
                            // Any exception while writing is caught by the block below, which
                            // shows the parse message and ends the loop.
                            File.WriteAllText(filename, item.text);
                        }                       
                    }
                    catch
                    {
                        MessageBox.Show("WelveTix was unable to parse JSON data for macros at https://cloud.example. Please try again later. " + webResp);
                    }
                }
            }
            else
            {
                MessageBox.Show("WelveTix was unable to connect to https://cloud.example to download your settings. Please try again later. " + webResp);
            }
        }

        /// <summary>
        /// Notes replace the folder's contents. Every top-level file in notes is deleted, then each
        /// note writes a .txt with its text and a .ini with its properties.
        /// </summary>
        private void DownloadNotes()
        {
            string webResp = frmMain_instance.SendGetDataToWebPage("https://cloud.example/u/data/download/?type=notes&guid=" + frmMain_instance.this_user[0].guid + "&machine_id=" + selected_machine_id, "get");
            if (webResp.IndexOf("json=") == 0)
            {
                string notes = webResp.Substring(5);
                if (notes.Length > 0)
                {
                    try
                    {
                        // Deserializing before the deletion means text that fails to parse leaves
                        // the existing notes untouched.
                        List<Note> items = JsonConvert.DeserializeObject<List<Note>>(notes);

                        // erase existing
                        System.IO.SearchOption searchOption = SearchOption.TopDirectoryOnly;
                        List<string> directory = new List<string>();
                        string path = frmMain_instance.WorkPath + "\\notes";

                        // The listing is collected in full before any file is deleted, so deleting
                        // does not affect the enumeration.
                        foreach (string file in Directory.EnumerateFiles(path, "*.*", searchOption))
                        {
                            directory.Add(file);
                        }

                        foreach (string file in directory)
                        {
                            try
                            {
                                // A failed delete shows a message for that file, but the remaining
                                // deletes continue and the new notes are still written.
                                File.Delete(file);
                            }
                            catch (Exception er)
                            {
                                MessageBox.Show("WelveTix was unable to overwrite " + file + " with the updated settings. " + er.Message);
                            }
                        }

                        foreach (Note item in items)
                        {
                            string filename = frmMain_instance.WorkPath + "\\notes\\" + item.name + ".txt";
                            // This is the same containment check as for macros; a skipped note
                            // gets neither a .txt nor a .ini file.
                            if (!IsInsideFolder(frmMain_instance.WorkPath + "\\notes", filename)) { continue; }
                            File.WriteAllText(filename, item.text);

                            string note_properties_file = frmMain_instance.WorkPath + "\\notes\\" + item.name + ".ini";
                            // The INI has one [properties] section of key=value lines. Each value
                            // is the field's string conversion through concatenation.
                            string noteProperties = "[properties]" + System.Environment.NewLine;
                            noteProperties += "hiddenreminder=" + item.hiddenreminder + System.Environment.NewLine;
                            noteProperties += "top=" + item.top + System.Environment.NewLine;
                            noteProperties += "left=" + item.left + System.Environment.NewLine;
                            noteProperties += "width=" + item.width + System.Environment.NewLine;
                            noteProperties += "height=" + item.height + System.Environment.NewLine;
                            noteProperties += "backcolor=" + item.backcolor + System.Environment.NewLine;
                            noteProperties += "image=" + item.image + System.Environment.NewLine;
                            noteProperties += "textcolor=" + item.textcolor + System.Environment.NewLine;
                            noteProperties += "font=" + item.font + System.Environment.NewLine;
                            noteProperties += "size=" + item.size + System.Environment.NewLine;
                            noteProperties += "bold=" + item.bold + System.Environment.NewLine;
                            noteProperties += "italic=" + item.italic + System.Environment.NewLine;
                            noteProperties += "underline=" + item.underline + System.Environment.NewLine;
                            noteProperties += "sound=" + item.sound + System.Environment.NewLine;
                            noteProperties += "sound_loop=" + item.sound_loop + System.Environment.NewLine;
                            noteProperties += "on_top=" + item.on_top + System.Environment.NewLine;
                            noteProperties += "hidden=" + item.hidden + System.Environment.NewLine;
                            File.WriteAllText(note_properties_file, noteProperties);
                        }
                    }
                    catch
                    {
                        MessageBox.Show("WelveTix was unable to parse JSON data for notes at https://cloud.example. Please try again later. " + webResp);
                    }
                }
            }
            else
            {
                MessageBox.Show("WelveTix was unable to connect to https://cloud.example to download your settings. Please try again later. " + webResp);
            }
        }

        /// <summary>
        /// Each text function becomes "text functions\&lt;name&gt;.txt" holding its text, with the
        /// same containment check and catch behaviour as the macros step.
        /// </summary>
        private void DownloadTextFunctions()
        {
            string webResp = frmMain_instance.SendGetDataToWebPage("https://cloud.example/u/data/download/?type=text_functions&guid=" + frmMain_instance.this_user[0].guid + "&machine_id=" + selected_machine_id, "get");
            if (webResp.IndexOf("json=") == 0)
            {
                string text_functions = webResp.Substring(5);
                if (text_functions.Length > 0)
                {
                    try
                    {
                        List<Text_Function> items = JsonConvert.DeserializeObject<List<Text_Function>>(text_functions);

                        foreach (Text_Function item in items)
                        {
                            string filename = frmMain_instance.WorkPath + "\\text functions\\" + item.name + ".txt";
                            if (!IsInsideFolder(frmMain_instance.WorkPath + "\\text functions", filename)) { continue; }
                            File.WriteAllText(filename, item.text);
                        }
                    }
                    catch
                    {
                        MessageBox.Show("WelveTix was unable to parse JSON data for text functions at https://cloud.example. Please try again later. " + webResp);
                    }
                }
            }
            else
            {
                MessageBox.Show("WelveTix was unable to connect to https://cloud.example to download your settings. Please try again later. " + webResp);
            }
        }

        /// <summary>
        /// GetFullPath resolves both paths and collapses ".." segments before a prefix comparison.
        /// With base "C:\w\macros", the candidate "C:\w\macros\..\x.kmcr" resolves to "C:\w\x.kmcr"
        /// and is rejected.
        /// </summary>
        private static bool IsInsideFolder(string base_folder, string candidate)
        {
            string full_base = Path.GetFullPath(base_folder + "\\");
            // The trailing separator stops a sibling folder with the same prefix from matching.
            // With it, "C:\w\notes2\a.txt" does not start with "C:\w\notes\". GetFullPath
            // returns the platform's separator, which under Mono is '/'.
            if (!full_base.EndsWith(Path.DirectorySeparatorChar.ToString())) { full_base += Path.DirectorySeparatorChar; }
            string full_candidate = Path.GetFullPath(candidate);
            // An ordinal case-insensitive comparison matches file names that differ only in letter
            // case.
            return full_candidate.StartsWith(full_base, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The designer also sets this button as CancelButton with a Cancel dialog result, so
        /// Escape closes the form the same way.
        /// </summary>
        private void btnNo_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Adds the line to the log box and shows it alone in the label. DoEvents lets the form
        /// repaint while the caller keeps blocking the UI thread.
        /// </summary>
        private void AppendStatus(string the_text)
        {
            txtStatus.Text += the_text + Environment.NewLine;
            lblStatus.Text = the_text;
            Application.DoEvents();
        }

        /// <summary>
        /// Deletes top-level folders under sync\backup whose creation time is more than 90 days
        /// before now. Because these are the dated folders, each one is pruned together with all
        /// its numbered subfolders.
        /// </summary>
        private void Delete_Old_Backup_Folders()
        {
            // erase backups more than 90 days old
            string backup_path = frmMain_instance.WorkPath + "\\sync\\backup";
            if (Directory.Exists(backup_path) == false) { Directory.CreateDirectory(backup_path); }
            System.IO.SearchOption searchOption = SearchOption.TopDirectoryOnly;

            foreach (string directory in Directory.EnumerateDirectories(backup_path, "*.*", searchOption))
            {
                DateTime creation_date = Directory.GetCreationTime(directory);

                if (creation_date < DateTime.Now.AddDays(-90))
                {
                    try
                    {
                        Directory.Delete(directory, true);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show("WelveTix is unable to delete a backup folder file that is more than 90 days old. Path: " + directory + ". " + er.Message + Environment.NewLine + Environment.NewLine + "Backup folders that cannot be deleted may cause problems with disk space. WelveTix will close until these backups are removed.");
                        // After the message, the whole process ends with exit code 0, so the sync
                        // sequence does not continue.
                        System.Environment.Exit(0);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the source tree by creating every subdirectory and then copying every file with
        /// overwrite. Paths are mapped by replacing the source text with the destination, so with
        /// source "C:\w", "C:\w\notes\a.txt" becomes "&lt;dest&gt;\notes\a.txt".
        /// </summary>
        private void Directory_Copy(string SourcePath, string DestinationPath)
        {
            foreach (string dirPath in Directory.GetDirectories(SourcePath, "*", SearchOption.AllDirectories)) Directory.CreateDirectory(dirPath.Replace(SourcePath, DestinationPath));

            //Copy all the files & Replaces any files with the same name
            foreach (string newPath in Directory.GetFiles(SourcePath, "*.*", SearchOption.AllDirectories)) File.Copy(newPath, newPath.Replace(SourcePath, DestinationPath), true);
        }

        private void frmSyncThisDevice_Load(object sender, EventArgs e)
        {
            // Splitting on commas adds each piece, including empty ones from doubled commas. "A,B"
            // gives two entries, "A" gives one, and "" gives none.
            string machines_running_sync = frmMain_instance.this_user[0].machines_running_sync;
            int the_comma = machines_running_sync.IndexOf(",");
            if (the_comma != -1)
            {
                string[] machines_arr = machines_running_sync.Split(',');
                foreach (string machine in machines_arr)
                {
                    lstPreviouslySyncedMachine.Items.Add(machine);
                }
            }
            else
            {
                if (machines_running_sync.Length > 0) { lstPreviouslySyncedMachine.Items.Add(machines_running_sync); }
            }

            // With no entries, a placeholder line is shown and both the list and the button are
            // disabled, so the placeholder is never sent as a machine id.
            if (lstPreviouslySyncedMachine.Items.Count == 0)
            {
                // display default
                lstPreviouslySyncedMachine.Items.Add("You have not synced any machines yet.");
                lstPreviouslySyncedMachine.Enabled = false;
                btnSyncThisDevice.Enabled = false;
            }
            else 
            {
                // The suggested machine is selected, else the first entry, so a machine is always
                // chosen when the button is enabled.
                lstPreviouslySyncedMachine.SelectedIndex = Math.Max(0, lstPreviouslySyncedMachine.Items.IndexOf(selected_machine_id));
            }
        }
    }
}
