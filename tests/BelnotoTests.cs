/*
 * xUnit tests that drive the Belnoto Options dialog through Program.Start on a work folder
 * prepared for each test, then check its controls, the INI files under that folder, Globals and
 * frmMain. Most tests run the dialog inside the test process. The licence-exit test starts a
 * separate belnoto.exe and steers it with xdotool on the display, and the pro-layout test starts
 * WelveTix through the startup registry value. Dispose disposes every open form after each test so
 * that no dialog carries over.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Belnoto;
using Xunit;

public class BelnotoTests : IDisposable
{
    private readonly string work;

    /// <summary>
    /// xUnit builds a new instance for every test, so this runs and work is set before each one.
    /// </summary>
    public BelnotoTests()
    {
        work = Ui.Fresh_Work_Folder("[options]\r\nautocomplete_char_limit=50\r\n");
    }

    public void Dispose()
    {
        // The list is copied first because disposing a form removes it from OpenForms while the
        // loop is still walking it.
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            form.Dispose();
    }

    private string Ini(string section, string key, string file = "options.ini")
    {
        // Joins the path with a backslash, as the program does; the INI test expects slash and
        // backslash paths to reach the same file.
        return Globals.ReadINI(section, key, work + "\\" + file);
    }

    private frmOptions Open()
    {
        // Start returns the dialog without running it, so the test shows it itself, and Show
        // raises its Load.
        frmOptions options = Program.Start();
        options.Show();
        return options;
    }

    [Fact]
    public void Opening_loads_every_tab_from_the_files_and_the_only_location_can_be_removed()
    {
        // The files are written before Open because they are read while the dialog is being set
        // up.
        File.WriteAllText(work + "/options.ini", "[options]\r\nsearch_url=https://find.example/?q=%belnoto_entry%\r\nshow_keyboard_help=0\r\nwhen_pressing_shift=0\r\nautocomplete_char_limit=40\r\nskin=Blue\r\nalways_center_belnoto=0\r\n[hotkey]\r\nhotkey=F5\r\nhotkey_ascii_code=116\r\nhotkey_ctrl=1\r\nhotkey_alt=1\r\n[quicktab]\r\nhotkey_plus_hotkey=6\r\n");
        Directory.CreateDirectory(work + "/skins/Blue");
        Directory.CreateDirectory(work + "/skins/Red");
        Directory.CreateDirectory(work + "/autoindex");
        File.WriteAllText(work + "/autoindex/indexoptions.ini", "[settings]\r\nrefresh_interval_minutes=25\r\n[locations]\r\nitem1-path=/docs\r\nitem1-subfolders=1\r\nitem1-filetypes=doc,txt\r\nitem1-checked=0\r\n");
        Directory.CreateDirectory(work + "/search");
        File.WriteAllText(work + "/search/search.ini", "[search]\r\nitem1-path=/music\r\nitem1-toplevelfolders=1\r\n");

        using (new Ui())
        {
            frmOptions options = Open();
            Assert.Equal("https://find.example/?q=%belnoto_entry%", Ui.Get<TextBox>(options, "txtSearchURL").Text);
            Assert.False(options.chkShowKeyboardHelp.Checked);
            Assert.Equal(0, Ui.Get<ComboBox>(options, "cmbShift").SelectedIndex);
            Assert.Equal("40", Ui.Get<TextBox>(options, "txtAutocompleteLimit").Text);
            Assert.Equal("F5", Ui.Get<TextBox>(options, "txtHotkey").Text);
            // hotkey_ctrl=1 with hotkey_alt=1 is expected as modifier entry 5, and
            // always_center_belnoto=0 as the remember-position choice.
            Assert.Equal(5, Ui.Get<ComboBox>(options, "cmbModifiers").SelectedIndex);
            Assert.Equal("Blue", Ui.Get<ListBox>(options, "lstSkins").SelectedItem);
            Assert.True(Ui.Get<RadioButton>(options, "rdoSkinRememberPosition").Checked);
            Assert.Equal("25", Ui.Get<TextBox>(options, "txtRefreshInterval").Text);
            CheckedListBox autoindex = Ui.Get<CheckedListBox>(options, "lstAutoIndex");
            Assert.Equal("/docs", autoindex.Items[0]);
            // item1-checked=0 leaves the autoindex entry unchecked. The search entry has no
            // checked key and still shows checked, matching search_entry's default of 1.
            Assert.False(autoindex.GetItemChecked(0));
            Assert.True(Ui.Get<CheckBox>(options, "chkSubfolders").Checked);
            Assert.Equal("doc,txt", Ui.Get<TextBox>(options, "txtFileTypes").Text);
            Assert.True(Ui.Get<CheckedListBox>(options, "lstSearchFolders").GetItemChecked(0));
            Assert.True(Ui.Get<CheckBox>(options, "chkSearchTopLevelFolders").Checked);
            Assert.Equal(6, Ui.Get<ComboBox>(options, "cmbQuickTab").SelectedIndex);
            // first_day is written during this run, so 0 of the 30 trial days have passed.
            Assert.Contains("30 days remaining", Ui.Get<Label>(options, "lblTrialClickToUpgrade").Text);

            // Once the only location is removed, its item1-path key is gone from the file and
            // reads back as empty.
            Ui.Call(options, "cmdRemoveAutoIndex_Click");
            Assert.Empty(autoindex.Items);
            Assert.Equal("", Ini("locations", "item1-path", "autoindex\\indexoptions.ini"));
        }
    }

    [Fact]
    public void Closing_saves_the_tabs_and_a_non_number_limit_keeps_the_dialog_open()
    {
        using (Ui ui = new Ui())
        {
            frmOptions options = Open();
            Ui.Get<TextBox>(options, "txtAutocompleteLimit").Text = "many";
            // A limit that is not a number keeps the dialog visible after Close and shows the
            // message. The second Close, with valid values, writes every tab.
            options.Close();
            Assert.True(options.Visible);
            Assert.Contains("Please type a number for the autocomplete limit.", ui.Messages);

            Ui.Get<TextBox>(options, "txtAutocompleteLimit").Text = "60";
            Ui.Get<TextBox>(options, "txtSearchURL").Text = "https://find.example/";
            Ui.Get<ComboBox>(options, "cmbCTRL").SelectedIndex = 1;
            options.chkShowKeyboardHelp.Checked = false;
            Ui.Get<RadioButton>(options, "rdoSkinRememberPosition").Checked = true;
            Ui.Get<TextBox>(options, "txtRefreshInterval").Text = "15";
            options.Close();
            Assert.Equal("60", Ini("options", "autocomplete_char_limit"));
            Assert.Equal("https://find.example/", Ini("options", "search_url"));
            Assert.Equal("1", Ini("options", "when_pressing_ctrl"));
            // when_pressing_ctrl is expected in Globals as well as in the file.
            Assert.Equal(1, Globals.when_pressing_ctrl);
            Assert.Equal("0", Ini("options", "show_keyboard_help"));
            // Choosing remember position is saved as always_center_belnoto 0, and the refresh
            // interval goes to autoindex\indexoptions.ini, not options.ini.
            Assert.Equal("0", Ini("options", "always_center_belnoto"));
            Assert.Equal("15", Ini("settings", "refresh_interval_minutes", "autoindex\\indexoptions.ini"));
        }
    }

    [Fact]
    public void The_custom_browser_is_saved_and_kept_on_cancel_and_RunURL_uses_it_and_cancel_restores_explorer()
    {
        string browser = work + "/browser.sh";
        // The script writes its arguments to its own path plus ".out", which shows the test what
        // RunURL passed; chmod makes it executable.
        File.WriteAllText(browser, "#!/bin/sh\necho \"$@\" > \"$0.out\"\n");
        Mono.Unix.Native.Syscall.chmod(browser, Mono.Unix.Native.FilePermissions.ALLPERMS);
        using (Ui ui = new Ui())
        {
            frmOptions options = Open();
            ui.Then<frmOptions_Extra>(extra =>
            {
                extra.txtTarget.Text = browser;
                extra.txtPrefix.Text = "--open=";
                extra.btnSave.PerformClick();
            });
            // Unchecking the default browser opens frmOptions_Extra. After its Save, the test
            // expects the link visible, frmOptions enabled again by FormClosed, and the path in
            // options.ini.
            options.chkDefaultWebBrowser.Checked = false;
            Assert.True(options.edit_settings_1.Visible);
            Assert.True(options.Enabled);
            Assert.Equal(browser, Ini("options", "custom_browser_path"));
            ui.Then<frmOptions_Extra>(extra => extra.btnCancel.PerformClick());
            // Opened from the visible edit link, Cancel leaves the box unchecked, since
            // frmOptions_Extra checks it again only when the link is hidden.
            Ui.Call(options, "edit_settings_1_Click");
            Assert.False(options.chkDefaultWebBrowser.Checked);

            ui.Then<frmOptions_Extra>(extra => extra.btnCancel.PerformClick());
            // The explorer link is still hidden, so Cancel checks the box again and the link stays
            // hidden.
            options.chkWindowsExplorer.Checked = false;
            Assert.True(options.chkWindowsExplorer.Checked);
            Assert.False(options.edit_settings_2.Visible);

            options.Close();
            // With default_browser 0, Globals.RunURL starts the script with prefix + URL + suffix.
            Assert.Equal("0", Ini("options", "default_browser"));
            Ui.Get<frmMain>(options, "frmMain_instance").RunURL("https://launcher.example/help");
            // The script runs in its own process, so the test waits up to 50 × 100 ms for its
            // output file.
            for (int i = 0; i < 50 && !File.Exists(browser + ".out"); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal("--open=https://launcher.example/help", File.ReadAllText(browser + ".out").Trim());
        }
    }

    [Fact]
    public void The_autocomplete_list_and_history_are_shown_and_cleared()
    {
        // autocomplete.txt is written in UTF-16, the encoding Program.Start reads; its two lines
        // and the three history entries are loaded when Open runs Start.
        File.WriteAllText(work + "/autocomplete.txt", "notepad\r\ncalc\r\n", Encoding.Unicode);
        File.WriteAllText(work + "/history.json", "[\"mail\",\"news\",\"maps\"]");
        using (new Ui())
        {
            frmOptions options = Open();
            Ui.Call(options, "btnViewAutocomplete_Click");
            frmOptions_Extra2 list = Application.OpenForms.OfType<frmOptions_Extra2>().Single();
            // frmOptions is disabled while the list window is open, and frmOptions_Extra2's
            // FormClosed enables it again.
            Assert.False(options.Enabled);
            Assert.Equal(new object[] { "notepad", "calc" }, list.lstItems.Items.Cast<object>());
            list.Close();
            Assert.True(options.Enabled);
            Ui.Call(options, "btnViewHistory_Click");
            list = Application.OpenForms.OfType<frmOptions_Extra2>().Single();
            Assert.Equal(3, list.lstItems.Items.Count);
            list.Close();

            // Clearing empties both Globals lists and leaves both files in place but empty.
            Ui.Call(options, "btnClearAutocomplete_Click");
            Ui.Call(options, "btnClearHistory_Click");
            Assert.Empty(Globals.autocomplete_list);
            Assert.Empty(Globals.History_List);
            Assert.Equal("", File.ReadAllText(work + "/autocomplete.txt"));
            Assert.Equal("", File.ReadAllText(work + "/history.json"));
        }
    }

    [Fact]
    public void A_captured_hotkey_with_modifiers_is_saved_and_registered_again()
    {
        using (new Ui())
        {
            frmOptions options = Open();
            frmMain main = Ui.Get<frmMain>(options, "frmMain_instance");
            // With no hotkey_ascii_code in options.ini, SetHotKey registered nothing, so
            // hotkey_key is still 0.
            Assert.Equal(0u, main.hotkey_key);
            Ui.Call(options, "txtHotkey_KeyDown", Ui.Get<TextBox>(options, "txtHotkey"), new KeyEventArgs(Keys.F8));
            // Modifier entry 6 is expected to mean ctrl with shift: the file gets hotkey_ctrl and
            // hotkey_shift set to 1, and frmMain registers F8, code 119, with 2 | 4.
            Ui.Get<ComboBox>(options, "cmbModifiers").SelectedIndex = 6;
            options.Close();
            Assert.Equal("F8", Ini("hotkey", "hotkey"));
            Assert.Equal("119", Ini("hotkey", "hotkey_ascii_code"));
            Assert.Equal("1", Ini("hotkey", "hotkey_shift"));
            Assert.Equal("1", Ini("hotkey", "hotkey_ctrl"));
            Assert.Equal("0", Ini("hotkey", "hotkey_alt"));
            Assert.Equal(119u, main.hotkey_key);
            Assert.Equal(2u | 4u, main.hotkey_modifiers);

            // NumPad3 is expected to leave the hotkey box empty; the sender here is null.
            Ui.Call(options, "txtHotkey_KeyDown", null, new KeyEventArgs(Keys.NumPad3));
            Assert.Equal("", Ui.Get<TextBox>(options, "txtHotkey").Text);
        }
    }

    [Fact]
    public void Skins_are_made_default_and_only_another_one_is_removed()
    {
        File.WriteAllText(work + "/options.ini", "[options]\r\nautocomplete_char_limit=50\r\nskin=Blue\r\nskin_position_top=10\r\n");
        Directory.CreateDirectory(work + "/skins/Blue");
        Directory.CreateDirectory(work + "/skins/Red");
        using (Ui ui = new Ui())
        {
            frmOptions options = Open();
            ListBox skins = Ui.Get<ListBox>(options, "lstSkins");
            skins.SelectedItem = "Red";
            // Making Red the default writes skin=Red and removes the saved skin_position_top.
            Ui.Call(options, "btnMakeDefaultSkin_Click");
            Assert.Equal("Red", Ini("options", "skin"));
            Assert.Equal("", Ini("options", "skin_position_top"));

            // Red is now the default and still selected, so its removal is refused and its folder
            // stays. Blue is no longer the default and is removed from disk and from the list.
            Ui.Call(options, "btnRemoveSkin_Click");
            Assert.Contains("You cannot remove the default skin. Please make another skin the default first.", ui.Messages);
            Assert.True(Directory.Exists(work + "/skins/Red"));

            skins.SelectedItem = "Blue";
            Ui.Call(options, "btnRemoveSkin_Click");
            Assert.False(Directory.Exists(work + "/skins/Blue"));
            Assert.Equal(new object[] { "Red" }, skins.Items.Cast<object>());
        }
    }

    [Fact]
    public void Autoindex_and_search_folders_are_added_with_their_options_and_presets_stay()
    {
        Directory.CreateDirectory(work + "/autoindex");
        // Desktop is a preset location in item1, and popup_result_delay_with_matches 250 is a
        // setting that must survive the save.
        File.WriteAllText(work + "/autoindex/indexoptions.ini", "[settings]\r\npopup_result_delay_with_matches=250\r\n[locations]\r\nitem1-path=Desktop\r\n");
        using (Ui ui = new Ui())
        {
            frmOptions options = Open();
            FolderBrowserDialog browse = Ui.Get<FolderBrowserDialog>(options, "autoindexBrowseFolder");
            // The folder dialog starts at work, which the test expects as item2-path after the
            // save.
            browse.SelectedPath = work;
            ui.Watch(browse).Then<Form>(form => form.DialogResult = DialogResult.Cancel);
            Ui.Call(options, "cmdAddAutoIndex_Click");
            // These options apply to the new entry: index on demand and file type pdf end up under
            // item2.
            Ui.Get<CheckBox>(options, "chkIndexOnDemand").Checked = true;
            Ui.Get<CheckBox>(options, "chkAllFileTypes").Checked = false;
            Ui.Get<TextBox>(options, "txtFileTypes").Text = "pdf";
            Ui.Get<CheckedListBox>(options, "lstAutoIndex").SelectedIndex = 0;
            // Selecting the preset at index 0 and removing it gives the preset message, and the
            // preset stays.
            Ui.Call(options, "cmdRemoveAutoIndex_Click");
            Assert.Contains("You cannot remove a preset folder, such as Desktop, from the list. Please uncheck the item if you do not want it to be indexed.", ui.Messages);

            ui.Then<Form>(form => form.DialogResult = DialogResult.Cancel);
            // The search folder is added as item1 of search\search.ini; with subfolders off it
            // saves 0 and stays checked.
            Ui.Call(options, "btnSearchAddFolder_Click");
            Ui.Get<CheckBox>(options, "chkSearchSubfolders").Checked = false;
            options.Close();

            string autoindex = "autoindex\\indexoptions.ini";
            Assert.Equal("Desktop", Ini("locations", "item1-path", autoindex));
            Assert.Equal(work, Ini("locations", "item2-path", autoindex));
            Assert.Equal("1", Ini("locations", "item2-indexondemand", autoindex));
            Assert.Equal("pdf", Ini("locations", "item2-filetypes", autoindex));
            Assert.Equal("250", Ini("settings", "popup_result_delay_with_matches", autoindex));
            Assert.Equal(work, Ini("search", "item1-path", "search\\search.ini"));
            Assert.Equal("0", Ini("search", "item1-subfolders", "search\\search.ini"));
            Assert.Equal("1", Ini("search", "item1-checked", "search\\search.ini"));
        }
    }

    [Fact]
    public void QuickTab_saves_an_action_per_key_and_a_position_and_holds_F2_back_after_the_trial()
    {
        using (new Ui())
        {
            frmOptions options = Open();
            // Tab index 5 is selected before the QuickTab controls are used; each action is
            // written as soon as it is chosen, before any Close.
            Ui.Get<TabControl>(options, "tabControl1").SelectedIndex = 5;
            ListBox keys = Ui.Get<ListBox>(options, "lstQuickTab");
            ComboBox action = Ui.Get<ComboBox>(options, "cmbQuickTab");
            keys.SelectedIndex = 1;
            // Key 1 with action 4 writes hotkey_plus_space=4.
            action.SelectedIndex = 4;
            Assert.Equal("4", Ini("quicktab", "hotkey_plus_space"));
            keys.SelectedIndex = 3;
            // Action 8 shows the position box, and its text is saved as hotkey_plus_shift_pos.
            action.SelectedIndex = 8;
            Assert.True(Ui.Get<TextBox>(options, "txtPositionWindow").Visible);
            Ui.Get<TextBox>(options, "txtPositionWindow").Text = "0,0,50%,100%";
            Assert.Equal("0,0,50%,100%", Ini("quicktab", "hotkey_plus_shift_pos"));

            // This is the value Program.Start sets for an unusable trial record, which puts the
            // trial past its end.
            Globals.trial_days_elapsed = Globals.trial_days_max + 1;
            keys.SelectedIndex = 7;
            // After the trial, the key at index 7 shows the trial notice and the action list stays
            // at 8.
            Assert.True(Ui.Get<GroupBox>(options, "groupBoxTrialQuickTab").Visible);
            Assert.Equal(8, action.SelectedIndex);
        }
    }

    [Fact]
    public void A_licence_is_refused_without_quotes_or_when_wrong()
    {
        using (Ui ui = new Ui())
        {
            frmOptions options = Open();
            options.mac_address = "A1B2C3D4E5F6";
            TextBox licence = Ui.Get<TextBox>(options, "txtActivatedLicense");
            // 5000 characters reach every place License_Matches reads, the highest being 4360.
            licence.Text = new string('x', 5000);
            Ui.Call(options, "btnActivateLicense_Click");
            // Without quotes at both ends the licence is refused before any check.
            Assert.Contains("The license should start and end with quotes. Please make sure you copied it correctly.", ui.Messages);

            licence.Text = "\"" + new string('x', 5000) + "\"";
            // Five wrong licences give five refusals but leave the dialog open, pro_version false
            // and no licence file.
            for (int i = 1; i <= 5; i++)
                Ui.Call(options, "btnActivateLicense_Click");
            Assert.Equal(5, ui.Messages.Count(m => m.StartsWith("The output you entered is not valid.")));
            Assert.False(Globals.pro_version);
            Assert.False(File.Exists(work + "/license_" + Environment.MachineName + ".txt"));
            Assert.True(options.Visible);
        }
    }

    // Runs xdotool on the tests' display.
    private static string Xdotool(string args)
    {
        // timeout stops any xdotool call after 20 seconds; the trimmed output holds window ids or
        // is empty.
        using (Process xdotool = Process.Start(new ProcessStartInfo("timeout", "20 xdotool " + args) { UseShellExecute = false, RedirectStandardOutput = true }))
        {
            string output = xdotool.StandardOutput.ReadToEnd();
            xdotool.WaitForExit();
            return output.Trim();
        }
    }

    // The first visible window of this name that is not among those known already, 20 s at most.
    // Disposed forms of earlier tests stay on the display until this process handles its messages,
    // which would let timers that earlier tests left running fire here.
    private static string New_Window(string name, HashSet<string> known)
    {
        for (int i = 0; i < 100; i++, System.Threading.Thread.Sleep(200))
        {
            // Ids in known are skipped, so each search returns a window that appeared after the
            // caller last recorded one.
            string id = Xdotool("search --onlyvisible --name \"" + name + "\"").Split('\n').FirstOrDefault(w => w.Length > 0 && !known.Contains(w));
            if (id != null)
                return id;
        }
        return "";
    }

    // A belnoto.exe of its own on this test's fresh work folder, driven on the License tab.
    [Fact]
    public void A_sixth_wrong_licence_ends_the_belnoto_process()
    {
        // Every window already on the display is recorded first.
        HashSet<string> known = new HashSet<string>(Xdotool("search --name .").Split('\n'));
        // A separate process is needed because the sixth refusal ends the whole process, which
        // here would end the test runner.
        Process belnoto = Process.Start(new ProcessStartInfo("mono", "belnoto.exe") { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
        try
        {
            Xdotool("windowfocus --sync " + New_Window("^Belnoto Options$", known));
            for (int i = 0; i < 6; i++)
                Xdotool("key ctrl+Tab");
            // Clicks at 100,350 in the License window and types a quoted licence of 40 x's.
            Xdotool("mousemove --window " + New_Window("^License$", known) + " 100 350 click 1 type '\"" + new string('x', 40) + "\"'");
            string activate = New_Window("^Activate license$", known);
            for (int i = 1; i <= 5; i++)
            {
                Xdotool("mousemove --window " + activate + " 20 10 click 1");
                string ok = New_Window("^OK$", known);
                Assert.NotEqual("", ok);
                // Each OK box goes into known, so the next search finds the next box and not this
                // one.
                known.Add(ok);
                Xdotool("mousemove --window " + ok + " 5 5 click 1");
            }
            Assert.False(belnoto.HasExited);
            // The sixth click is expected to end belnoto.exe within ten seconds.
            Xdotool("mousemove --window " + activate + " 20 10 click 1");
            Assert.True(belnoto.WaitForExit(10000));
        }
        finally
        {
            // Kills the process if an assertion failed before it ended.
            if (!belnoto.HasExited)
                belnoto.Kill();
        }
    }

    [Fact]
    public void Behind_the_licence_check_the_pro_layout_shows_and_Run_WelveTix_starts_and_stops_at_startup()
    {
        using (new Ui())
        {
            frmOptions options = Program.Start();
            // pro_version is set after Start, which sets it from the licence file, and before
            // Show, so the dialog builds its pro layout with seven tabs and no upgrade button.
            Globals.pro_version = true;
            options.Show();
            Assert.Equal(7, Ui.Get<TabControl>(options, "tabControl1").TabPages.Count);
            Assert.False(Ui.Get<Button>(options, "btnUpgradeToUseSync").Visible);
            CheckBox run = Ui.Get<CheckBox>(options, "chkRunWelveTix");
            Assert.False(run.Checked);
            Microsoft.Win32.RegistryKey startup = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            // Removing the value first, with no error if it is absent, means the check below sees
            // only what the checkbox writes.
            startup.DeleteValue("Belnoto5_sync", false);
            try
            {
                // Checking the box writes InstallDir\Welvetix.exe as the Belnoto5_sync startup
                // value and starts WelveTix, which shows up as a welvetix_log_*.log file under
                // work/log within about ten seconds.
                run.Checked = true;
                Assert.Equal(Globals.InstallDir + "\\Welvetix.exe", startup.GetValue("Belnoto5_sync"));
                bool started = false;
                for (int i = 0; i < 100 && !started; i++, System.Threading.Thread.Sleep(100))
                    started = Directory.Exists(work + "/log") && Directory.GetFiles(work + "/log", "welvetix_log_*.log").Length > 0;
                Assert.True(started);
                // Unchecking removes the startup value.
                run.Checked = false;
                Assert.Null(startup.GetValue("Belnoto5_sync"));
            }
            finally
            {
                Ui.Kill("Welvetix.exe");
            }
        }
    }

    [Fact]
    public void The_INI_stand_in_finds_any_case_truncates_deletes_and_keeps_UTF16()
    {
        string file = work + "\\test.ini";
        Assert.Equal(1, Globals.WriteINI("Main", "Name", "Zoë", file));
        // Sections match in any case: "main" adds its key to the existing [Main] section, and the
        // file is written with CRLF line ends.
        Assert.Equal(1, Globals.WriteINI("main", "other", "2", file));
        Assert.Equal("[Main]\r\nName=Zoë\r\nother=2\r\n", File.ReadAllText(work + "/test.ini"));
        Assert.Equal("Zoë", Globals.ReadINI("MAIN", "NAME", file));
        Assert.Equal("", Globals.ReadINI("Main", "missing", file));
        // ReadIntFromINI writes the default 7 back, so ReadINI then finds "7".
        Assert.Equal(7, Globals.ReadIntFromINI("Main", "missing", file, 7));
        Assert.Equal("7", Globals.ReadINI("Main", "missing", file));
        // A null value deletes the key.
        Globals.WriteINI("Main", "Name", null, file);
        Assert.Equal("", Globals.ReadINI("Main", "Name", file));
        Globals.WriteINI("Main", "long", new string('a', 300), file);
        // 300 characters are written, but ReadINI's 255-character buffer returns 254.
        Assert.Equal(254, Globals.ReadINI("Main", "long", file).Length);

        // A file that starts with a UTF-16 byte order mark stays UTF-16: after writing, its bytes
        // begin FF FE and then '[' as two bytes.
        File.WriteAllText(work + "/wide.ini", "", Encoding.Unicode);
        Globals.WriteINI("search", "item1-path", "/Müsic", work + "\\wide.ini");
        byte[] bytes = File.ReadAllBytes(work + "/wide.ini");
        Assert.Equal(new byte[] { 0xFF, 0xFE, (byte)'[', 0 }, bytes.Take(4));
        Assert.Equal("/Müsic", Globals.ReadINI("search", "item1-path", work + "\\wide.ini"));
        // A missing file reads as empty.
        Assert.Equal("", Globals.ReadINI("search", "item1-path", work + "\\absent.ini"));
    }
}
