/*
 * Gives each test a fresh work folder whose options.ini records version 550, and starts the
 * account service before the test runs. Tests then either start the program as a separate process
 * or construct its main form in-process. Dialogs the form opens are answered by Ui handlers queued
 * in the order the forms appear. The tests cover the start-up version check, restoring the sync
 * watermark, loading saved failures, pruning old logs, sign-in and session saving, retrying a lost
 * connection, and the checks on a new machine ID.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using WelveTix;
using Xunit;

// A fresh work folder at version 550 and the account service running, for each WelveTix test.
public abstract class WelveTixFixture : IDisposable
{
    protected readonly string work;
    /// <summary>
    /// A random eight-character suffix gives each fixture its own machine folder at the service, so
    /// stored files from different tests do not meet.
    /// </summary>
    protected readonly string machine = "office-" + Guid.NewGuid().ToString("N").Substring(0, 8);

    protected WelveTixFixture()
    {
        // Version 550 is the lowest a work folder may have. The first test shows that 540 is
        // refused.
        work = Ui.Fresh_Work_Folder("[options]\r\ncurrent_version=550\r\n");
        AccountService.Start();
    }

    public void Dispose()
    {
        AccountService.Start();
        // The open forms are copied to a list first because disposing a form removes it from
        // Application.OpenForms while the loop runs.
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            form.Dispose();
    }

    protected static void SignIn(frmLogin login, string password)
    {
        login.txtEmail.Text = "ann@example.com";
        login.txtPassword.Text = password;
        // PerformClick runs the sign-in handler at once, so a wrong password's message box is
        // answered before the second call.
        login.btnSignIn.PerformClick();
    }

    // Starts WelveTix with the sign-in form closed unanswered, then sets the signed-in state
    // itself, since the stand-in never grants the sync licence.
    protected frmMain Start_Behind_The_Licence(Ui ui, string machine_id = null)
    {
        // Closing the sign-in form unanswered leaves sync_response at "false", which the next
        // assertion checks before the fields are overwritten.
        ui.Then<frmLogin>(login => login.Close());
        frmMain main = new frmMain("");
        Assert.Equal("false", main.sync_response);
        // machines_running_sync lists "office" and "laptop", the entries the sync dialog offers in
        // the sync tests.
        main.this_user = new List<user> { new user { guid = AccountService.Guid_Ann, user_id = "101", machine_id = machine_id ?? machine, machine_name = "test", mac_address = "A1B2C3D4E5F6", machines_running_sync = "office,laptop" } };
        main.sync_response = "true";
        main.connected_to_internet = true;
        // These flags let each tick do its upload work without a connection check.
        main.run_sync_in_background = true;
        main.Show(); // as Application.Run does: the first showing hides it again
        // DoEvents runs the messages queued by Show, so the form is hidden again before the test
        // ticks.
        Application.DoEvents();
        return main;
    }
}

public class WelveTixTests : WelveTixFixture
{
    [Fact]
    public void A_work_folder_below_version_550_is_refused()
    {
        File.WriteAllText(work + "/options.ini", "[options]\r\ncurrent_version=540\r\n");
        // The program runs as its own mono process, since refusing the folder keeps it waiting
        // rather than returning.
        System.Diagnostics.Process welvetix = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "Welvetix.exe") { UseShellExecute = false });
        try
        {
            // A false result means the process is still running after four seconds.
            Assert.False(welvetix.WaitForExit(4000));
            // The inventory folder is made before the version check, but no sync.ini or log folder
            // is created.
            Assert.True(Directory.Exists(work + "/sync/inventory"));
            Assert.False(File.Exists(work + "/sync/sync.ini"));
            Assert.False(Directory.Exists(work + "/log"));
        }
        finally
        {
            // The process is killed in finally so it does not outlive a failing assertion.
            welvetix.Kill();
        }
    }

    [Fact]
    public void The_first_start_sets_the_watermark_back_loads_failures_and_deletes_old_logs()
    {
        Directory.CreateDirectory(work + "/log");
        File.WriteAllText(work + "/log/old.log", "old");
        File.SetLastWriteTime(work + "/log/old.log", DateTime.Now.AddDays(-31)); // Mono reads the creation time from it
        File.WriteAllText(work + "/log/recent.log", "recent");
        Directory.CreateDirectory(work + "/sync");
        // A saved failure with a count of 3 must come back with the same count.
        File.WriteAllText(work + "/sync/failures.json", "[{\"file_path\":\"" + work + "/a.txt\",\"reason\":\"refused\",\"failure_count\":3}]");
        using (Ui ui = new Ui())
        {
            ui.Then<frmLogin>(login => login.Close());
            frmMain main = new frmMain("");
            Assert.True(Directory.Exists(work + "/sync/inventory"));
            // With no sync.ini, the watermark starts thirty years back, within a minute either
            // way.
            Assert.InRange(main.lastModifiedTime, DateTime.Now.AddYears(-30).AddMinutes(-1), DateTime.Now.AddYears(-30).AddMinutes(1));
            // The watermark is stored in DateTime's default string form, so the comparison is on
            // strings.
            Assert.Equal(main.lastModifiedTime.ToString(), main.ReadINI("settings", "lastModifiedTime", main.SyncSettingsINI));
            Assert.Equal(3, main.sync_failures.Single().failure_count);
            Assert.Equal("1 errors", Ui.Get<ToolStripMenuItem>(main, "errorsToolStripMenuItem").Text);
            Assert.False(File.Exists(work + "/log/old.log"));
            Assert.True(File.Exists(work + "/log/recent.log"));
        }
    }

    [Fact]
    public void A_later_start_restores_the_watermark_unless_failures_json_is_corrupt()
    {
        Directory.CreateDirectory(work + "/sync");
        DateTime saved = DateTime.Now.AddDays(-2);
        // The saved time is compared by its string form because writing it to the ini drops
        // fractions of a second.
        File.WriteAllText(work + "/sync/sync.ini", "[settings]\r\nlastModifiedTime=" + saved + "\r\n");
        using (Ui ui = new Ui())
        {
            ui.Then<frmLogin>(login => login.Close());
            frmMain main = new frmMain("");
            Assert.Equal(saved.ToString(), main.lastModifiedTime.ToString());

            // A corrupt failures.json is deleted on the next start. The failures list starts
            // empty, and the watermark goes back to thirty years.
            File.WriteAllText(work + "/sync/failures.json", "{not json");
            ui.Then<frmLogin>(login => login.Close());
            main = new frmMain("");
            Assert.True(main.lastModifiedTime < DateTime.Now.AddYears(-29));
            Assert.Empty(main.sync_failures);
            Assert.False(File.Exists(work + "/sync/failures.json"));
        }
    }

    [Fact]
    public void Signing_in_refuses_a_wrong_password_saves_the_session_and_leads_to_the_download_choice()
    {
        using (Ui ui = new Ui())
        {
            string[] machines = null;
            bool add_machine_open = true;
            List<object> chosen = new List<object>();
            Action<frmSyncThisDevice> note_choice = sync =>
            {
                chosen.Add(sync.lstPreviouslySyncedMachine.SelectedItem);
                sync.Close();
            };
            // Handlers are matched in queue order: the sign-in form, then the machine form, then
            // one sync dialog for each Continue click.
            ui.Then<frmLogin>(login => { SignIn(login, "wrong"); SignIn(login, "ann-secret"); })
              .Then<frmMachine>(machine =>
              {
                  // With the machine form on, neither adding a machine nor its text box should be
                  // open.
                  add_machine_open = machine.rdoAddMachine.Enabled || machine.txtAddMachine.Enabled;
                  ListBox list = Ui.Get<ListBox>(machine, "lstPreviouslySyncedMachine");
                  machines = list.Items.Cast<string>().ToArray();
                  Ui.Get<RadioButton>(machine, "rdoDownloadSettings").Checked = true;
                  // The first Continue is clicked without a selection made here, and the first
                  // sync dialog shows "office" selected. The second click follows the choice of
                  // "laptop".
                  Ui.Call(machine, "btnContinue_Click");
                  list.SelectedItem = "laptop";
                  Ui.Call(machine, "btnContinue_Click");
              })
              .Then(note_choice)
              .Then(note_choice);
            frmMain main = new frmMain("");
            Assert.Contains("The email address or password is incorrect.", ui.Messages);
            Assert.Equal("cannot run sync", main.sync_response);
            // After the download choice, constructing the main form ends with it disposed.
            Assert.True(main.IsDisposed);
            Assert.False(add_machine_open);
            Assert.Equal(new[] { "office", "laptop" }, machines);
            Assert.Equal(new object[] { "office", "laptop" }, chosen);
            Assert.Equal("sync_session", main.ReadINI("login", "session_key", main.SyncSettingsINI));

            // Is_Sync_Logged_In fills this_user again from the saved session, with the MAC address
            // taken from global_mac_address, although it still answers "cannot run sync".
            main.this_user.Clear();
            Assert.Equal("cannot run sync", new frmLogin(main).Is_Sync_Logged_In());
            Assert.Equal(AccountService.Guid_Ann, main.this_user[0].guid);
            Assert.Equal(main.global_mac_address, main.this_user[0].mac_address);
        }
    }

    [Fact]
    public void With_the_service_down_the_timer_retries_at_the_minute_and_tells_the_user_after_ten_retries()
    {
        using (Ui ui = new Ui())
        {
            // Signing in with the service up saves a session, which the second form below then
            // tries to use.
            ui.Then<frmLogin>(login => SignIn(login, "ann-secret"));
            new frmMain("");
            AccountService.Stop();
            frmMain main = new frmMain("");
            Assert.Equal("cannot connect to internet", main.sync_response);
            Assert.False(main.connected_to_internet);
            Assert.True(main.timer1.Enabled);

            // At 5 the tick does not retry. At 12, the minute-level tick, it does.
            main.timer_increment_this_minute = 5;
            Ui.Call(main, "timer1_Tick");
            Assert.Equal(0, main.retry_internet_connection_count);
            main.timer_increment_this_minute = 12;
            Ui.Call(main, "timer1_Tick");
            Assert.Equal(1, main.retry_internet_connection_count);
            Assert.False(main.connected_to_internet);

            bool told = false;
            ui.Then<frmInternetConnection>(form => { told = true; form.Close(); });
            // Past ten retries the next minute-level tick shows the connection form, and the count
            // starts again at 1.
            main.retry_internet_connection_count = 11;
            Ui.Call(main, "timer1_Tick");
            Assert.True(told);
            Assert.Equal(1, main.retry_internet_connection_count);
        }
    }

    [Fact]
    public void Adding_this_machine_checks_its_ID_and_the_service_refuses_it()
    {
        using (Ui ui = new Ui())
        {
            ui.Then<frmLogin>(login => SignIn(login, "ann-secret"));
            frmMain main = new frmMain("");
            // This state is the one in which frmMachine offers to add this machine.
            main.sync_response = "yes but has never run sync";
            frmMachine machine = new frmMachine(main);
            machine.Show();
            // The three IDs hold a comma, a slash, and 31 characters. Each gives its own message,
            // and no machine ID file is written.
            foreach (string id in new[] { "home,2", "home/2", new string('h', 31) })
            {
                machine.txtAddMachine.Text = id;
                Ui.Call(machine, "btnContinue_Click");
            }
            Assert.Equal(new[] { "Machine ID cannot contain commas. Please remove commas from the text field.", "Machine ID cannot contain slashes.", "Machine ID cannot be more than 30 characters." }, ui.Messages);
            Assert.False(File.Exists(main.machine_id_path));

            ui.Messages.Clear();
            // A No answer to the duplicate warning leaves the ID unsaved. "Office" matches the
            // existing "office" despite the case.
            ui.Answer(DialogResult.No);
            machine.txtAddMachine.Text = "Office";
            Ui.Call(machine, "btnContinue_Click");
            Assert.StartsWith("WARNING: The machine ID you specified matches an existing machine ID.", ui.Messages.Single());
            Assert.False(File.Exists(main.machine_id_path));

            // Surrounding spaces are trimmed before the ID is saved. The licence refusal then
            // leaves the machine list unchanged and turns off background sync.
            machine.txtAddMachine.Text = " home ";
            Ui.Call(machine, "btnContinue_Click");
            Assert.Equal("home", File.ReadAllText(main.machine_id_path));
            Assert.Equal("There is no licence available to run sync on another machine.", ui.Messages.Last());
            Assert.Equal("office,laptop", main.this_user[0].machines_running_sync);
            Assert.False(main.run_sync_in_background);
        }
    }
}
