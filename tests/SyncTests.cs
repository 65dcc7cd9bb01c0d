/*
 * Drives the program's sync timer against the account service and checks what the service stores
 * and what lands in the work folder. Each test starts the main form with a signed-in user set
 * directly, writes files with Write, runs single ticks with Tick, and reads the results back
 * through Stored, Logged and the form's fields. Stored looks under the service's storage for the
 * user's machine, which defaults to the fixture's random machine ID. Sync_From runs the download
 * path on a second form and a second work folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelveTix;
using Xunit;

public class SyncTests : WelveTixFixture
{
    /// <summary>
    /// Builds the service's storage path as storage root, user GUID, machine ID, then the relative
    /// path. It returns null rather than throwing when nothing was stored, so tests can assert that
    /// an upload did not happen.
    /// </summary>
    private string Stored(string path, string machine_id = null)
    {
        string file = Path.Combine(AccountService.Storage, AccountService.Guid_Ann, machine_id ?? machine, path);
        return File.Exists(file) ? File.ReadAllText(file) : null;
    }

    private void Write(string path, string text)
    {
        // The parent folder is created first because paths such as "notes/settings/notes.ini"
        // point below folders the fresh work folder does not have.
        Directory.CreateDirectory(Path.GetDirectoryName(work + "/" + path));
        File.WriteAllText(work + "/" + path, text);
    }

    private int Logged(string line)
    {
        // Log lines end in an empty field and then the message, so the match is on two tabs plus
        // the text. Counting across every file in the log folder keeps the count right if a tick
        // starts a new log file.
        return Directory.GetFiles(work + "/log").SelectMany(File.ReadAllLines).Count(l => l.EndsWith("\t\t" + line));
    }

    private static void Tick(frmMain main)
    {
        // Ui.Call passes a null sender and EventArgs.Empty to the two-parameter handler, so the
        // tick runs synchronously on the test thread.
        Ui.Call(main, "timer1_Tick");
    }

    // Opens the sync dialog as the tray's message does and syncs from the chosen machine; the
    // dialog starts belnoto.exe again at the end, which the test then ends.
    private static void Sync_From(Ui ui, frmMain main, string machine_id)
    {
        // The handler is queued before the dialog exists. Ui runs it by BeginInvoke once the
        // dialog shows modally, so the selection and click happen inside the dialog's own message
        // loop.
        ui.Then<frmSyncThisDevice>(sync =>
        {
            sync.lstPreviouslySyncedMachine.SelectedItem = machine_id;
            Ui.Call(sync, "btnSyncThisDevice_Click");
        });
        try
        {
            main.Sync_This_Device();
        }
        finally
        {
            // This runs in finally so the restarted process is ended even when Sync_This_Device
            // throws.
            Ui.Kill("belnoto.exe");
        }
    }

    [Fact]
    public void A_changed_file_goes_up_alone_once_and_is_deleted_at_the_service_when_gone()
    {
        using (Ui ui = new Ui())
        {
            frmMain main = Start_Behind_The_Licence(ui);
            // A file in a subfolder and a file whose own name holds a double underscore. This
            // shows how inventory names, which flatten "/" to "__", meet names that already
            // contain it.
            Write("scripts/start.bat", "echo one");
            Write("two__parts.txt", "kept");
            Tick(main);
            Assert.Equal("echo one", Stored("files/scripts/start.bat"));
            // Files under the sync folder and log files are not uploaded, although they sit in the
            // work folder.
            Assert.Null(Stored("files/sync/sync.ini"));
            Assert.Null(Stored("files/log/" + Path.GetFileName(Directory.GetFiles(work + "/log")[0])));
            Assert.True(File.Exists(work + "/sync/inventory/scripts__start.bat"));

            // Moving the write time forward makes the file count as changed again on the next
            // tick.
            File.SetLastWriteTime(work + "/scripts/start.bat", DateTime.Now.AddSeconds(5));
            Tick(main);
            // The expected message uses WorkPath with backslashes. Exactly one such line is
            // expected over both ticks.
            Assert.Equal(1, Logged("Uploading file, " + main.WorkPath + "\\scripts\\start.bat..."));

            File.Delete(work + "/scripts/start.bat");
            // At 12 the tick does its once-a-minute work, which the retry test also relies on.
            // Here that work finds the deleted file and removes it at the service and from the
            // inventory.
            main.timer_increment_this_minute = 12;
            Tick(main);
            Assert.Null(Stored("files/scripts/start.bat"));
            Assert.False(File.Exists(work + "/sync/inventory/scripts__start.bat"));
            // The service stores "two__parts.txt" as files/two/parts.txt. The file is kept because
            // it still exists locally, and its inventory entry stays.
            Assert.Equal("kept", Stored("files/two/parts.txt"));
            Assert.True(File.Exists(work + "/sync/inventory/two__parts.txt"));
        }
    }

    [Fact]
    public void Each_bulk_kind_goes_up_once_per_tick()
    {
        // One file of each bulk kind, plus two macros and two text functions, to show that several
        // files of a kind go up together.
        Write("keywords.json", "[{\"keyword\":\"mail\"}]");
        Write("folders.json", "[{\"folder\":\"/docs\"}]");
        Write("lettercommands.json", "[{\"letter\":\"g\"}]");
        Write("macros/one.kmcr", "m1");
        Write("macros/two.kmcr", "m2");
        Write("notes/todo.txt", "buy milk");
        Write("notes/todo.ini", "[properties]\r\ntop=10\r\nbackcolor=yellow\r\n");
        Write("notes/settings/notes.ini", "[notes]\r\ncount=1\r\n");
        Write("notes/settings/reminders.ini", "[reminders]\r\n");
        Write("text functions/sig.txt", "Regards");
        Write("text functions/date.txt", "today");
        using (Ui ui = new Ui())
        {
            frmMain main = Start_Behind_The_Licence(ui);
            Tick(main);
            Assert.Equal("[{\"keyword\":\"mail\"}]", Stored("keywords.json"));
            Assert.Equal("[{\"folder\":\"/docs\"}]", Stored("folders.json"));
            // lettercommands.json is stored under the name letter_commands.json.
            Assert.Equal("[{\"letter\":\"g\"}]", Stored("letter_commands.json"));
            // The macros folder is packed into one macros.json array. The texts are sorted because
            // the array's order is not relied on.
            Assert.Equal(new[] { "m1", "m2" }, Newtonsoft.Json.JsonConvert.DeserializeObject<Macro[]>(Stored("macros.json")).Select(m => m.text).OrderBy(t => t));
            // A note's text file and its ini of the same base name become a single entry. The
            // ini's [properties] values, for example top=10, turn into fields.
            Note note = Newtonsoft.Json.JsonConvert.DeserializeObject<Note[]>(Stored("notes.json")).Single();
            Assert.Equal("buy milk", note.text);
            Assert.Equal(10, note.top);
            Assert.Equal("yellow", note.backcolor);
            // Files under notes/settings are uploaded as plain files, not packed into notes.json.
            Assert.Equal("[notes]\r\ncount=1\r\n", Stored("files/notes/settings/notes.ini"));
            Assert.NotNull(Stored("files/notes/settings/reminders.ini"));
            Assert.Equal(2, Newtonsoft.Json.JsonConvert.DeserializeObject<Text_Function[]>(Stored("text_functions.json")).Length);
            // One log line per kind after a single tick shows that each kind was sent in one
            // request.
            Assert.Equal(1, Logged("Updating macros in database..."));
            Assert.Equal(1, Logged("Updating notes in database..."));
            Assert.Equal(1, Logged("Updating text functions in database..."));
            Assert.Empty(main.sync_failures);
        }
    }

    [Fact]
    public void Invalid_JSON_and_a_file_over_the_limit_become_failures_until_a_retry_succeeds()
    {
        Write("keywords.json", "{not a list");
        // 5,000,001 ASCII characters, so the file is one byte over five million.
        Write("big.dat", new string('x', 5000001));
        using (Ui ui = new Ui())
        {
            frmMain main = Start_Behind_The_Licence(ui);
            Tick(main);
            // Both problems become failures in one tick. They are shown in the menu text and the
            // grid, the main form is made visible, and they are written to failures.json.
            Assert.Equal(2, main.sync_failures.Count);
            Assert.Contains(main.sync_failures, f => f.reason == main.WorkPath + "\\keywords.json is not valid JSON");
            Assert.Contains(main.sync_failures, f => f.reason.StartsWith("File size is too large to upload."));
            Assert.Equal("2 errors", Ui.Get<ToolStripMenuItem>(main, "errorsToolStripMenuItem").Text);
            Assert.True(main.Visible);
            Assert.Equal(2, Ui.Get<DataGridView>(main, "dataGridView1").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            Assert.Equal(2, Newtonsoft.Json.JsonConvert.DeserializeObject<Sync_Failure[]>(File.ReadAllText(work + "/sync/failures.json")).Length);
            // The invalid keywords file is not uploaded.
            Assert.Null(Stored("keywords.json"));

            // Once both causes are gone, the next tick clears the list and writes an empty JSON
            // array to failures.json.
            Write("keywords.json", "[]");
            File.Delete(work + "/big.dat");
            Tick(main);
            Assert.Empty(main.sync_failures);
            Assert.Equal("[]", Stored("keywords.json"));
            Assert.Equal("[]", File.ReadAllText(work + "/sync/failures.json"));

            // A file locked while it is read ends only that tick.
            Write("keywords.json", "[{\"keyword\":\"news\"}]");
            using (File.Open(work + "/keywords.json", FileMode.Open, FileAccess.Read, FileShare.None))
                Tick(main);
            // This tick, with the lock released, is the one that uploads.
            Tick(main);
            Assert.Equal("[{\"keyword\":\"news\"}]", Stored("keywords.json"));
        }
    }

    [Fact]
    public void The_snooze_holds_the_grid_back_and_the_minute_quota_holds_a_tick_back()
    {
        using (Ui ui = new Ui())
        {
            frmMain main = Start_Behind_The_Licence(ui);
            // Choosing the combo entry sets do_not_warn_until an hour ahead.
            Ui.Get<ComboBox>(main, "cmbDoNotWarnUntil").SelectedItem = "1 hour from now.";
            Assert.InRange(main.do_not_warn_until, DateTime.Now.AddMinutes(59), DateTime.Now.AddMinutes(61));
            Write("big.dat", new string('x', 5000001));
            Tick(main);
            Assert.Single(main.sync_failures);
            // The failure is still recorded, but while the snooze holds the main form stays
            // hidden.
            Assert.False(main.Visible);

            // One over the per-minute maximum makes this tick skip its sync work, so the held file
            // is not uploaded.
            main.sync_count_this_minute = main.max_number_of_times_to_sync_per_minute + 1;
            Write("scripts/held.bat", "held");
            Tick(main);
            Assert.Null(Stored("files/scripts/held.bat"));
            // The minute-level tick lets the held file go up.
            main.timer_increment_this_minute = 12;
            Tick(main);
            Assert.Equal("held", Stored("files/scripts/held.bat"));
        }
    }

    [Fact]
    public void Sync_this_device_brings_one_machine_s_settings_into_another_fresh_work_folder()
    {
        Write("keywords.json", "[{\"keyword\":\"mail\"}]");
        Write("folders.json", "[]");
        Write("lettercommands.json", "[{\"letter\":\"g\"}]");
        Write("macros/one.kmcr", "m1");
        Write("notes/todo.txt", "buy milk");
        Write("notes/todo.ini", "[properties]\r\ntop=10\r\n");
        Write("notes/settings/notes.ini", "[notes]\r\n");
        Write("notes/settings/reminders.ini", "[reminders]\r\n");
        Write("text functions/sig.txt", "Regards");
        Write("scripts/start.bat", "echo one");
        using (Ui ui = new Ui())
        {
            frmMain office = Start_Behind_The_Licence(ui, "office");
            Tick(office);
            // This posts a macros upload straight to the service under machine "laptop". One
            // entry's name climbs out of the macros folder and one is plain, so the later download
            // can be checked for where each lands.
            Assert.Equal("success", office.SendPostDataToWebPage("https://belnoto.example/u/data/upload/?type=macros", "POST", new System.Collections.Specialized.NameValueCollection { { "id", AccountService.Guid_Ann }, { "machine_id", "laptop" }, { "json", "[{\"name\":\"..\\\\..\\\\evil\",\"text\":\"evil\"},{\"name\":\"good\",\"text\":\"m2\"}]" } }));

            // A second fixture makes its own fresh work folder and points ApplicationData there.
            // The laptop form below therefore works in a separate folder.
            SyncTests other = new SyncTests();
            string second = other.work;
            Belnoto.Program.Start().Dispose();
            frmMain laptop = other.Start_Behind_The_Licence(ui, "laptop");
            // This downloads the office machine's settings into the empty second folder.
            Sync_From(ui, laptop, "office");
            Assert.Equal("[{\"keyword\":\"mail\"}]", File.ReadAllText(second + "/keywords.json"));
            Assert.Equal("[{\"letter\":\"g\"}]", File.ReadAllText(second + "/lettercommands.json"));
            Assert.Equal("m1", File.ReadAllText(second + "/macros/one.kmcr"));
            Assert.Equal("buy milk", File.ReadAllText(second + "/notes/todo.txt"));
            // Note properties come back as an ini file, not as the JSON they were stored in.
            Assert.Equal("10", laptop.ReadINI("properties", "top", second + "\\notes\\todo.ini"));
            Assert.Equal("Regards", File.ReadAllText(second + "/text functions/sig.txt"));
            Assert.Equal("echo one", File.ReadAllText(second + "/scripts/start.bat"));
            // A single backup folder is made before the download writes its files.
            Assert.Single(Directory.GetDirectories(second + "/sync/backup"));
            Assert.True(laptop.timer1.Enabled);
            // Files just brought in by the download are not uploaded again under "laptop" on the
            // next tick.
            Tick(laptop);
            Assert.Null(Stored("keywords.json", "laptop"));
            Assert.Null(Stored("files/scripts/start.bat", "laptop"));

            // Syncing from laptop's own entry fetches the macros posted above.
            Sync_From(ui, laptop, "laptop");
            Assert.Equal("m2", File.ReadAllText(second + "/macros/good.kmcr"));
            // The entry whose name climbs out of the folder is written neither in the work folder
            // nor in its parent.
            Assert.False(File.Exists(second + "/evil.kmcr"));
            Assert.False(File.Exists(Path.GetDirectoryName(second) + "/evil.kmcr"));
        }
    }
}
