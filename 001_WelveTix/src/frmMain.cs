/*
 * Runs as a hidden tray form that finds changed settings files under the working folder and sends
 * them to the account's web endpoints. The constructor resolves the working folder, creates the
 * sync and inventory folders, restores the last sync time and the saved failure list,
 * authenticates through the login form and starts the timer. Every five-second tick of timer1_Tick
 * applies per-minute and per-hour quotas, sends each file through ProcessFile and then retries
 * recorded failures. ProcessFile either calls a bulk uploader (keywords, folders, letter commands,
 * macros, notes, text functions) or uploads the single file. Failures are kept in sync_failures,
 * saved as JSON and shown in the grid unless the user has snoozed warnings, and every step goes to
 * a daily log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Net;
using System.Collections.Specialized;
using Newtonsoft.Json;
using System.Diagnostics;

namespace WelveTix
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Holds the id that RegisterWindowMessage returns for "sync_this_device". WndProc compares
        /// each incoming message with it. It stays 0 until the constructor registers the message.
        /// </summary>
        private uint msg = 0;

        /// <summary>
        /// Only successful single-file uploads in ProcessFile increase the counter that this limit
        /// is checked against. Bulk uploads do not count toward it.
        /// </summary>
        public int max_number_of_file_uploads_per_loop = 100;
        /// <summary>
        /// A tick is skipped while the minute count is above this value, so with 20 the 22nd tick
        /// in a window is the first to be held back. The count is checked only at the start of a
        /// tick, so a single tick that syncs many files can push it well past the limit.
        /// </summary>
        public int max_number_of_times_to_sync_per_minute = 20;
        /// <summary>
        /// Checked like the minute limit. The hour window is 720 ticks of timer1's 5000 ms
        /// interval, which is 3600 seconds, but only ticks that get past the minute checks advance
        /// it.
        /// </summary>
        public int max_number_of_times_to_sync_per_hour = 180;
        public string global_mac_address = "";

        /// <summary>
        /// Rebuilt from sync_failures every time the grid is shown. Its column order must match the
        /// Rows.Add call and the column widths set by index in Show_Failures_In_Grid.
        /// </summary>
        public DataTable sync_failure_table = new DataTable();
        public DataTable sync_success_table = new DataTable();

        /// <summary>
        /// Startup result of frmLogin.Is_Sync_Logged_In. The constructor branches on the exact
        /// strings "false", "cannot connect to internet", "yes but has never run sync", "cannot run
        /// sync" and "true".
        /// </summary>
        public string sync_response = "";
        /// <summary>
        /// When true, the constructor enables the timer, and Sync_This_Device enables it again
        /// after its dialog closes.
        /// </summary>
        public bool run_sync_in_background = false;
        /// <summary>
        /// While false, ticks inside a minute window return at once, and ticks at the window
        /// boundary retry the login check instead of scanning.
        /// </summary>
        public bool connected_to_internet = true;
        /// <summary>
        /// Increased once per offline login retry. When it rises above 10, the internet connection
        /// dialog is shown before the next retry and the count goes back to 0.
        /// </summary>
        public int retry_internet_connection_count = 0;
        public string machine_id_path = "";
        /// <summary>
        /// Show_Failures_In_Grid stays silent while the current time is earlier than this. The
        /// constructor sets it 30 years in the past, so warnings are on until the user picks a
        /// snooze period.
        /// </summary>
        public DateTime do_not_warn_until = new DateTime();

        /// <summary>
        /// Loaded from sync\file_count.txt at startup. Missing or non-numeric content gives 0.
        /// </summary>
        public int file_count_in_all_directories = 0;
        /// <summary>
        /// Reset to 0 at the start of every tick.
        /// </summary>
        int number_of_uploads_for_this_loop = 0;
        /// <summary>
        /// Paths that ProcessFile reported as "success" during the current tick, and during earlier
        /// ticks that stopped at the upload cap. A non-empty list at the end of the tick moves
        /// lastModifiedTime forward, resets the bulk-upload flags and is then cleared.
        /// </summary>
        public List<string> updated_files_for_this_loop = new List<string>();

        /// <summary>
        /// The bulk uploaders send a whole folder at once. The first changed file in that folder
        /// triggers one upload and sets the flag, and later files in the same folder return "skip"
        /// until the end of a tick that had successes.
        /// </summary>
        public bool already_uploaded_macros = false;
        public bool already_uploaded_text_functions = false;
        public bool already_uploaded_notes = false;

        /// <summary>
        /// Stops a tick from running inside another. The WinForms timer ticks on the UI thread, but
        /// ShowDialog runs a nested message loop, so a new tick can arrive while an earlier one
        /// waits on a modal dialog. The tick's finally block sets it back to false on every path.
        /// </summary>
        public bool looping_now = false;
        /// <summary>
        /// The minute window is 12 ticks of 5 seconds. The counter resets on the 13th tick, but
        /// only when online.
        /// </summary>
        public int timer_increment_this_minute = 0;
        public int sync_count_this_minute = 0;
        public int timer_increment_this_hour = 0;
        public int sync_count_this_hour = 0;

        /// <summary>
        /// Files larger than this many bytes are not uploaded. They are recorded as failures that
        /// show the grid at once.
        /// </summary>
        public int file_size_limit_bytes = 5000000; // 5MB
        public string file_size_limit_human_readable = "5 mb";

        public string lastModifiedFile = "";
        /// <summary>
        /// Sync watermark: a file is a candidate when its write or creation time is later than
        /// this. It is saved to sync.ini as DateTime.ToString() and read back with DateTime.Parse.
        /// Moving it 30 years back makes every file a candidate again.
        /// </summary>
        public DateTime lastModifiedTime = DateTime.Now;
        /// <summary>
        /// Saved to failures.json whenever an entry changes. Add_To_User_Log matches entries by
        /// both path and reason.
        /// </summary>
        public List<Sync_Failure> sync_failures = new List<Sync_Failure>();

        /// <summary>
        /// InstallDir is the executable's folder. WorkPath is the launcher's settings root and
        /// every other path is built from it.
        /// </summary>
        public string InstallDir = "";
        public string WorkPath = "";

        public string SyncSettingsINI = "";
        public string SyncFailuresJson = "";

        /// <summary>
        /// All upload and delete requests read element 0 for the account id, MAC address, machine
        /// name and machine id. It must hold an entry before the first upload runs, or indexing [0]
        /// throws.
        /// </summary>
        public List<user> this_user = new List<user>();

        /// <summary>
        /// Reads a value from an INI file. The default CharSet of DllImport makes this the ANSI
        /// entry point. If the key or file is missing, the supplied default (always "" here) is
        /// copied into the buffer.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
             string key, string def, StringBuilder retVal,
             int size, string filePath);

        /// <summary>
        /// Unicode INI write. It creates the file, section or key as needed and returns 0 on
        /// failure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("KERNEL32.DLL",
         EntryPoint = "WritePrivateProfileStringW", SetLastError = true,
         CharSet = System.Runtime.InteropServices.CharSet.Unicode,
         ExactSpelling = true,
         CallingConvention = 
             System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int
         WritePrivateProfileString(string lpAppName, string lpKeyName,
         string lpString, string lpFilename);

        /// <summary>
        /// Every process that registers the same string gets the same message id, so another
        /// program can post "sync_this_device" to this window to open the sync dialog.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern uint RegisterWindowMessage(string lpString);

        /// <summary>
        /// The startup order matters: paths, then required folders (the process exits if they
        /// cannot be created), then the version check, the watermark, the failure list, the file
        /// count, old-log cleanup, the snooze choices and authentication. Only after those is the
        /// window message registered. A command-line value of "sync_this_device" opens the sync
        /// dialog before the constructor returns.
        /// </summary>
        public frmMain(string command_line_parameters)
        {
            InitializeComponent();
            // Shrinks and hides the form so it does not flash on screen at startup. frmMain_Shown
            // restores the real size for later calls to Show().
            this.Width = 1;
            this.Height = 1;
            this.Visible = false;

            // extract_not_install
            InstallDir = Path.GetDirectoryName(Application.ExecutablePath);
            // Exactly "1" keeps the settings beside the executable. Any other value, including a
            // missing key that ReadINI returns as "", uses a folder under the user's application
            // data folder.
            string extract_not_install = ReadINI("Extract", "Extract_Not_Install", InstallDir + "\\default settings\\options.ini");
            if (extract_not_install == "1")
                WorkPath = InstallDir;
            else
                WorkPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Belnoto5";
             
            string sync_dir = WorkPath + "\\sync";

            try
            {
                // Creation failures are logged and end the process with exit code 0. Log_Write
                // creates its own log folder first, so the message can still be written.
                if (!Directory.Exists(sync_dir))
                    Directory.CreateDirectory(sync_dir);
            }
            catch (Exception x)
            {
                Log_Write("Failed to create " + sync_dir + ". " + x.Message + ". Quitting...");
                Environment.Exit(0);
            }

            string inventory_dir = sync_dir + "\\inventory";

            try
            {
                if (!Directory.Exists(inventory_dir))
                    Directory.CreateDirectory(inventory_dir);
            }
            catch (Exception x)
            {
                Log_Write("Failed to create " + inventory_dir + ". " + x.Message + ". Quitting...");
                Environment.Exit(0);
            }

            // A missing or non-numeric value makes ReadIntFromINI write 0 back into options.ini
            // and return 0, which fails the check below. For example, "560" passes and "abc" makes
            // the process exit.
            int kb5_version = ReadIntFromINI("options", "current_version", WorkPath + "\\options.ini", 0);

            if (kb5_version < 550)
            {
                MessageBox.Show("WelveTix requires version 5.5 or higher. Please visit belnoto.example to download the latest version.", "WelveTix");
                System.Environment.Exit(0);
                return;
            }

            SyncSettingsINI = WorkPath + "\\sync\\sync.ini";
            SyncFailuresJson = WorkPath + "\\sync\\failures.json";
            machine_id_path = WorkPath + "\\sync\\machine_id.txt";

            // Physical address of the first interface that is up, as hex digits with no
            // separators, or null when no interface is up.
            global_mac_address = (from nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
                          where nic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up
                          select nic.GetPhysicalAddress().ToString()
                             ).FirstOrDefault();

            // An empty result means the key or the file does not exist, because ReadINI passes ""
            // as the default.
            string lastModifiedTime_str = ReadINI("settings", "lastModifiedTime", SyncSettingsINI);

            // First run: the watermark is set 30 years back so every file is considered on the
            // first tick. It is written back so that the next start takes the parse branch.
            if (lastModifiedTime_str.Length == 0)
            {
                lastModifiedTime = DateTime.Now.AddYears(-30);
                lastSyncTimeToolStripMenuItem.Text = "Last sync time: Never";
                WriteINI("settings", "lastModifiedTime", lastModifiedTime.ToString(), SyncSettingsINI);
            }
            else
            {
                // An unparsable value falls back to the current time, so only files changed after
                // startup are synced.
                try
                {
                    lastModifiedTime = DateTime.Parse(lastModifiedTime_str);
                }
                catch
                {
                    lastModifiedTime = DateTime.Now;
                }

                lastSyncTimeToolStripMenuItem.Text = "Last sync time: " + lastModifiedTime.ToString();
            }

            // The column order here must match the Rows.Add order and the width indexes in
            // Show_Failures_In_Grid.
            sync_failure_table.Columns.Add("Time", typeof(DateTime));
            sync_failure_table.Columns.Add("File", typeof(string));
            sync_failure_table.Columns.Add("Details", typeof(string));
            sync_failure_table.Columns.Add("Failures", typeof(int));

            // read our failed json file
            Log_Write("Loading failures...");
            try
            {
                // A missing or empty file leaves sync_failures as the empty list it was created
                // with.
                if (File.Exists(SyncFailuresJson))
                {
                    string serialized_json = File.ReadAllText(SyncFailuresJson);

                    if (serialized_json.Length > 0)
                        sync_failures = JsonConvert.DeserializeObject<List<Sync_Failure>>(serialized_json);
                }

                if (sync_failures.Count == 0)
                    errorsToolStripMenuItem.Visible = false;
                else
                {
                    errorsToolStripMenuItem.Text = sync_failures.Count + " errors";
                    errorsToolStripMenuItem.Visible = true;
                }

            }
            catch
            {
                // A corrupt failure file resets the watermark so everything is sent again, clears
                // the list and deletes the file. If the delete fails, the process exits rather
                // than fail to parse the same file on every start.
                Log_Write("Error while loading " + SyncFailuresJson + ". Refreshing all settings.");
                lastModifiedTime = DateTime.Now.AddYears(-30);
                sync_failures.Clear();

                try
                {
                    if (File.Exists(SyncFailuresJson))
                        File.Delete(SyncFailuresJson);
                }
                catch
                {
                    MessageBox.Show("Unable to delete " + SyncFailuresJson + ". WelveTix will close.");
                    Environment.Exit(0);
                }
            }

            // setup our file inventory 
            Log_Write("Checking file modifications...");
            // The count file is created with "0" when it does not exist. Content that is not an
            // integer gives 0. Any file-system error ends the process.
            string file_count_in_all_directories_txt = WorkPath + "\\sync\\file_count.txt";

            try
            {

                if (File.Exists(file_count_in_all_directories_txt))
                {
                    string file_count = File.ReadAllText(file_count_in_all_directories_txt);

                    try
                    {
                        file_count_in_all_directories = Convert.ToInt32(file_count);
                    }
                    catch
                    {
                        file_count_in_all_directories = 0;
                    }
                }
                else
                {
                    File.WriteAllText(file_count_in_all_directories_txt, "0");
                    file_count_in_all_directories = 0;
                }
            }
            catch (Exception x)
            {
                MessageBox.Show("Unable to create file, " + WorkPath + "\\sync\\file_count.txt. WelveTix will close. " + x.Message);
                Environment.Exit(0);
            }

            // delete log files that are more than 30 days old		
            Log_Write("Deleting old logs.");
            Delete_Old_Log_Files();

            // Snoozing starts off. The item texts must exactly match the strings compared in
            // cmbDoNotWarnUntil_SelectedIndexChanged.
            do_not_warn_until = DateTime.Now.AddYears(-30);
            cmbDoNotWarnUntil.Items.Add("15 minutes from now.");
            cmbDoNotWarnUntil.Items.Add("30 minutes from now.");
            cmbDoNotWarnUntil.Items.Add("1 hour from now.");
            cmbDoNotWarnUntil.Items.Add("4 hours from now.");
            cmbDoNotWarnUntil.Items.Add("8 hours from now.");

            Log_Write("Starting authentication...");

            // authenticate 
            frmLogin frm_login = new frmLogin(this);

            sync_response = frm_login.Is_Sync_Logged_In();
            Log_Write("Sync response: " + sync_response);

            // The login dialog receives this form and so can change its public fields. The
            // branches below test sync_response after the dialog returns.
            if (sync_response == "false")
            {
                timer1.Enabled = false;
                frm_login.ShowDialog();
            }

            // Offline at startup: the timer still starts so that ticks at the minute boundary can
            // retry the login check.
            if (sync_response == "cannot connect to internet")
            {
                connected_to_internet = false;
                run_sync_in_background = true;
            }
            else if (sync_response == "yes but has never run sync")
            {
                frmMachine frm = new frmMachine(this);
                frm.ShowDialog();
            }
            else if (sync_response == "cannot run sync")
            {
                // Disables the add-machine options on the machine dialog so only the remaining
                // choices can be used, then closes this form after the dialog returns.
                frmMachine frm = new frmMachine(this);
                frm.rdoAddMachine.Checked = false;
                frm.rdoAddMachine.Enabled = false;
                frm.txtAddMachine.Enabled = false;
                frm.label1.Text = "You do not have the necessary license to run WelveTix on this machine. However, you can still download the settings from a previously synced machine to this one.";
				frm.ShowDialog();

				Close();
				return;
			}
            else if (sync_response == "true")
            {
                run_sync_in_background = true;
            }

            if (run_sync_in_background)
                timer1.Enabled = true;

            // The id is stored only after authentication, so WndProc begins reacting to the
            // message from this point on.
            this.msg = RegisterWindowMessage("sync_this_device");
            if (command_line_parameters.Trim() == "sync_this_device")
            {
                Sync_This_Device();
            }

            Log_Write("Finished loading settings. Last sync time was " + lastModifiedTime.ToString());

        }


        private void frmMain_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Walks the log folder and its subfolders and deletes each file whose creation time is
        /// more than 30 days ago; a file created 31 days ago is removed, one created 29 days ago is
        /// kept. A file that cannot be deleted ends the process after a message box. A missing log
        /// folder is not an error.
        /// </summary>
        private void Delete_Old_Log_Files()
        {
            string path = WorkPath + "\\log";
            if (!Directory.Exists(path))
            {
                return;
            }

            var searchOption = SearchOption.AllDirectories;
            // get a list of all files in all subdirectories
            foreach (var filePath in Directory.EnumerateFiles(path, "*.*", searchOption))
            {
                DateTime creationTime = System.IO.File.GetCreationTime(filePath);
                if (creationTime < DateTime.Now.AddDays(-30))
                {
                    try
                    {
                        File.Delete(filePath);
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show("WelveTix is unable to delete a log file that is more than 30 days old. Log path: " + filePath + ". " + x.Message + Environment.NewLine + Environment.NewLine + "Log files that cannot be deleted may cause problems with disk space. WelveTix will close until these log files are removed.");
                        Environment.Exit(0);
                    }
                }
            }
        }

        /// <summary>
        /// Runs every 5000 ms. In order it checks the re-entry guard, the minute window (offline
        /// login retry, or reset plus deletion check), the minute quota, the hour window, a scan of
        /// every file under WorkPath, a retry of recorded failures, and finally moves the watermark
        /// if anything succeeded.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // A tick that finds another still running is dropped, not queued. The next tick tries
            // again.
            if (looping_now)
            {
                Log_Write("Attempted to sync while another sync is in progress. Waiting for the first sync to complete...");
                return;
            }

            looping_now = true;
            // The guard is reset however the tick ends. An error, such as a file that is locked or
            // deleted while it is read, ends only this tick; the next one tries again.
            try
            {
                number_of_uploads_for_this_loop = 0;

                timer_increment_this_minute++;
                // Worked count: ticks 1 to 12 take the else branch, and tick 13 takes this branch.
                // When online the counter resets here, so the boundary comes every 13 ticks (65
                // seconds). When offline it is not reset, so every tick after the 12th retries the
                // login check.
                if (timer_increment_this_minute > 12)
                {
                    if (!connected_to_internet)
                    {
                        if (retry_internet_connection_count > 10)
                        {
                            // After more than 10 failed offline retries the user sees the connection
                            // dialog once, and the retry count starts over.
                            frmInternetConnection frm = new frmInternetConnection();
                            frm.ShowDialog();
                            retry_internet_connection_count = 0;
                        }

                        frmLogin frm_login = new frmLogin(this);

                        string response = frm_login.Is_Sync_Logged_In();

                        // "false" stops the timer before the login dialog opens. Whether the timer
                        // runs again afterwards depends on the dialog.
                        if (response == "false")
                        {
                            timer1.Enabled = false;
                            frm_login.ShowDialog();
                        }

                        if (response == "cannot connect to internet")
                        {
                            connected_to_internet = false; // do nothing
                        }
                        else if (response == "yes but has never run sync")
                        {
                            // The timer is stopped before the machine dialog opens, so no tick uploads
                            // files while the machine is being set up.
                            timer1.Enabled = false;
                            frmMachine frm = new frmMachine(this);
                            frm.ShowDialog();
                        }
                        else if (response == "cannot run sync")
                        {
                            timer1.Enabled = false;
                            frmMachine frm = new frmMachine(this);
                            frm.rdoAddMachine.Checked = false;
                            frm.rdoAddMachine.Enabled = false;
                            frm.txtAddMachine.Enabled = false;
                            frm.label1.Text = "You do not have the necessary license to run WelveTix on this machine. However, you can still download the settings from a previously synced machine to this one.";
                            frm.ShowDialog();

                            this.Close();
                            return;
                        }
                        else if (response == "true")
                        {
                            run_sync_in_background = true;
                            connected_to_internet = true;
                        }

                        // Every retry ends the tick here, even after a successful login check.
                        // Scanning starts on the next tick, which then takes the online branch at the
                        // boundary.
                        retry_internet_connection_count++;
                        return;
                    }
                    else
                    {
                        // Online boundary: the minute quota starts over, and deleted files are
                        // reported before the normal scan in this same tick.
                        timer_increment_this_minute = 0;
                        sync_count_this_minute = 0;
                        Check_For_Deleted_Files();
                    }
                }
                else
                {
                    if (!connected_to_internet)
                    {
                        return;
                    }
                    else
                    {
                        // The count rises once for each sync ProcessFile dispatches, whether it
                        // succeeds or fails. Ticks wait here until the next boundary resets it.
                        if (sync_count_this_minute > max_number_of_times_to_sync_per_minute)
                        {
                            Log_Write("Maximum number of syncs per minute exceeded: " + max_number_of_times_to_sync_per_minute + ". Waiting until next minute...");
                            return;
                        }
                    }
                }

                timer_increment_this_hour++;
                // Counting from 0, the 721st tick that reaches this point resets the hour window.
                // Ticks that returned early above do not advance it.
                if (timer_increment_this_hour > 720)
                {
                    timer_increment_this_hour = 0;
                    sync_count_this_hour = 0;
                }
                else
                {
                    if (sync_count_this_hour > max_number_of_times_to_sync_per_hour)
                    {
                        Log_Write("Maximum number of syncs per hour exceeded: " + max_number_of_times_to_sync_per_hour + ". Waiting until next hour...");
                        return;
                    }
                }


                // updated for Belnoto v5.5            

                // Enumerates every file in every subfolder of WorkPath, including the log, sync and
                // inventory folders. ProcessFile filters those out by path prefix.
                var searchOption = SearchOption.AllDirectories;
                DateTime scan_started = DateTime.Now;

                // get a list of all files in all subdirectories
                foreach (var foundPath in Directory.EnumerateFiles(WorkPath, "*.*", searchOption))
                {
                    // Checked before each file. The tick stops with the watermark where it was, and
                    // the next tick goes on past the files it has already uploaded.
                    if (number_of_uploads_for_this_loop >= max_number_of_file_uploads_per_loop)
                    {
                        Log_Write("Maximum number of uploads per loop exceeded: " + number_of_uploads_for_this_loop + ".");
                        return;
                    }

                    // Mono joins what it finds with '/', while the rules in ProcessFile and the
                    // inventory names compare with paths built with backslashes.
                    string filePath = WorkPath + foundPath.Substring(WorkPath.Length).Replace('/', '\\');

                    // A path already recorded as successful in this tick is not processed a second
                    // time.
                    if (updated_files_for_this_loop.Count > 0)
                    {
                        // check to see if this file was already updated in this timer tick
                        bool is_file_already_updated = false;
                        foreach (string path in updated_files_for_this_loop)
                        {
                            if (path == filePath)
                            {
                                is_file_already_updated = true;
                                break;
                            }
                        }

                        if (is_file_already_updated)
                        {
                            continue;
                        }
                    }

                    // ProcessFile returns "success", "skip", "" (unchanged or failed) or the text of a
                    // server reply or error. Failures are already recorded inside ProcessFile, so only
                    // successes need handling here.
                    string process_result = ProcessFile(filePath);
                    if (process_result == "success")
                    {
                        updated_files_for_this_loop.Add(filePath);
                    }
                }

                // try syncing our failures
                for (int i = 0; i < sync_failures.Count; i++)
                {
                    Log_Write("Retrying " + sync_failures[i].file_path + " from previous failure.");
                    // On another failure ProcessFile calls Add_To_User_Log with the new reason. A
                    // matching reason raises the failure_count that the log line below prints.
                    string process_result = ProcessFile(sync_failures[i].file_path, true);
                    if (process_result != "success" && process_result != "skip" && process_result != "no longer exists")
                    {
                        Log_Write(sync_failures[i].file_path + " failed again. Failure count: " + sync_failures[i].failure_count);
                    }
                    else
                    {
                        Log_Write(sync_failures[i].file_path + (process_result == "no longer exists" ? " no longer exists." : " was successful.") + " Removing from failure list.");
                        sync_failures.RemoveAt(i--); // the next entry moves into this index
                        if (sync_failures.Count == 0)
                            errorsToolStripMenuItem.Visible = false;
                        else
                            errorsToolStripMenuItem.Text = sync_failures.Count + " errors";

                        // The list is saved after each removal so that a restart does not retry files
                        // that are already resolved.
                        Save_Failures_To_Json();
                    }
                }

                // Only successes from the scan reach this list. A retry that succeeds does not move
                // the watermark by itself.
                if (updated_files_for_this_loop.Count > 0)
                {
                    // The new watermark is the time the scan started, so a file edited while this
                    // tick ran is seen again. The next tick ignores files whose write and creation
                    // times are both older.
                    lastModifiedTime = scan_started;
                    WriteINI("settings", "lastModifiedTime", lastModifiedTime.ToString(), SyncSettingsINI);
                    Log_Write("Last sync time: " + lastModifiedTime.ToString());
                    lastSyncTimeToolStripMenuItem.Text = "Last sync time: " + lastModifiedTime.ToString();

                    // Lets the next tick upload each bulk folder again.
                    already_uploaded_text_functions = false;
                    already_uploaded_macros = false;
                    already_uploaded_notes = false;

                    updated_files_for_this_loop.Clear();
                }
            }
            catch (Exception x)
            {
                Log_Write("Error while syncing. " + x.Message);
            }
            finally
            {
                looping_now = false;
            }

        }

        /// <summary>
        /// Decides what to do with one path and returns the outcome string. Order: excluded
        /// locations, change detection (or an existence check for retries), a check against the
        /// failure list, the size limit, then dispatch by file name or folder. Every dispatched
        /// sync raises the minute and hour counts before its request is sent.
        /// </summary>
        public string ProcessFile(string filePath, bool processing_retries = false)
        {
            // These are prefix tests, with IndexOf == 0 meaning the path starts with the string.
            // With no trailing separator, any sibling whose name starts with the same text, such
            // as a "backups" folder, is also skipped.
            if (filePath.IndexOf(WorkPath + "\\backup") == 0)
            {
                return "skip";
            }
            else if (filePath.IndexOf(WorkPath + "\\autoindex") == 0)
            {
                return "skip";
            }
            else if (filePath.IndexOf(WorkPath + "\\log") == 0)
            {
                return "skip";
            }
            else if (filePath.IndexOf(WorkPath + "\\skins") == 0)
            {
                return "skip";
            }
            else if (filePath.IndexOf(WorkPath + "\\sync") == 0)
            {
                return "skip";
            }
            else if (filePath == WorkPath + "\\autocomplete.txt")
                return "skip";
            else if (filePath == WorkPath + "\\history.json")
                return "skip";
            else if (filePath == WorkPath + "\\sample.html")
                return "skip";
            else if (filePath == WorkPath + "\\command_line_argument.txt")
                return "skip";
            else if (filePath.IndexOf(WorkPath + "\\notes") == 0 && filePath.IndexOf(".ini") > 0)
            {
                return "skip";
            }

            bool file_was_changed = false;
            if (!processing_retries)
            {
                // Creation time is checked as well because a copied file gets a new creation time
                // but keeps its old write time.
                DateTime LastModified = System.IO.File.GetLastWriteTime(filePath);
                DateTime CreationTime = System.IO.File.GetCreationTime(filePath);

                if (LastModified > lastModifiedTime || CreationTime > lastModifiedTime)
                {
                    // Was_File_Actually_Changed also updates the inventory copy. A file that was
                    // touched but has the same content returns "success", so it moves the
                    // watermark without being uploaded.
                    if (Was_File_Actually_Changed(filePath))
                    {
                        file_was_changed = true;
                        Log_Write("File was updated: " + filePath + " since our last sync time of " + lastModifiedTime);
                    }
                    else
                    {
                        Log_Write(filePath + " was modified but the content did not change since the last sync.");
                        return "success";
                    }
                }
            }
            else
            {
                // Retries check only that the file still exists. A file that is gone lets the
                // caller remove its failure entry.
                if (!System.IO.File.Exists(filePath))
                {
                    return "no longer exists";
                }
                else
                {
                    file_was_changed = true;
                }
            }

            if (file_was_changed)
            {
                // check to see if this file is already in our failures list
                if (!processing_retries)
                {
                    // A file that already failed is left to the retry loop later in this tick, so
                    // it is not sent twice.
                    foreach (Sync_Failure failure in sync_failures)
                    {
                        if (failure.file_path == filePath)
                        {
                            Log_Write("This file is already in our retry list since it previously failed. It will be retried shortly.");
                            return "skip";
                        }
                    }
                }

                // check file for size
                long file_size = new System.IO.FileInfo(filePath).Length;
                // For example, a 6,000,000-byte file is over the 5,000,000 limit. It is recorded
                // with warn_user_now = true, so the grid opens at once unless snoozed, and the
                // next warning comes after 24 failures.
                if (file_size > file_size_limit_bytes)
                {
                    string too_large_error = "File size is too large to upload. " + file_size_limit_human_readable + " bytes is the limit.";

                    Log_Write(too_large_error);
                    Add_To_User_Log(filePath, too_large_error, true, 24);
                    return "";
                }

                string base_name = Path.GetFileName(filePath);

                // The last argument of Add_To_User_Log sets the failure count at which the grid is
                // shown again. Because failures are retried each tick, 12 is roughly a minute of
                // ticks and 120 roughly ten.
                if (base_name == "keywords.json")
                {
                    sync_count_this_minute++;
                    sync_count_this_hour++;
                    string process_result = UpdateKeywords(filePath);

                    // Any reply other than exactly "success" becomes the failure reason. Returning
                    // "" keeps the file out of the success list.
                    if (process_result != "success")
                    {
                        Add_To_User_Log(filePath, process_result, false, 12);
                        return "";
                    }
                    else
                    {
                        return process_result;
                    }
                }
                else if (base_name == "folders.json")
                {
                    sync_count_this_minute++;
                    sync_count_this_hour++;
                    string process_result = UpdateFolders(filePath);

                    if (process_result != "success")
                    {
                        Add_To_User_Log(filePath, process_result, false, 120);
                        return "";
                    }
                    else
                        return process_result;
                }
                else if (base_name == "lettercommands.json")
                {
                    sync_count_this_minute++;
                    sync_count_this_hour++;
                    string process_result = UpdateLetterCommands(filePath);

                    if (process_result != "success")
                    {
                        Add_To_User_Log(filePath, process_result, false, 120);
                        return "";
                    }
                    else
                        return process_result;
                }
                else if (filePath.IndexOf(WorkPath + "\\macros") == 0)
                {
                    // One macro upload covers every file in the macros folder. Later changed macro
                    // files in the same tick only return "skip".
                    if (!already_uploaded_macros)
                    {
                        sync_count_this_minute++;
                        sync_count_this_hour++;
                        string process_result = UpdateMacros();

                        if (process_result != "success")
                        {
                            Add_To_User_Log(filePath, process_result, false, 120);
                            return "";
                        }
                        else
                        {
                            already_uploaded_macros = true;
                            return process_result;
                        }
                    }
                    else
                    {
                        Log_Write("Skipping this file because we already updated our macros.");
                        return "skip";
                    }
                }
                else if (filePath.IndexOf(WorkPath + "\\notes") == 0)
                {
                    if (!already_uploaded_notes)
                    {
                        sync_count_this_minute++;
                        sync_count_this_hour++;
                        string process_result = UpdateNotes();

                        if (process_result != "success")
                        {
                            Add_To_User_Log(filePath, process_result, false, 12);
                            return "";
                        }
                        else
                        {
                            already_uploaded_notes = true;
                            return process_result;
                        }
                    }
                    else
                    {
                        Log_Write("Skipping this file because we already updated our notes.");
                        return "skip";
                    }
                }
                else if (filePath.IndexOf(WorkPath + "\\text functions") == 0)
                {
                    if (!already_uploaded_text_functions)
                    {
                        sync_count_this_minute++;
                        sync_count_this_hour++;
                        string process_result = UpdateTextFunctions();

                        if (process_result != "success")
                        {
                            Add_To_User_Log(filePath, process_result, false, 12);
                            return "";
                        }
                        else
                        {
                            already_uploaded_text_functions = true;
                            return process_result;
                        }
                    }
                    else
                    {
                        Log_Write("Skipping this file because we already updated our text functions.");
                        return "skip";
                    }
                }
                else
                {
                    // Every other file is uploaded on its own. The account fields from
                    // this_user[0] are sent as form fields next to the file.
                    sync_count_this_minute++;
                    sync_count_this_hour++;

                    // build our url string
                    NameValueCollection post_fields = new NameValueCollection();
                    post_fields.Add("id", this_user[0].guid);
                    post_fields.Add("mac_address", this_user[0].mac_address);
                    post_fields.Add("machine_name", this_user[0].machine_name);
                    post_fields.Add("machine_id", this_user[0].machine_id);

                    // upload this file.
                    Log_Write("Uploading file, " + filePath + "...");

                    // Flattens the path relative to WorkPath into one name, so
                    // WorkPath\scripts\a.txt becomes "scripts__a.txt". Was_File_Actually_Changed
                    // uses the same scheme for inventory names, and Check_For_Deleted_Files sends
                    // those names in its delete requests.
                    string adjusted_filename = filePath.Replace(WorkPath + "\\", "");
                    adjusted_filename = adjusted_filename.Replace("\\", "__");

                    string file_response = HttpUploadFile("https://belnoto.example/u/data/upload/file.php?adjusted_filename=" + Uri.EscapeDataString(adjusted_filename), filePath, "file", "text/plain", post_fields);
                    Log_Write(file_response);
                    // Only an exact "success" reply counts toward the per-loop upload count.
                    // Anything else, including error text from HttpUploadFile, is recorded as a
                    // failure and returned as it is.
                    if (file_response != "success")
                    {
                        Add_To_User_Log(filePath, file_response, false, 24);
                    }
                    else
                    {
                        number_of_uploads_for_this_loop++;
                    }

                    return file_response;
                }
            }
            else
                return "";
        }


        /// <summary>
        /// Keeps a copy of every synced file in sync\inventory under a flattened name;
        /// WorkPath\macros\x.kmcr is stored as inventory\macros__x.kmcr. It compares the whole text
        /// of the file with that copy, and when they differ or no copy exists it refreshes the copy
        /// before returning true. The copy is updated before any upload is tried. Any I/O error is
        /// logged and returns true so the file is still sent.
        /// </summary>
        public bool Was_File_Actually_Changed(string file_path)
        {
            string inventory_file_path = WorkPath + "\\sync\\inventory\\" + Inventory_Name(file_path);

            try
            {
                if (File.Exists(inventory_file_path))
                {
                    // compare file contents
                    string inventory_content = File.ReadAllText(inventory_file_path);
                    string file_content = File.ReadAllText(file_path);

                    if (inventory_content == file_content)
                    {
                        // whoa there. Nothing changed.                            
                        return false;
                    }
                    else
                    {
                        // they're different!
                        // update inventory file 
                        File.Delete(inventory_file_path);
                        File.Copy(file_path, inventory_file_path);
                        return true;
                    }
                }
                else
                {
                    // file did not exist in inventory! create it.
                    File.Copy(file_path, inventory_file_path);
                    return true;
                }
            }
            catch (Exception x)
            {
                Log_Write("Error while processing " + file_path + ". " + x.Message);
                return true;
            }
        }

        /// <summary>
        /// The inventory name of a file under WorkPath: its path below WorkPath with every
        /// separator turned into "__".
        /// </summary>
        private string Inventory_Name(string file_path)
        {
            return file_path.Substring(WorkPath.Length + 1).Replace("\\", "__").Replace("/", "__");
        }

        /// <summary>
        /// Finds inventory copies whose real file is gone: every file under WorkPath is flattened
        /// as the inventory names are, WorkPath\macros\x.kmcr to macros__x.kmcr, and a copy that
        /// none of those names matches is missing. For each missing file it
        /// sends a delete request with the flattened name, except notes, which are handled by
        /// re-sending the whole notes set. Only the inventory copies are then removed. It runs once
        /// per online minute boundary.
        /// </summary>
        public void Check_For_Deleted_Files()
        {
            Log_Write("Checking for renamed or deleted files...");

            List<string> inventory_files_to_delete_list = new List<string>();

            string inventory_dir = WorkPath + "\\sync\\inventory";

            var searchOption = SearchOption.AllDirectories;

            // A name may hold "__" of its own, so the real files are flattened the same way and
            // looked up by their inventory names.
            HashSet<string> real_file_names = new HashSet<string>(Directory.EnumerateFiles(WorkPath, "*.*", searchOption).Select(Inventory_Name), StringComparer.OrdinalIgnoreCase);

            foreach (var inventory_file_path in Directory.EnumerateFiles(inventory_dir, "*.*", searchOption))
            {
                string inventory_filename = Path.GetFileName(inventory_file_path);

                string real_file_path = inventory_filename.Replace("__", "\\");

                // check to see if the real file exists
                if (!real_file_names.Contains(inventory_filename))
                {
                    // Inventory files are removed after the enumeration ends, not while the folder
                    // is still being walked.
                    inventory_files_to_delete_list.Add(inventory_file_path);

                    NameValueCollection post_fields = new NameValueCollection();
                    post_fields["id"] = this_user[0].guid;
                    post_fields["delete_file"] = inventory_filename;
                    post_fields["mac_address"] = this_user[0].mac_address;
                    post_fields["machine_name"] = this_user[0].machine_name;
                    post_fields["machine_id"] = this_user[0].machine_id;

                    Log_Write(WorkPath + "\\" + real_file_path + " no longer exists. Deleting " + inventory_filename + " from inventory...");

                    // Notes are uploaded as one set, so sending the set again without the deleted
                    // note stands in for a delete.
                    if (inventory_filename.IndexOf("notes__") == 0)
                    {
                        UpdateNotes();
                    }
                    else 
                    {
                        // Uses the same endpoint as single-file uploads. The "delete_file" field
                        // carries the flattened inventory name.
                        string deleted_result = SendPostDataToWebPage("https://belnoto.example/u/data/upload/file.php", "POST", post_fields);
                        Log_Write(deleted_result);
                    }
                }
            }

            // loop through inventory files to delete
            if (inventory_files_to_delete_list.Count > 0)
            {
                foreach (var file_path in inventory_files_to_delete_list)
                {
                    try
                    {
                        // If a copy cannot be deleted it is kept, so the same delete request is
                        // sent again at the next check.
                        File.Delete(file_path);
                    }
                    catch (Exception x)
                    {
                        Log_Write("Error while deleting inventory file: " + file_path + ". " + x.Message);
                    }
                }
            }
        }
        
        /// <summary>
        /// Records a failure or counts a repeat of it. A matching path with a different reason
        /// creates a separate entry. Warnings repeat at doubling intervals: with a threshold of 12
        /// the grid opens at 12 failures and the threshold becomes 24, then 48, then 96.
        /// warn_user_now and the threshold are used only when an entry is created.
        /// </summary>
        public void Add_To_User_Log(string filePath, string error, bool warn_user_now, int next_warning_at_failure_count = 120)
        {
            bool is_file_already_listed_in_failures = false;
            bool show_window = false;

            foreach (Sync_Failure failure in sync_failures)
            {
                if (failure.file_path == filePath && failure.reason == error)
                {
                    is_file_already_listed_in_failures = true;

                    failure.failure_count++;

                    // The new threshold adds the old threshold to the current count. Since they
                    // are equal at this point, the interval doubles each time.
                    if (failure.failure_count >= failure.next_warning_at_failure_count)
                    {
                        show_window = true;
                        failure.next_warning_at_failure_count = failure.failure_count + failure.next_warning_at_failure_count;
                    }
                    break;
                }
            }

            if (is_file_already_listed_in_failures)
            {
                Save_Failures_To_Json();

                if (show_window)
                {
                    Show_Failures_In_Grid();
                }
            }
            else
            {
                // A new entry starts at count 1. The grid opens now only if warn_user_now is set,
                // otherwise it waits for the threshold.
                Sync_Failure f = new Sync_Failure();
                f.file_path = filePath;
                f.reason = error;
                f.timestamp = DateTime.Now;
                f.failure_count = 1;
                f.warn_user_now = warn_user_now;
                f.next_warning_at_failure_count = next_warning_at_failure_count;

                sync_failures.Add(f);

                // The tray menu shows the error count. It is updated only here because repeats do
                // not change the number of entries.
                errorsToolStripMenuItem.Text = sync_failures.Count + " errors";
                errorsToolStripMenuItem.Visible = true;

                if (warn_user_now)
                {
                    Show_Failures_In_Grid();
                }

                Save_Failures_To_Json();
            }
            
        }

        /// <summary>
        /// Overwrites failures.json with the whole list. If the write fails, an entry for the JSON
        /// file itself is added and the grid is shown. That entry is not saved, and on the next
        /// retry pass ProcessFile skips it as part of the sync folder, which removes it again.
        /// </summary>
        public void Save_Failures_To_Json()
        {
            var json = JsonConvert.SerializeObject(sync_failures);
            try
            {
                File.WriteAllText(SyncFailuresJson, json);
            }
            catch (Exception x)
            {
                Sync_Failure f = new Sync_Failure();
                f.file_path = SyncFailuresJson;
                f.reason = "Cannot modify " + SyncFailuresJson + ". " + x.Message;
                f.timestamp = DateTime.Now;
                f.failure_count = 1;

                sync_failures.Add(f);

                Show_Failures_In_Grid();
            }

        }

        /// <summary>
        /// Does nothing while warnings are snoozed. Otherwise it rebuilds the table from
        /// sync_failures, rebinds the grid and shows the hidden form.
        /// </summary>
        public void Show_Failures_In_Grid()
        {
            if (do_not_warn_until > DateTime.Now)
            {
                Log_Write("Not warning user until " + do_not_warn_until.ToString());
                return;
            }

            sync_failure_table.Clear();

            foreach (Sync_Failure failure in sync_failures)
            {
                sync_failure_table.Rows.Add(failure.timestamp, failure.file_path, failure.reason, failure.failure_count);
            }

            // Clearing DataSource first makes the grid rebuild its columns, so the widths below
            // are applied to the new columns by index.
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = sync_failure_table;
            dataGridView1.Columns[0].Width = 115;
            dataGridView1.Columns[1].Width = 425;
            dataGridView1.Columns[2].Width = 500;
            dataGridView1.Columns[3].Width = 100;
            this.Show();
        }

        /// <summary>
        /// Turns the Win32 result into 1 for success and 0 for failure. A failed interop call also
        /// returns 0.
        /// </summary>
        public int WriteINI(string Section, string Key, string Value, string thePath)
        {
            try
            {
                int Success = WritePrivateProfileString(Section, Key, Value, thePath);
                if (Success == 0)
                    return 0;
                else
                    return 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// The 255-character buffer truncates longer values. A missing key or file gives "".
        /// </summary>
        public string ReadINI(string Section, string Key, string thePath)
        {
            StringBuilder sb = new StringBuilder(255);
            int success = GetPrivateProfileString(Section, Key, "", sb, 255, thePath);

            return sb.ToString();
        }

        /// <summary>
        /// Returns the key as an int. When the value is missing or not numeric and a default other
        /// than -1 is given, that default is written into the INI and returned. A note file with no
        /// "top" key gets top=475 written and returns 475. With the -1 sentinel it returns 0 and
        /// writes nothing.
        /// </summary>
        public int ReadIntFromINI(string Section, string Key, string thePath, int set_default = -1)
        {
            StringBuilder sb = new StringBuilder(255);
            int success = GetPrivateProfileString(Section, Key, "", sb, 255, thePath);

            string str = sb.ToString();

            try
            {
                return Convert.ToInt32(str);
            }
            catch
            {
                if (set_default != -1)
                    WriteINI(Section, Key, set_default.ToString(), thePath);
                else
                    set_default = 0;
                return set_default;
            }
        }

        /// <summary>
        /// Appends a line with a local time of day and the message to today's log in WorkPath\log,
        /// named with a YYYYMMDD date built from two-digit month and day parts. Write errors are
        /// swallowed so that logging never stops a sync.
        /// </summary>
        public void Log_Write(string output)
        {
            string log_path = WorkPath + "\\log\\";
            // append to our welvetix_log_YYYYMMDD.log
            string cur_date = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("d2") + DateTime.Now.Day.ToString("d2");
            string log_file = log_path + "welvetix_log_" + cur_date + ".log";
                
            DateTime now = DateTime.Now;
            string kb_date_format = "HH:mm:ss.fff";
            string time_string = now.ToString(kb_date_format);

            string output_to_log = time_string + "\t\t" + output;

            if (!System.IO.Directory.Exists(log_path))
            {
                System.IO.Directory.CreateDirectory(log_path);
            }
            try
            {
                if (!File.Exists(log_file))
                {
                    // Create a file to write to.
                    using (StreamWriter sw = File.CreateText(log_file))
                    {
                        sw.WriteLine(output_to_log);
                    }
                }
                else
                {
                    using (StreamWriter sw = File.AppendText(log_file))
                    {
                        sw.WriteLine(output_to_log);
                    }
                }
            }
            catch
            {

            }
        }
    
        /// <summary>
        /// Collects every top-level file matching "*.txt*" in the text functions folder as a name
        /// and text pair. The name drops only the last extension, so "a.txt.bak" becomes "a.txt".
        /// The collection is posted as JSON in the "json" field. An empty folder posts "[]". The
        /// server's reply is returned, and callers treat anything but "success" as a failure.
        /// </summary>
        private string UpdateTextFunctions()
        {
            var searchOption = SearchOption.TopDirectoryOnly;
            List<Text_Function> text_function_collection = new List<Text_Function>();

            // get a list of all files in all subdirectories
            foreach (var filePath in Directory.EnumerateFiles(WorkPath + "\\text functions", "*.txt*", searchOption))
            {                
                Text_Function text_function = new Text_Function();
                
                text_function.name = Path.GetFileNameWithoutExtension(filePath);
                text_function.text = File.ReadAllText(filePath);

                text_function_collection.Add(text_function);
            }
                        
            string JSON = JsonConvert.SerializeObject(text_function_collection);

            NameValueCollection post_fields = new NameValueCollection();
            post_fields["id"] = this_user[0].guid;
            post_fields["json"] = JSON;
            post_fields["mac_address"] = this_user[0].mac_address;
            post_fields["machine_name"] = this_user[0].machine_name;
            post_fields["machine_id"] = this_user[0].machine_id;
                        
            Log_Write("Updating text functions in database...");
            string response = SendPostDataToWebPage("https://belnoto.example/u/data/upload/?type=text_functions", "POST", post_fields);
            Log_Write(response);

            return response;
        }

        /// <summary>
        /// Same as UpdateTextFunctions but for "*.kmcr*" files in the macros folder, sent to the
        /// macros upload type.
        /// </summary>
        private string UpdateMacros()
        {

            var searchOption = SearchOption.TopDirectoryOnly;
            List<Macro> macro_collection = new List<Macro>();
            // get a list of all files in all subdirectories
            foreach (var filePath in Directory.EnumerateFiles(WorkPath + "\\macros", "*.kmcr*", searchOption))
            {
                Macro macro = new Macro();
                macro.name = Path.GetFileNameWithoutExtension(filePath);
                macro.text = File.ReadAllText(filePath);

                macro_collection.Add(macro);

            }
                        
            string JSON = JsonConvert.SerializeObject(macro_collection);

            NameValueCollection post_fields = new NameValueCollection();
            post_fields["id"] = this_user[0].guid;
            post_fields["json"] = JSON;
            post_fields["mac_address"] = this_user[0].mac_address;
            post_fields["machine_name"] = this_user[0].machine_name;
            post_fields["machine_id"] = this_user[0].machine_id;
                        
            Log_Write("Updating macros in database...");
            string response = SendPostDataToWebPage("https://belnoto.example/u/data/upload/?type=macros", "POST", post_fields);
            Log_Write(response);
            return response;
        }

        /// <summary>
        /// Parses the file only to reject invalid JSON. The raw file text, not a re-serialized
        /// copy, is posted. On invalid JSON it returns a message naming the file, which ProcessFile
        /// records as the failure reason.
        /// </summary>
        private string UpdateKeywords(string KeywordsFile)
        {

            List<Keyword> keywords = new List<Keyword>();
            string JSONString = File.ReadAllText(KeywordsFile);

            try
            {
                keywords = JsonConvert.DeserializeObject<List<Keyword>>(JSONString);
            }
            catch 
            {
                string report_string = KeywordsFile + " is not valid JSON";
                Log_Write(report_string);
                return report_string; 
            }

            NameValueCollection post_fields = new NameValueCollection();
            post_fields["id"] = this_user[0].guid;
            post_fields["json"] = JSONString;
            post_fields["mac_address"] = this_user[0].mac_address;
            post_fields["machine_name"] = this_user[0].machine_name;
            post_fields["machine_id"] = this_user[0].machine_id;

            Log_Write("Updating keywords in database...");
            string response = SendPostDataToWebPage("https://belnoto.example/u/data/upload/?type=keywords", "POST", post_fields);

            Log_Write(response);

            return response;
        }

        /// <summary>
        /// Works like UpdateKeywords: checks that the text parses as a folder list, then posts the
        /// raw text to the folders upload type.
        /// </summary>
        private string UpdateFolders(string JSONFile)
        {

            List<Folder> folders = new List<Folder>();
            string JSONString = File.ReadAllText(JSONFile);
            
            try
            {
                folders = JsonConvert.DeserializeObject<List<Folder>>(JSONString);
            }
            catch
            {
                string report_string = JSONFile + " is not valid JSON";
                Log_Write(report_string);
                return report_string;
            }

            NameValueCollection post_fields = new NameValueCollection();
            post_fields["id"] = this_user[0].guid;
            post_fields["json"] = JSONString;
            post_fields["mac_address"] = this_user[0].mac_address;
            post_fields["machine_name"] = this_user[0].machine_name;
            post_fields["machine_id"] = this_user[0].machine_id;

            Log_Write("Updating " + JSONFile + " in database...");
            string response = SendPostDataToWebPage("https://belnoto.example/u/data/upload/?type=folders", "POST", post_fields);
            Log_Write(response);

            return response;
        }

        /// <summary>
        /// Posts the file's raw text to the letter commands upload type without parsing it first.
        /// </summary>
        private string UpdateLetterCommands(string JSONFile)
        {
            string JSONString = File.ReadAllText(JSONFile);

            NameValueCollection post_fields = new NameValueCollection();
            post_fields["id"] = this_user[0].guid;
            post_fields["json"] = JSONString;
            post_fields["mac_address"] = this_user[0].mac_address;
            post_fields["machine_name"] = this_user[0].machine_name;
            post_fields["machine_id"] = this_user[0].machine_id;

            Log_Write("Updating letter commands in database...");
            string response = SendPostDataToWebPage("https://belnoto.example/u/data/upload/?type=letter_commands", "POST", post_fields);
            Log_Write(response);

            return response;
        }

        /// <summary>
        /// Builds one JSON list of all top-level "*.txt*" notes, adding display settings from each
        /// note's matching .ini file. Notes without an .ini are logged and left out, and the rest
        /// are still sent. After the JSON, notes.ini and reminders.ini from notes\settings are
        /// uploaded. The first reply other than "success" stops the sequence and is returned.
        /// </summary>
        private string UpdateNotes()
        {

            var searchOption = SearchOption.TopDirectoryOnly;
            List<Note> note_collection = new List<Note>();
            // get a list of all files in all subdirectories
            foreach (var filePath in Directory.EnumerateFiles(WorkPath + "\\notes", "*.txt*", searchOption))
            {
                Note note = new Note();
                note.text = File.ReadAllText(filePath);
                                               
                note.name = Path.GetFileNameWithoutExtension(filePath);

                // look up the note's ini file to get the settings
                string note_ini_path = WorkPath + "\\notes\\" + note.name + ".ini";

                if (!File.Exists(note_ini_path))
                {
                    Log_Write("Error processing note: " + filePath + ". No matching INI file for the note settings.");
                    continue; // skip
                }

                // The ReadIntFromINI defaults are written back into the note's .ini when a key is
                // missing. ProcessFile skips notes .ini files, so those writes never trigger
                // uploads.
                note.backcolor = ReadINI("properties", "backcolor", note_ini_path);
                note.hiddenreminder = ReadIntFromINI("properties", "hiddenreminder", note_ini_path, 0);
                note.top = ReadIntFromINI("properties", "top", note_ini_path, 475);
                note.left = ReadIntFromINI("properties", "left", note_ini_path, 873);
                note.width = ReadIntFromINI("properties", "width", note_ini_path, 174);
                note.height = ReadIntFromINI("properties", "height", note_ini_path, 130);
                note.image = ReadINI("properties", "image", note_ini_path);
                note.textcolor = ReadINI("properties", "textcolor", note_ini_path);
                note.font = ReadINI("properties", "font", note_ini_path);
                note.size = ReadIntFromINI("properties", "size", note_ini_path, 9);
                note.bold = ReadINI("properties", "bold", note_ini_path);
                note.italic = ReadINI("properties", "italic", note_ini_path);
                note.underline = ReadINI("properties", "underline", note_ini_path);
                note.sound = ReadIntFromINI("properties", "sound", note_ini_path, 1);
                note.sound_loop = ReadIntFromINI("properties", "sound_loop", note_ini_path, 0);
                note.on_top = ReadIntFromINI("properties", "on_top", note_ini_path, 0);
                note.hidden = ReadIntFromINI("properties", "hidden", note_ini_path, 0);

                note_collection.Add(note);
            }

            string JSON = JsonConvert.SerializeObject(note_collection);

            NameValueCollection post_fields = new NameValueCollection();
            post_fields["id"] = this_user[0].guid;
            post_fields["json"] = JSON;
            post_fields["mac_address"] = this_user[0].mac_address;
            post_fields["machine_name"] = this_user[0].machine_name;
            post_fields["machine_id"] = this_user[0].machine_id;

            Log_Write("Updating notes in database...");
            string response = SendPostDataToWebPage("https://belnoto.example/u/data/upload/?type=notes", "POST", post_fields);
            Log_Write(response);
            if (response != "success")
                return response;

            // also upload notes.ini and reminders.ini            
            post_fields = new NameValueCollection();
            post_fields.Add("id", this_user[0].guid);
            post_fields.Add("mac_address", this_user[0].mac_address);
            post_fields.Add("machine_name", this_user[0].machine_name);
            post_fields.Add("machine_id", this_user[0].machine_id);

            Log_Write("Uploading notes.ini...");
            // Unlike single-file uploads in ProcessFile, these two requests carry no
            // adjusted_filename query.
            response = HttpUploadFile("https://belnoto.example/u/data/upload/file.php", WorkPath + "\\notes\\settings\\notes.ini", "file", "text/plain", post_fields);
            Log_Write(response);
            if (response != "success")
                return response;

            Log_Write("Uploading reminders.ini...");
            response = HttpUploadFile("https://belnoto.example/u/data/upload/file.php", WorkPath + "\\notes\\settings\\reminders.ini", "file", "text/plain", post_fields);
            Log_Write(response);
            return response;
        }
        
        /// <summary>
        /// Only "post" (in any letter case) sends anything. WebClient.UploadValues sends the fields
        /// form-encoded, and the reply bytes are decoded as UTF-8. Any other method returns "".
        /// Exceptions return "Error occurred: ..." text, which callers treat as a failure because
        /// it is not "success".
        /// </summary>
        public string SendPostDataToWebPage(string web_page, string request_method, NameValueCollection values)
        {
            try
            {
                // request_method is either "get" or "post"
                if (request_method.ToLower() == "post")
                {
                    using (var client = new WebClient())
                    {
                        var response = client.UploadValues(web_page, values);
                        string final_response = System.Text.Encoding.UTF8.GetString(response);

                        return final_response;
                    }
                }
            }
            catch (Exception ex)
            {
                return "Error occurred: " + ex.Message;
            }

            return "";
        }

        /// <summary>
        /// Only "get" (in any letter case) sends a request, and it returns the page body as a
        /// string. Any other method returns "", and exceptions return their message as error text.
        /// </summary>
        public string SendGetDataToWebPage(string web_page, string request_method)
        {
            try
            {
                // request_method is either "get" or "post"
                if (request_method.ToLower() == "get")
                {
                    // GET
                    using (var client = new WebClient())
                    {
                        return client.DownloadString(web_page);
                    }
                }
            }
            catch (Exception ex)
            {
                return "Error occurred: " + ex.Message; 
            }

            return "";
        }

        /// <summary>
        /// Saves the resource at web_path to local_path and returns "success", or error text if the
        /// download throws.
        /// </summary>
        public string HttpDownloadFile(string web_path, string local_path)
        {
            try
            {
                WebClient Client = new WebClient();

                Client.DownloadFile(web_path, local_path);
                return "success";
            }
            catch (Exception x)
            {
                return "Error downloading file: " + x.Message;
            }            
        }


        /// <summary>
        /// Builds a multipart/form-data body by hand: each field in nvc as its own part, then the
        /// file part with the given content type, then the closing boundary. A non-success HTTP
        /// status makes GetResponse throw, and the message comes back as "Error uploading file:
        /// ..." text. On success the server's reply body is returned.
        /// </summary>
        public string HttpUploadFile(string url, string file, string paramName, string contentType, NameValueCollection nvc)
        {
            try
            {
                // The boundary comes from the current tick count in hex, so it changes with each
                // request.
                string formDataBoundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
                // The leading CRLF also ends the previous part's content. Before the first part it
                // only adds a preamble line, which multipart allows.
                byte[] boundaryBytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + formDataBoundary + "\r\n");

                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.ContentType = "multipart/form-data; boundary=" + formDataBoundary;
                webRequest.Method = "POST";
                webRequest.KeepAlive = true;
                webRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;

                Stream requestStream = webRequest.GetRequestStream();

                string formItemTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";

                foreach (string key in nvc.Keys)
                {
                    requestStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                    string formItem = string.Format(formItemTemplate, key, nvc[key]);
                    byte[] formItemBytes = System.Text.Encoding.UTF8.GetBytes(formItem);
                    requestStream.Write(formItemBytes, 0, formItemBytes.Length);
                }

                requestStream.Write(boundaryBytes, 0, boundaryBytes.Length);

                string headerTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
                // The filename attribute carries the full local path exactly as passed in.
                string header = string.Format(headerTemplate, paramName, file, contentType);
                byte[] headerBytes = System.Text.Encoding.UTF8.GetBytes(header);
                requestStream.Write(headerBytes, 0, headerBytes.Length);

                using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    byte[] buffer = new byte[4096];
                    int bytesRead = 0;
                    // Streams the file in 4 KB chunks instead of loading it all into memory.
                    while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        requestStream.Write(buffer, 0, bytesRead);
                    }
                }

                // The trailing "--" marks the end of the multipart body.
                byte[] trailer = System.Text.Encoding.ASCII.GetBytes("\r\n--" + formDataBoundary + "--\r\n");
                requestStream.Write(trailer, 0, trailer.Length);
                requestStream.Close();

                WebResponse wresp = null;
                try
                {
                    wresp = webRequest.GetResponse();
                    Stream responseStream = wresp.GetResponseStream();
                    StreamReader reader = new StreamReader(responseStream);
                    return reader.ReadToEnd();
                }
                catch (Exception ex)
                {
                    if (wresp != null)
                    {
                        wresp.Close();
                        wresp = null;
                    }
                    return "Error uploading file: " + ex.Message;
                }
                finally
                {
                    if (wresp != null)
                        wresp.Close();
                    webRequest = null;
                }
            }
            catch (Exception x)
            {
                return "Error uploading file: " + x.Message;
            }
        }

        private void btnLog_Click(object sender, EventArgs e)
        {
            // open log folder
            System.Diagnostics.Process.Start(WorkPath + "\\log");
        }

        /// <summary>
        /// Wired to btnHide, which the designer also makes the AcceptButton and CancelButton, so
        /// Enter and Escape hide the window as well.
        /// </summary>
        private void btnHide_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// The snooze period starts when the item is picked. Picking the item that is already
        /// selected does not fire this event, so the snooze is not extended.
        /// </summary>
        private void cmbDoNotWarnUntil_SelectedIndexChanged(object sender, EventArgs e)
        {
            string do_not_warn_for = cmbDoNotWarnUntil.SelectedItem.ToString();
            if (do_not_warn_for == "15 minutes from now.")
                do_not_warn_until = DateTime.Now.AddMinutes(15);
            else if (do_not_warn_for == "30 minutes from now.")
                do_not_warn_until = DateTime.Now.AddMinutes(30);
            else if (do_not_warn_for == "1 hour from now.")
                do_not_warn_until = DateTime.Now.AddHours(1);
            else if (do_not_warn_for == "4 hours from now.")
                do_not_warn_until = DateTime.Now.AddHours(4);
            else if (do_not_warn_for == "8 hours from now.")
                do_not_warn_until = DateTime.Now.AddHours(8);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://belnoto.example/pro/sync");
        }

        /// <summary>
        /// Application.Exit closes forms with CloseReason.ApplicationExitCall, so
        /// frmMain_FormClosing does not cancel it and the process ends.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void viewLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // log file name structure is welvetix_log_YYYYMMDD.log

            // look up the file that matches the current date   
            string cur_date = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("d2") + DateTime.Now.Day.ToString("d2");
            string log_file = WorkPath + "\\log\\welvetix_log_" + cur_date + ".log";

            if (File.Exists(log_file))
                Process.Start(log_file);
            else
                MessageBox.Show("The log file for today does not exist yet.", "WelveTix");
        }

        /// <summary>
        /// Checks the INI rather than the field to decide whether a sync has ever run. Answering
        /// Yes moves the watermark 30 years back in memory only. The next tick then reconsiders
        /// every file, but files whose content matches their inventory copy still return "success"
        /// without uploading.
        /// </summary>
        private void lastSyncTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string lastModifiedTime_str = ReadINI("settings", "lastModifiedTime", SyncSettingsINI);
            DialogResult result;
            if (lastModifiedTime_str.Length == 0)
            {
                result = MessageBox.Show("Your settings have not been synced yet. Do you want to sync now?", "WelveTix", MessageBoxButtons.YesNo);
            }
            else
            {
                result = MessageBox.Show("Last sync time was " + lastModifiedTime.ToString() + ". Do you want to resync now?", "WelveTix", MessageBoxButtons.YesNo);
            }

            if (result == DialogResult.Yes)
            {
                lastModifiedTime = DateTime.Now.AddYears(-30);
                Log_Write("User chose to resync now.");
            }
        }

        private void errorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Show_Failures_In_Grid();
        }

        private void viewLogFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(WorkPath + "\\log");
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window from the title bar only hides it, so the tray icon and the timer
            // keep running.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The message registered in the constructor opens the sync dialog. The message is
            // still passed on to the base handler.
            if (m.Msg == this.msg)
            {
                Sync_This_Device();
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Stops the timer so that no tick uploads while the sync dialog is open. Afterwards the
        /// timer is restarted only if background sync was enabled. The dialog starts with
        /// suggested_machine selected when its list holds it.
        /// </summary>
        public void Sync_This_Device(string suggested_machine = "")
        {
            this.timer1.Enabled = false;
            Log_Write("Sync this device window opening. Stopping timer.");

            frmSyncThisDevice frm = new frmSyncThisDevice(this, suggested_machine);
            frm.ShowDialog();

            Log_Write("Sync this device window has closed. Starting timer.");
            if (run_sync_in_background)
                this.timer1.Enabled = true;
            
        }

        /// <summary>
        /// Hides the form once more after it is first shown, and sets the designed size so that
        /// later Show() calls display the grid at full size.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            this.Visible = false;
            this.Width = 1204;
            this.Height = 614;
        }
    }
}
