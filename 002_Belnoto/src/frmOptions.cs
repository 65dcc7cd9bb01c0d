/*
 * Backs the options dialog by moving settings between disk, the registry and the form's controls.
 * Load reads the options INI file, the Run registry key, the autoindex and search INI files and
 * the skins folder into the controls. Per-folder autoindex and search settings live in two lists
 * kept row-aligned with their checked list boxes. FormClosing validates the autocomplete limit,
 * then writes everything back and re-registers the main form's hotkey. Some handlers write to disk
 * at once instead: QuickTab mappings, the double letter option, the default skin and list
 * removals. The finished_loading flag, set last in Load, keeps four change handlers from acting on
 * values that Load itself assigns.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Belnoto
{
	public partial class frmOptions : Form
	{

		/// <summary>
		/// Main form passed to the constructor. Used to read popup delays, push the explorer path
		/// and centering choice back, re-register the hotkey, open URLs and exit the application.
		/// </summary>
		private frmMain frmMain_instance;
		/// <summary>
		/// Physical address of the first network interface that is up, hex digits only. Load fills
		/// it only for non-pro installs. btnActivateLicense_Click compares the pasted activation
		/// text against it and falls back to the license text box when it is empty.
		/// </summary>
		public string mac_address = "";
		/// <summary>
		/// Set by any CheckedChanged of chkLoadAtStartup, including assignments in Load that change
		/// the box from its designer default of checked. FormClosing touches the Run registry key
		/// only when this is true.
		/// </summary>
		private bool changed_startup_setting = false;
		/// <summary>
		/// Set by txtHotkey_KeyDown and cmbModifiers_SelectedIndexChanged; the latter also fires
		/// when Load first selects the stored modifier. When true, FormClosing rewrites the four
		/// modifier flags, the key name and the key code, then re-registers the hotkey.
		/// </summary>
		private bool hotkey_modified = false;
		/// <summary>
		/// Stays false for the whole of Load. The browser, explorer, QuickTab list and double
		/// letter handlers check it so that Load's own assignments do not open dialogs or write the
		/// INI file.
		/// </summary>
		private bool finished_loading = false;
		/// <summary>
		/// Set by the caller before the form loads. Load_Autoindex_Tab then selects tab index 3
		/// (Autoindex), or index 4 (Search) when only the search flag is set.
		/// </summary>
		public bool start_with_autoindex_tab = false;
		public bool start_with_search_tab = false;
		/// <summary>
		/// Counts rejected activation attempts while the form is open. On the sixth rejection the
		/// activation handler asks the main form to exit.
		/// </summary>
		public int failed_license_attempts = 0;

		/// <summary>
		/// One entry per row of lstAutoIndex, in the same order. Every handler indexes it with
		/// lstAutoIndex.SelectedIndex, and the save loop pairs entry n with row n, so any add or
		/// remove must change both together.
		/// </summary>
		public List<autoindex_entry> autoindex_entries = new List<autoindex_entry>();
		/// <summary>
		/// Same row alignment rule as autoindex_entries, but paired with lstSearchFolders and saved
		/// to the search INI file.
		/// </summary>
		private List<search_entry> search_entries = new List<search_entry>();

		/// <summary>
		/// InitializeComponent must run before the parent is stored, since the designer code builds
		/// every control that Load later fills.
		/// </summary>
		public frmOptions(frmMain parent)
		{
			InitializeComponent();
			frmMain_instance = parent;
		}
		/// <summary>
		/// Fills every tab from stored settings. The order matters: combo items are added before
		/// their SelectedIndex is set, and finished_loading is set last so that guarded handlers
		/// ignore the assignments made here.
		/// </summary>
		private void frmOptions_Load(object sender, EventArgs e)
		{
			if (!Globals.pro_version)
			{
				// Elapsed days greater than the maximum means expired; equal counts as still
				// running. For example, max 30 and elapsed 12 gives "18 days remaining", and 30
				// and 30 gives "0 days remaining".
				if (Globals.trial_days_elapsed > Globals.trial_days_max)
				{
					lblTrialClickToUpgrade.Text = "Trial version has expired. Some features are disabled. Click to upgrade.";
					lblTrialClickToUpgrade.Visible = true;
				}
				else
				{
					lblTrialClickToUpgrade.Text = (Globals.trial_days_max - Globals.trial_days_elapsed) + " days remaining in trial version. Click to upgrade.";
					lblTrialClickToUpgrade.Visible = true;
				}
				try
				{
					// Takes interfaces in the order the system returns them and keeps the first
					// whose status is Up. PhysicalAddress.ToString yields the address as hex
					// digits without separators.
					string first_active_mac = NetworkInterface.GetAllNetworkInterfaces()
						.Where(nic => nic.OperationalStatus == OperationalStatus.Up)
						.Select(nic => nic.GetPhysicalAddress().ToString())
						.FirstOrDefault();
					// When no interface is up, FirstOrDefault returns null and this call throws.
					// The empty catch absorbs it, leaving mac_address empty and the license box at
					// its designer value.
					mac_address = first_active_mac.ToString();
					txtCurrentLicense.Text = mac_address;
				}
				catch
				{
				}
			}
			else
			{          
				// Index 6 is the License tab (tabPage6) in the designer's add order. Pro installs
				// lose it, and the Sync tab shows its checkbox in place of the upgrade button.
				tabControl1.TabPages.RemoveAt(6);
				btnUpgradeToUseSync.Visible = false;
				chkRunWelveTix.Visible = true;
				// Mirrors whether a Welvetix process is running. Changing Checked from its
				// designer value of false to true fires chkRunWelveTix_CheckedChanged, which is
				// not guarded by finished_loading. That handler adds the Run value if it is
				// missing.
				if (System.Diagnostics.Process.GetProcessesByName("Welvetix").Length == 0)
				{
					chkRunWelveTix.Checked = false;
				}
				else
				{
					chkRunWelveTix.Checked = true;
				}
			}
			// A value of "1" in the install folder's default options.ini marks an extracted rather
			// than installed copy. In that case the startup checkbox is forced off and disabled,
			// and FormClosing skips the registry.
			if (Globals.ReadINI("Extract", "Extract_Not_Install", Globals.InstallDir + "\\default settings\\options.ini") != "1" )
			{
				try
				{
					// A non-empty Belnoto5 value under the current user's Run key counts as
					// registered. If the key is missing, OpenSubKey returns null and the call
					// throws. The catch then unchecks the box and skips the browser and explorer
					// reads below.
					if (((string)Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true).GetValue("Belnoto5", "")).Length > 0)
					{
						chkLoadAtStartup.Checked = true;
					}
					else
					{
						chkLoadAtStartup.Checked = false;
					}
					// Missing keys default to 1. An unchecked state reveals the "edit settings"
					// link. Because finished_loading is still false here, the CheckedChanged
					// handler does not open the extra options dialog.
					if (Globals.ReadIntFromINI("options", "default_browser", Globals.OptionsINI, 1) == 1)
					{
						chkDefaultWebBrowser.Checked = true;
					}
					else
					{
						chkDefaultWebBrowser.Checked = false;
						edit_settings_1.Visible = true;
					}
					if (Globals.ReadIntFromINI("options", "windows_explorer", Globals.OptionsINI, 1) == 1)
					{
						chkWindowsExplorer.Checked = true;
					}
					else
					{
						chkWindowsExplorer.Checked = false;
						edit_settings_2.Visible = true;
					}

				}
				catch
				{
					chkLoadAtStartup.Checked = false;
				}
			}
			else
			{
				chkLoadAtStartup.Checked = false;
				chkLoadAtStartup.Enabled = false;
			}

			txtSearchURL.Text = Globals.ReadINI("options", "search_url", Globals.OptionsINI);

			if (Globals.ReadIntFromINI("options", "show_keyboard_help", Globals.OptionsINI, 1) == 1)
			{
				chkShowKeyboardHelp.Checked = true;
			}
			else
			{
				chkShowKeyboardHelp.Checked = false;
			}
			// Stored defaults when keys are missing: Shift 2 (search computer), Tab 1 (move
			// selection down), Ctrl 3 (search the web), Enter on an unrecognized entry 2 (search
			// the web).
			int when_pressing_shift = Globals.ReadIntFromINI("options", "when_pressing_shift", Globals.OptionsINI, 2);
			int when_pressing_tab = Globals.ReadIntFromINI("options", "when_pressing_tab", Globals.OptionsINI, 1);
			int when_pressing_ctrl = Globals.ReadIntFromINI("options", "when_pressing_ctrl", Globals.OptionsINI, 3);
			int when_pressing_enter_unrecognized_command = Globals.ReadIntFromINI("options", "when_pressing_enter_unrecognized_entry", Globals.OptionsINI, 2);
			// The item order defines the stored number: FormClosing saves SelectedIndex, so
			// reordering these items changes what saved values mean.
			cmbShift.Items.Add("Do nothing");
			cmbShift.Items.Add("Move selection down");
			cmbShift.Items.Add("Search computer for entry");
			cmbShift.Items.Add("Search the web for entry");
			cmbTab.Items.Add("Do nothing");
			cmbTab.Items.Add("Move selection down");
			cmbTab.Items.Add("Search computer for entry");
			cmbTab.Items.Add("Search the web for entry");
			cmbCTRL.Items.Add("Do nothing");
			cmbCTRL.Items.Add("Move selection down");
			cmbCTRL.Items.Add("Search computer for entry");
			cmbCTRL.Items.Add("Search the web for entry");
			cmbEnterUnrecognizedCommand.Items.Add("Show error");
			cmbEnterUnrecognizedCommand.Items.Add("Search computer for entry");
			cmbEnterUnrecognizedCommand.Items.Add("Search the web for entry");
			// Values 0 to 2 select the same index; anything else, negative or too large, lands on
			// 3. A stored 7, for example, shows "Search the web for entry".
			if (when_pressing_shift == 0) cmbShift.SelectedIndex = 0;
			else if (when_pressing_shift == 1) cmbShift.SelectedIndex = 1;
			else if (when_pressing_shift == 2) cmbShift.SelectedIndex = 2;
			else cmbShift.SelectedIndex = 3;
			if (when_pressing_tab == 0) cmbTab.SelectedIndex = 0;
			else if (when_pressing_tab == 1) cmbTab.SelectedIndex = 1;
			else if (when_pressing_tab == 2) cmbTab.SelectedIndex = 2;
			else cmbTab.SelectedIndex = 3;
			if (when_pressing_ctrl == 0) cmbCTRL.SelectedIndex = 0;
			else if (when_pressing_ctrl == 1) cmbCTRL.SelectedIndex = 1;
			else if (when_pressing_ctrl == 2) cmbCTRL.SelectedIndex = 2;
			else cmbCTRL.SelectedIndex = 3;
			// This combo has only three items, so anything other than 0 or 1 selects index 2.
			if (when_pressing_enter_unrecognized_command == 0) cmbEnterUnrecognizedCommand.SelectedIndex = 0;
			else if (when_pressing_enter_unrecognized_command == 1) cmbEnterUnrecognizedCommand.SelectedIndex = 1;
			else cmbEnterUnrecognizedCommand.SelectedIndex = 2;

			txtAutocompleteLimit.Text = Globals.ReadINI("options", "autocomplete_char_limit", Globals.OptionsINI);

			// Index order matches the flag combinations tested below and written back in
			// FormClosing.
			cmbModifiers.Items.Add("None");
			cmbModifiers.Items.Add("Shift +");
			cmbModifiers.Items.Add("Ctrl +");
			cmbModifiers.Items.Add("Alt +");
			cmbModifiers.Items.Add("Windows key +");
			cmbModifiers.Items.Add("Ctrl + Alt +");
			cmbModifiers.Items.Add("Shift + Ctrl +");
			cmbModifiers.Items.Add("Shift + Alt +");
			int hotkeyctrl = Globals.ReadIntFromINI("hotkey", "hotkey_ctrl", Globals.OptionsINI, 0);
			int hotkeyalt = Globals.ReadIntFromINI("hotkey", "hotkey_alt", Globals.OptionsINI, 0);
			int hotkeyshift = Globals.ReadIntFromINI("hotkey", "hotkey_shift", Globals.OptionsINI, 0);
			int hotkeywindows = Globals.ReadIntFromINI("hotkey", "hotkey_windows", Globals.OptionsINI, 0);

			// Maps the four stored flags to a combo index. Combinations outside the eight listed,
			// such as Ctrl with Windows, fall back to index 0 ("None").
			if(hotkeyshift == 0 && hotkeyctrl == 0 && hotkeyalt == 0 && hotkeywindows == 0)
			{
				cmbModifiers.SelectedIndex = 0;
			}
			else if (hotkeyshift == 1 && hotkeyctrl == 0 && hotkeyalt == 0 && hotkeywindows == 0)
			{
				cmbModifiers.SelectedIndex = 1;
			}
			else if (hotkeyshift == 0 && hotkeyctrl == 1 && hotkeyalt == 0 && hotkeywindows == 0)
			{
				cmbModifiers.SelectedIndex = 2;
			}
			else if (hotkeyshift == 0 && hotkeyctrl == 0 && hotkeyalt == 1 && hotkeywindows == 0)
			{
				cmbModifiers.SelectedIndex = 3;
			}
			else if (hotkeyshift == 0 && hotkeyctrl == 0 && hotkeyalt == 0 && hotkeywindows == 1)
			{
				cmbModifiers.SelectedIndex = 4;
			}
			else if (hotkeyshift == 0 && hotkeyctrl == 1 && hotkeyalt == 1 && hotkeywindows == 0)
			{
				cmbModifiers.SelectedIndex = 5;
			}
			else if (hotkeyshift == 1 && hotkeyctrl == 1 && hotkeyalt == 0 && hotkeywindows == 0)
			{
				cmbModifiers.SelectedIndex = 6;
			}
			else if (hotkeyshift == 1 && hotkeyctrl == 0 && hotkeyalt == 1 && hotkeywindows == 0)
			{
				cmbModifiers.SelectedIndex = 7;
			}
			else
			{
				cmbModifiers.SelectedIndex = 0;
			}
			// The text box shows the key name, and Tag keeps the numeric key code. FormClosing
			// writes both back when the hotkey has changed.
			txtHotkey.Text = Globals.ReadINI("hotkey", "hotkey", Globals.OptionsINI);
			txtHotkey.Tag = Globals.ReadINI("hotkey", "hotkey_ascii_code", Globals.OptionsINI);
			txtCurrentSkin.Text = Globals.ReadINI("options", "skin", Globals.OptionsINI);

			// Each subfolder of the skins folder is one skin name. The row whose name equals the
			// current skin gets selected. If the skins folder is missing, GetDirectories throws
			// DirectoryNotFoundException, which Load does not catch.
			DirectoryInfo[] skin_dirs = new DirectoryInfo(Globals.WorkPath + "\\skins").GetDirectories();
			int i = 0;
			foreach (DirectoryInfo d in skin_dirs)
			{
				lstSkins.Items.Add(d.Name);
				if(txtCurrentSkin.Text == d.Name)
					lstSkins.SelectedIndex = i;
				i++;
			}
			if (Globals.ReadIntFromINI("options", "always_center_belnoto", Globals.OptionsINI, 1) == 1)
			{
				rdoSkinAlwaysCenter.Checked = true;
			}
			else
			{
				rdoSkinRememberPosition.Checked = true;
			}
			// Both tab loaders run before the QuickTab setup. Load_Autoindex_Tab also picks the
			// starting tab from the two start_with flags.
			Load_Autoindex_Tab();
			Load_Search_Tab();

			if (Globals.ReadIntFromINI("quicktab", "double_letter_enabled", Globals.OptionsINI, 1) == 1)
			{
				chkDoubleLetter.Checked = true;
			}
			else
			{
				chkDoubleLetter.Checked = false;
			}
			lblQuickTabSummary.Text = "QuickTab includes a variety of ways to control windows on your screen. You can press the hotkey on your keyboard, type a few letters that appear in a window's title, and press the hotkey again to set focus to that window. You can also press the hotkey and type first letter of the window caption twice. This will generally be faster than using Alt + Tab if you need to navigate between several windows.";
			// Row order is what the index chains in the two QuickTab handlers rely on: rows 0 to 6
			// are free, and rows 7 to 17 (F2 to F12) are gated for expired trials.
			lstQuickTab.Items.Add("hotkey + hotkey");
			lstQuickTab.Items.Add("hotkey + space");
			lstQuickTab.Items.Add("hotkey + enter");
			lstQuickTab.Items.Add("hotkey + shift");
			lstQuickTab.Items.Add("hotkey + ctrl");
			lstQuickTab.Items.Add("hotkey + tab");
			lstQuickTab.Items.Add("hotkey + F1");
			lstQuickTab.Items.Add("hotkey + F2");
			lstQuickTab.Items.Add("hotkey + F3");
			lstQuickTab.Items.Add("hotkey + F4");
			lstQuickTab.Items.Add("hotkey + F5");
			lstQuickTab.Items.Add("hotkey + F6");
			lstQuickTab.Items.Add("hotkey + F7");
			lstQuickTab.Items.Add("hotkey + F8");
			lstQuickTab.Items.Add("hotkey + F9");
			lstQuickTab.Items.Add("hotkey + F10");
			lstQuickTab.Items.Add("hotkey + F11");
			lstQuickTab.Items.Add("hotkey + F12");
			// This fires lstQuickTab_SelectedIndexChanged, which does nothing yet because
			// finished_loading is false.
			lstQuickTab.SelectedIndex = 0;
			// Index 8, "Position window", is the choice that reveals the position text box in both
			// QuickTab handlers.
			cmbQuickTab.Items.Add("Nothing");
			cmbQuickTab.Items.Add("Insert hotkey");
			cmbQuickTab.Items.Add("Insert hotkey plus space");
			cmbQuickTab.Items.Add("Insert hotkey plus enter");
			cmbQuickTab.Items.Add("Minimize window");
			cmbQuickTab.Items.Add("Maximize window");
			cmbQuickTab.Items.Add("Close window");
			cmbQuickTab.Items.Add("Equivalent to Alt + Tab");
			cmbQuickTab.Items.Add("Position window");
			cmbQuickTab.Items.Add("Show help page");
			int quicktab_hotkey_plus_hotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_hotkey", Globals.OptionsINI, 1);
			// This fires cmbQuickTab_SelectedIndexChanged, which is unguarded. With row 0 selected
			// it writes the same value back to hotkey_plus_hotkey. A stored number outside 0 to 9
			// makes the assignment throw ArgumentOutOfRangeException.
			cmbQuickTab.SelectedIndex = quicktab_hotkey_plus_hotkey;

			lblSync.Text = "Belnoto Sync can automatically sync your keywords, notes, text functions, macros, letter commands, and other files in your " + Globals.WorkPath + " directory with your Belnoto website account. Whenever a file is modified, Belnoto Sync will upload it to https://launcher.example. You can log into launcher.example from any device to see all of your settings, even when you are away from your computer.\r\n\r\nIf you run Belnoto on multiple computers and want to share your settings between these computers, Belnoto Sync will let you do that as well. Press the hotkey and type 'sync this device' to download your latest settings from the website to your local machine.";           
			// From here on the guarded change handlers treat control changes as user edits.
			finished_loading = true;
		}
		/// <summary>
		/// Rebuilds the autoindex tab from the autoindex INI file, filling lstAutoIndex and
		/// autoindex_entries in lockstep. It then shows the first row's settings in the checkboxes.
		/// </summary>
		private void Load_Autoindex_Tab()
		{
			string autoindex_file = Globals.WorkPath + "\\autoindex\\indexoptions.ini";
			int refresh_interval = Globals.ReadIntFromINI("settings", "refresh_interval_minutes", autoindex_file, 10);
			// Keeps the interval within 0 to 60 minutes. A stored 90 or -5 becomes 10. The text
			// box's MaxLength of 2 also caps typed values at two digits.
			if (refresh_interval > 60 || refresh_interval < 0)
			{
				refresh_interval = 10;
			}
			txtRefreshInterval.Text = refresh_interval.ToString();
			string path = "";
			// Keys are numbered item1 to item250. The loop stops at the first empty path, so items
			// after a gap in the numbering are never loaded and are dropped at the next save.
			for (int i = 1; i <= 250; i++)
			{
				path = Globals.ReadINI("locations", "item" + i + "-path", autoindex_file);
				if (path.Length <= 0)
				{
					break;
				}
				lstAutoIndex.Items.Add(path);
				int index_on_demand = Globals.ReadIntFromINI("locations", "item" + i + "-indexondemand", autoindex_file, 0);
				int subfolders = Globals.ReadIntFromINI("locations", "item" + i + "-subfolders", autoindex_file, 0);
				string filetypes = Globals.ReadINI("locations", "item" + i + "-filetypes", autoindex_file);
				int toplevelfolders= Globals.ReadIntFromINI("locations", "item" + i + "-toplevelfolders", autoindex_file, 0);
				autoindex_entry new_entry = new autoindex_entry();
				new_entry.autoindex_folder = path;
				new_entry.autoindex_indexondemand = index_on_demand;
				new_entry.autoindex_subfolders = subfolders;
				new_entry.autoindex_toplevelfolders = toplevelfolders;
				new_entry.autoindex_filetypes = filetypes;
				autoindex_entries.Add(new_entry);
				if (Globals.ReadIntFromINI("locations", "item" + i + "-checked", autoindex_file, 1) == 1)
				{
					// Row i - 1 is the row just added, because rows and entries are appended
					// together starting from an empty list. The checked state defaults to 1 when
					// missing.
					lstAutoIndex.SetItemChecked(i - 1, true);
				}
			}
			if (lstAutoIndex.Items.Count > 0)
			{
				// Selecting row 0 already fires lstAutoIndex_SelectedIndexChanged, which fills the
				// same checkboxes. The code below sets them again from entry 0.
				lstAutoIndex.SelectedIndex = 0;
				path = Globals.ReadINI("locations", "item1-path", autoindex_file);
				if (autoindex_entries[0].autoindex_indexondemand == 1)
				{
					chkIndexOnDemand.Checked = true;
				}
				else
				{
					chkIndexOnDemand.Checked = false;
				}
				if (autoindex_entries[0].autoindex_subfolders == 1)
				{
					chkSubfolders.Checked = true;
				}
				else
				{
					chkSubfolders.Checked = false;
				}
				// An empty filter is how "all file types" is stored. A non-empty one shows the
				// filter box and its help link instead.
				if (autoindex_entries[0].autoindex_filetypes == "")
				{
					chkAllFileTypes.Checked = true;
				}
				else
				{
					txtFileTypes.Visible = true;
					txtFileTypes.Text = autoindex_entries[0].autoindex_filetypes;
					lblFileTypeHelp.Visible = true;
				}
				if (autoindex_entries[0].autoindex_toplevelfolders == 1)
				{
					chkTopLevelFolders.Checked = true;
				}

			}
			if (start_with_autoindex_tab)
				tabControl1.SelectTab(3);
			else if (start_with_search_tab)
				tabControl1.SelectTab(4);
		}
		/// <summary>
		/// Ensures the search folder and its INI file exist, creating an empty file if needed. A
		/// failure there shows a message and loading continues. The rest mirrors Load_Autoindex_Tab
		/// for search_entries and lstSearchFolders.
		/// </summary>
		private void Load_Search_Tab()
		{
			string search_dir = Globals.WorkPath + "\\search";
			string search_file = Globals.WorkPath + "\\search\\search.ini";
			try
			{
				if (!Directory.Exists(search_dir))
					Directory.CreateDirectory(search_dir);
				if (!File.Exists(search_file))
					File.WriteAllText(search_file, "");
			}
			catch (Exception search_exception)
			{
				MessageBox.Show("The search file (" + search_file + ") could not be created. " + search_exception.Message, "Belnoto");
			}
			string path = "";
			// Same numbering and stop-at-first-gap rule as the autoindex loader, under the
			// "search" section.
			for (int i = 1; i <= 250; i++)
			{
				path = Globals.ReadINI("search", "item" + i + "-path", search_file);
				if (path.Length <= 0)
				{
					break;
				}
				search_entry new_entry = new search_entry();
				lstSearchFolders.Items.Add(path);
				int subfolders = Globals.ReadIntFromINI("search", "item" + i + "-subfolders", search_file, 0);
				string filetypes = Globals.ReadINI("search", "item" + i + "-filetypes", search_file);
				int toplevelfolders = Globals.ReadIntFromINI("search", "item" + i + "-toplevelfolders", search_file, 0);
				new_entry.search_folder = path;
				new_entry.search_subfolders = subfolders;
				new_entry.search_toplevelfolders = toplevelfolders;
				new_entry.search_filetypes = filetypes;
				int search_checked = Globals.ReadIntFromINI("search", "item" + i + "-checked", search_file, 1);
				search_entries.Add(new_entry);
				if (search_checked == 1)
				{
					lstSearchFolders.SetItemChecked(i - 1, true);
				}
			}
			if (lstSearchFolders.Items.Count > 0)
			{
				// This selection fires lstSearchFolders_SelectedIndexChanged, which sets all three
				// checkboxes from entry 0, including the unchecked cases the block below leaves
				// alone.
				lstSearchFolders.SelectedIndex = 0;
				path = Globals.ReadINI("search", "item1-path", search_file);
				if (search_entries[0].search_subfolders == 1)
				{
					chkSearchSubfolders.Checked = true;
				}
				if (search_entries[0].search_filetypes == "")
				{
					chkSearchIndexAllFileTypes.Checked = true;
				}
				else
				{
					txtSearchFileTypes.Visible = true;
					txtSearchFileTypes.Text = search_entries[0].search_filetypes;
					lblSearchFileTypeHelp.Visible = true;
				}
				if (search_entries[0].search_toplevelfolders == 1)
				{
					chkSearchTopLevelFolders.Checked = true;
				}
			}
		}
		/// <summary>
		/// Only user changes after loading act here. Unchecking opens the custom browser dialog,
		/// and checking hides the "edit settings" link that Load revealed.
		/// </summary>
		private void chkDefaultWebBrowser_CheckedChanged(object sender, EventArgs e)
		{
			if (finished_loading)
			{
				if (chkDefaultWebBrowser.Checked == false)
				{
					LoadExtraOptions(1);
				}
				else
				{
					edit_settings_1.Visible = false;
				}
			}
		}
		/// <summary>
		/// Opens the extra options dialog for a custom browser (1), file explorer (2) or user
		/// command (3), preloading stored values. This form is disabled before the modal dialog
		/// opens, and this method never re-enables it. The dialog receives a reference to this form
		/// and to the main form.
		/// </summary>
		private void LoadExtraOptions(int type)
		{
			if (type == 1)//web browser
			{
				frmOptions_Extra frmOptions_Extra_instance = new frmOptions_Extra(this, this.frmMain_instance);
				this.Enabled = false;
				frmOptions_Extra_instance.option_referencing = 1;
				frmOptions_Extra_instance.label1.Text = "Please specify the path to your browser. Normally this will be an .exe file:";
				frmOptions_Extra_instance.txtTarget.Text = Globals.ReadINI("options", "custom_browser_path", Globals.OptionsINI);
				string custom_browser_prefix = Globals.ReadINI("options", "custom_browser_prefix", Globals.OptionsINI);
				string custom_browser_suffix = Globals.ReadINI("options", "custom_browser_suffix", Globals.OptionsINI);
				// Prefix and suffix are copied only when at least one is non-empty. Otherwise the
				// dialog keeps its own initial values for both.
				if (custom_browser_prefix.Length > 0 || custom_browser_suffix.Length > 0)
				{
					frmOptions_Extra_instance.txtPrefix.Text = custom_browser_prefix;
					frmOptions_Extra_instance.txtSuffix.Text = custom_browser_suffix;
				}
				frmOptions_Extra_instance.ShowDialog();
			}
			else if (type == 2)//windows explorer
			{
				frmOptions_Extra frmOptions_Extra_instance = new frmOptions_Extra(this, this.frmMain_instance);
				this.Enabled = false;
				frmOptions_Extra_instance.option_referencing = 2;
				frmOptions_Extra_instance.label1.Text = "Please specify the path to your file explorer. Normally this will be an .exe file:";
				frmOptions_Extra_instance.txtTarget.Text = Globals.ReadINI("options", "custom_explorer_path", Globals.OptionsINI);
				string custom_explorer_prefix = Globals.ReadINI("options", "custom_explorer_prefix", Globals.OptionsINI);
				string custom_explorer_suffix = Globals.ReadINI("options", "custom_explorer_suffix", Globals.OptionsINI);
				if (custom_explorer_prefix.Length > 0 || custom_explorer_suffix.Length > 0)
				{
					frmOptions_Extra_instance.txtPrefix.Text = custom_explorer_prefix;
					frmOptions_Extra_instance.txtSuffix.Text = custom_explorer_suffix;
				}
				frmOptions_Extra_instance.ShowDialog();
			}
			else if (type == 3)//user command
			{
				frmOptions_Extra frmOptions_Extra_instance = new frmOptions_Extra(this, this.frmMain_instance);
				this.Enabled = false;
				frmOptions_Extra_instance.option_referencing = 3;
				frmOptions_Extra_instance.label1.Text = "Please specify the location of the program or script you want to run. Normally this will be an .exe file or .bat file:";
				frmOptions_Extra_instance.ShowDialog();
			}
		}
		private void edit_settings_1_Click(object sender, EventArgs e)
		{
			LoadExtraOptions(1);
		}
		private void chkWindowsExplorer_CheckedChanged(object sender, EventArgs e)
		{
			if (finished_loading)
			{
				if (chkWindowsExplorer.Checked == false)
				{
					LoadExtraOptions(2);
				}
				else
				{
					edit_settings_2.Visible = false;
				}
			}
		}

		private void edit_settings_2_Click(object sender, EventArgs e)
		{
			LoadExtraOptions(2);
		}

		private void edit_settings_3_Click(object sender, EventArgs e)
		{
			LoadExtraOptions(3);
		}

		/// <summary>
		/// Opens the list viewer without blocking and disables this form meanwhile. The
		/// autocomplete and history buttons differ only in the window title they set.
		/// </summary>
		private void btnViewAutocomplete_Click(object sender, EventArgs e)
		{
			frmOptions_Extra2 frmOptions_Extra2_instance = new frmOptions_Extra2(this);
			this.Enabled = false;
			frmOptions_Extra2_instance.Text = "Autocomplete list";
			frmOptions_Extra2_instance.Show();
		}

		private void btnViewHistory_Click(object sender, EventArgs e)
		{
			frmOptions_Extra2 frmOptions_Extra2_instance = new frmOptions_Extra2(this);
			this.Enabled = false;
			frmOptions_Extra2_instance.Text = "Items in history";
			frmOptions_Extra2_instance.Show();
		}
		private void btnClearAutocomplete_Click(object sender, EventArgs e)
		{
			// The in-memory list is cleared before the file. If the write fails, the list stays
			// empty for this session while the file keeps its entries.
			if (MessageBox.Show("Are you sure you want to clear the autocomplete list?", "Belnoto", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				Globals.autocomplete_list.Clear();
				string autocomplete_file = Globals.WorkPath + "\\autocomplete.txt";
				try
				{
					File.WriteAllText(autocomplete_file, "",System.Text.Encoding.Unicode);
				}
				catch
				{
					MessageBox.Show("The autocomplete file, " + autocomplete_file + ", could not be cleared. Please check your windows permissions for this directory.", "Belnoto");
				}
			}
		}

		private void btnClearHistory_Click(object sender, EventArgs e)
		{
			// Here the file is cleared first and the in-memory history only afterwards. A failed
			// write therefore leaves the history list intact.
			if (MessageBox.Show("Are you sure you want to clear the history list?", "Belnoto", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				try
				{
					File.WriteAllText(Globals.WorkPath + "\\history.json", "", System.Text.Encoding.Unicode);
					Globals.History_List.Clear();
				}
				catch
				{
					MessageBox.Show("The history file, " + Globals.WorkPath + "\\history.json, could not be cleared. Please check your windows permissions for this directory.", "Belnoto");
				}
			}
		}
		private void btnClose_Click(object sender, EventArgs e)
		{
			// Disabled so a second click cannot start another close. FormClosing turns it back on
			// only when it cancels the close.
			this.btnClose.Enabled = false;
			this.Close();
		}
		/// <summary>
		/// Runs on every close, including the window's close box. An autocomplete limit that is not
		/// a valid int cancels the close before anything is saved. Otherwise it updates the Run
		/// key, writes the options INI file, refreshes the main form's copies and rewrites the
		/// autoindex and search files.
		/// </summary>
		private void frmOptions_FormClosing(object sender, FormClosingEventArgs e)
		{
			int autocomplete_int;
			// int.TryParse accepts surrounding spaces, so " 500" passes. "8k", or a number beyond
			// int's range, shows the message and keeps the form open.
			if (!int.TryParse(txtAutocompleteLimit.Text, out autocomplete_int))
			{
				MessageBox.Show("Please type a number for the autocomplete limit.", "Belnoto");
				this.btnClose.Enabled = true;
				e.Cancel = true;
				return;
			}

			if (Globals.ReadINI("Extract", "Extract_Not_Install", Globals.InstallDir + "\\default settings\\options.ini") != "1" )
			{
				if (changed_startup_setting)
				{
					if (chkLoadAtStartup.Checked)
					{
						//We skip the registry if the option is set and the system is restricted by policy
						if (Globals.ReadIntFromINI("options", "skip_registry", Globals.OptionsINI, -1) != 1)
						{
							try
							{
								Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
								//We check that the key exists in registry
								if (((string)regkey.GetValue("Belnoto5", "")).Length == 0)
								{
									try
									{
										regkey.SetValue("Belnoto5", System.Windows.Forms.Application.ExecutablePath);
									}
									catch
									{
										MessageBox.Show("Belnoto was unable to modify the registry to add itself as a startup program. You may not have permission in Windows to access the registry, or UAC (User Account Control) may be blocking Belnoto from accessing it. You can check your UAC settings by going to Control Panel > Action Center > Change User Account Control settings.", "Belnoto");
									}
								}
								//If the key exist we ignore
							}
							catch
							{
								MessageBox.Show("Belnoto was unable to modify the registry to add itself as a startup program. You may not have permission in Windows to access the registry, or UAC (User Account Control) may be blocking Belnoto from accessing it. You can check your UAC settings by going to Control Panel > Action Center > Change User Account Control settings.", "Belnoto");
							}
						}
					}
					else
					{
						//We skip the registry if the option is set and the system is restricted by policy
						if (Globals.ReadIntFromINI("options", "skip_registry", Globals.OptionsINI, -1) != 1)
						{
							try
							{
								Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
								//We check that the key exists in registry
								if (((string)regkey.GetValue("Belnoto5", "")).Length > 0)
								{
									try
									{
										regkey.DeleteValue("Belnoto5", false);
									}
									catch
									{
										MessageBox.Show("Belnoto was unable to modify the registry to remove itself from the startup programs. Please check your Windows permissions.", "Belnoto");
									}
								}
								//If the key exist we ignore
							}
							catch
							{
								MessageBox.Show("Belnoto was unable to modify the registry to remove itself from the startup programs. Please check your Windows permissions.", "Belnoto");
							}
							
						}
					}
				}
			}
			if (chkDefaultWebBrowser.Checked == true)
			{
				Globals.WriteINI("options", "default_browser", "1", Globals.OptionsINI);
			}
			else
			{
				Globals.WriteINI("options", "default_browser", "0", Globals.OptionsINI);
			}
			if (chkWindowsExplorer.Checked == true)
			{
				Globals.WriteINI("options", "windows_explorer", "1", Globals.OptionsINI);
				// The main form's explorer path is cleared when Windows Explorer is chosen and
				// loaded from the INI otherwise, so the new choice takes effect without a restart.
				frmMain_instance.custom_explorer_path = "";
			}
			else
			{
				Globals.WriteINI("options", "windows_explorer", "0", Globals.OptionsINI);
				frmMain_instance.custom_explorer_path = Globals.ReadINI("options", "custom_explorer_path", Globals.OptionsINI);
			}
			if (chkShowKeyboardHelp.Checked)
			{
				Globals.WriteINI("options", "show_keyboard_help", "1", Globals.OptionsINI);
				Globals.show_keyboard_help = 1;
			}
			else
			{
				Globals.WriteINI("options", "show_keyboard_help", "0", Globals.OptionsINI);
				Globals.show_keyboard_help = 0;
			}
			// Only these three key choices are also copied into Globals here. The combo indices
			// are stored as the numbers Load maps back.
			Globals.when_pressing_shift = cmbShift.SelectedIndex;
			Globals.when_pressing_tab = cmbTab.SelectedIndex;
			Globals.when_pressing_ctrl = cmbCTRL.SelectedIndex;
			Globals.WriteINI("options", "when_pressing_shift", cmbShift.SelectedIndex.ToString(), Globals.OptionsINI);
			Globals.WriteINI("options", "when_pressing_tab", cmbTab.SelectedIndex.ToString(), Globals.OptionsINI);
			Globals.WriteINI("options", "when_pressing_ctrl", cmbCTRL.SelectedIndex.ToString(), Globals.OptionsINI);
			Globals.WriteINI("options", "search_url", txtSearchURL.Text, Globals.OptionsINI);
			Globals.WriteINI("options", "when_pressing_enter_unrecognized_entry", cmbEnterUnrecognizedCommand.SelectedIndex.ToString(), Globals.OptionsINI);
			// Written exactly as typed, spaces included, since validation above only checked that
			// it parses.
			Globals.WriteINI("options", "autocomplete_char_limit", txtAutocompleteLimit.Text, Globals.OptionsINI);
			if (hotkey_modified)
			{
				// Inverse of Load's mapping from flags to index. For example, index 6 ("Shift +
				// Ctrl +") writes ctrl 1, alt 0, shift 1, windows 0.
				if (cmbModifiers.SelectedIndex == 0)
				{
					Globals.WriteINI("hotkey", "hotkey_ctrl", "0", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_alt", "0", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_shift", "0", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_windows", "0", Globals.OptionsINI);
				}
				else if (cmbModifiers.SelectedIndex == 1)
				{
					Globals.WriteINI("hotkey", "hotkey_ctrl", "0", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_alt", "0", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_shift", "1", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_windows", "0", Globals.OptionsINI);
				}
				else if (cmbModifiers.SelectedIndex == 2)
				{
					Globals.WriteINI("hotkey", "hotkey_ctrl", "1", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_alt", "0", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_shift", "0", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_windows", "0", Globals.OptionsINI);
				}
				else if (cmbModifiers.SelectedIndex == 3)
				{
					Globals.WriteINI("hotkey", "hotkey_ctrl", "0", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_alt", "1", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_shift", "0", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_windows", "0", Globals.OptionsINI);
				}
				else if (cmbModifiers.SelectedIndex == 4)
				{
					Globals.WriteINI("hotkey", "hotkey_ctrl", "0", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_alt", "0", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_shift", "0", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_windows", "1", Globals.OptionsINI);
				}
				else if (cmbModifiers.SelectedIndex == 5)
				{
					Globals.WriteINI("hotkey", "hotkey_ctrl", "1", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_alt", "1", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_shift", "0", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_windows", "0", Globals.OptionsINI);
				}
				else if (cmbModifiers.SelectedIndex == 6)
				{
					Globals.WriteINI("hotkey", "hotkey_ctrl", "1", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_alt", "0", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_shift", "1", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_windows", "0", Globals.OptionsINI);
				}
				else if (cmbModifiers.SelectedIndex == 7)
				{
					Globals.WriteINI("hotkey", "hotkey_ctrl", "0", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_alt", "1", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_shift", "1", Globals.OptionsINI);
					Globals.WriteINI("hotkey", "hotkey_windows", "0", Globals.OptionsINI);
				}
				string hotkey = this.txtHotkey.Text;
				// Tag holds the key code that txtHotkey_KeyDown stored, or the value Load read
				// from the INI file.
				string asciicode = this.txtHotkey.Tag.ToString();
				Globals.WriteINI("hotkey", "hotkey", hotkey, Globals.OptionsINI);
				Globals.WriteINI("hotkey", "hotkey_ascii_code", asciicode, Globals.OptionsINI);
				//We make sure we reset the hotkey if it has been modified.
				frmMain_instance.UnregisterHotkeyHelper();
				frmMain_instance.SetHotKey();
			}
			if (rdoSkinAlwaysCenter.Checked == true)
			{
				Globals.WriteINI("options", "always_center_belnoto", "1", Globals.OptionsINI);
				frmMain_instance.always_center_belnoto = 1;
			}
			else
			{
				Globals.WriteINI("options", "always_center_belnoto", "0", Globals.OptionsINI);
				frmMain_instance.always_center_belnoto = 0;
			}
			// Both calls rewrite their files from scratch, so entries removed from the lists
			// disappear from disk.
			SaveAutoIndexSettings();
			SaveSearchSettings();
		}
		private void chkLoadAtStartup_CheckedChanged(object sender, EventArgs e)
		{
			changed_startup_setting = true;
		}
		/// <summary>
		/// Truncates the autoindex INI file to an empty UTF-16 file, then writes every setting
		/// again. There is no try block here, so an IO failure propagates to the caller,
		/// FormClosing or cmdRemoveAutoIndex_Click.
		/// </summary>
		private void SaveAutoIndexSettings()
		{
			string autoindex_file = Globals.WorkPath + "\\autoindex\\indexoptions.ini";
			File.WriteAllText(autoindex_file, "", System.Text.Encoding.Unicode);

			// The three popup delays come from the main form and are written back because the
			// truncation above erased them.
			Globals.WriteINI("settings", "popup_result_delay_with_no_matches", frmMain_instance.popup_result_delay_with_no_matches.ToString(), autoindex_file);
			Globals.WriteINI("settings", "popup_result_delay_with_matches", frmMain_instance.popup_result_delay_with_matches.ToString(), autoindex_file);
			Globals.WriteINI("settings", "popup_result_delay_with_folders_on_demand", frmMain_instance.popup_result_delay_with_folders_on_demand.ToString(), autoindex_file);

			int refresh_rate_int;
			// Non-numeric text is saved as 10. Numeric text is saved as typed with no range check,
			// so a typed 75 is stored and Load turns it back into 10.
			if (!int.TryParse(txtRefreshInterval.Text, out refresh_rate_int))
			{
				Globals.WriteINI("settings", "refresh_interval_minutes", "10", autoindex_file);
			}
			else
			{
				Globals.WriteINI("settings", "refresh_interval_minutes", txtRefreshInterval.Text, autoindex_file);
			}
			// Item numbers are one-based while rows are zero-based. Entry n goes to item(n+1) and
			// takes its checked state from row n, which relies on the row alignment with
			// autoindex_entries.
			int i = 1;
			foreach (autoindex_entry entry in autoindex_entries)
			{				
				if (lstAutoIndex.GetItemChecked(i - 1))
				{
					Globals.WriteINI("locations", "item" + i + "-checked", "1", autoindex_file);
				}
				else
				{
					Globals.WriteINI("locations", "item" + i + "-checked", "0", autoindex_file);
				}
				Globals.WriteINI("locations", "item" + i + "-path", entry.autoindex_folder, autoindex_file);
				Globals.WriteINI("locations", "item" + i + "-indexondemand", entry.autoindex_indexondemand.ToString(), autoindex_file);
				Globals.WriteINI("locations", "item" + i + "-subfolders", entry.autoindex_subfolders.ToString(), autoindex_file);
				Globals.WriteINI("locations", "item" + i + "-filetypes", entry.autoindex_filetypes, autoindex_file);
				Globals.WriteINI("locations", "item" + i + "-toplevelfolders", entry.autoindex_toplevelfolders.ToString(), autoindex_file);
				i++;
			}
		}
		private void SaveSearchSettings()
		{
			// Recreates the folder if needed and truncates the file. A failure there only warns,
			// and the loop below still attempts every write.
			string search_file = Globals.WorkPath + "\\search\\search.ini";
			try
			{
				if (!Directory.Exists(Globals.WorkPath + "\\search"))
					Directory.CreateDirectory(Globals.WorkPath + "\\search");
				File.WriteAllText(search_file, "", System.Text.Encoding.Unicode);
			}
			catch (Exception search_exception)
			{
				MessageBox.Show("Warning: Could not save search settings in " + search_file + ". " + search_exception.Message, "Belnoto");
			}
			int i = 1;
			foreach (search_entry entry in search_entries)
			{
				if (lstSearchFolders.GetItemChecked(i - 1))
				{
					Globals.WriteINI("search", "item" + i + "-checked", "1", search_file);
				}
				else
				{
					Globals.WriteINI("search", "item" + i + "-checked", "0", search_file);
				}
				Globals.WriteINI("search", "item" + i + "-path", entry.search_folder, search_file);
				Globals.WriteINI("search", "item" + i + "-subfolders", entry.search_subfolders.ToString(), search_file);
				Globals.WriteINI("search", "item" + i + "-filetypes", entry.search_filetypes, search_file);
				Globals.WriteINI("search", "item" + i + "-toplevelfolders", entry.search_toplevelfolders.ToString(), search_file);
				i++;
			}
		}
		/// <summary>
		/// Records the pressed key for a read-only text box: a display name goes into Text and the
		/// key code into Tag. Any key press marks the hotkey as modified.
		/// </summary>
		private void txtHotkey_KeyDown(object sender, KeyEventArgs e)
		{
			hotkey_modified = true;
			int keyvalue = e.KeyValue;

			// Codes 96 to 111 are the Windows virtual keys for the numeric keypad digits and
			// operators. They clear the text and return before Tag is set, so Tag keeps the
			// previous code.
			if (keyvalue > 95 && keyvalue < 112)
			{
				txtHotkey.Text = "";
				return;
			}
			switch (keyvalue)
			{
				case 8:
					txtHotkey.Text = "Backspace";
					break;
				// Tab clears the displayed name, but Tag is still set to 9 below.
				case 9:
					txtHotkey.Text = "";
					break;
				case 13:
					txtHotkey.Text = "Enter";
					break;
				case 32:
					txtHotkey.Text = "Space";
					break;
				case 112:
					txtHotkey.Text = "F1";
					break;
				case 113:
					txtHotkey.Text = "F2";
					break;
				case 114:
					txtHotkey.Text = "F3";
					break;
				case 115:
					txtHotkey.Text = "F4";
					break;
				case 116:
					txtHotkey.Text = "F5";
					break;
				case 117:
					txtHotkey.Text = "F6";
					break;
				case 118:
					txtHotkey.Text = "F7";
					break;
				case 119:
					txtHotkey.Text = "F8";
					break;
				case 120:
					txtHotkey.Text = "F9";
					break;
				case 121:
					txtHotkey.Text = "F10";
					break;
				case 122:
					txtHotkey.Text = "F11";
					break;
				case 123:
					txtHotkey.Text = "F12";
					break;
				case 124:
					txtHotkey.Text = "F13";
					break;
				case 125:
					txtHotkey.Text = "F14";
					break;
				case 126:
					txtHotkey.Text = "F15";
					break;
				case 127:
					txtHotkey.Text = "F16";
					break;
				case 128:
					txtHotkey.Text = "F17";
					break;
				case 129:
					txtHotkey.Text = "F18";
					break;
				case 130:
					txtHotkey.Text = "F19";
					break;
				case 131:
					txtHotkey.Text = "F20";
					break;
				case 144:
					txtHotkey.Text = "Num Lock";
					break;
				case 145:
					txtHotkey.Text = "Scroll Lock";
					break;
				case 45:
					txtHotkey.Text = "Insert";
					break;
				case 36:
					txtHotkey.Text = "Home";
					break;
				case 33:
					txtHotkey.Text = "Page Up";
					break;
				case 46:
					txtHotkey.Text = "Delete";
					break;
				case 35:
					txtHotkey.Text = "End";
					break;
				case 34:
					txtHotkey.Text = "Page Down";
					break;
				case 19:
					txtHotkey.Text = "Pause";
					break;
				case 186:
					txtHotkey.Text = ";";
					break;
				// Other keys show their Keys enum name. For example, key code 65 shows "A", and
				// pressing Shift alone shows "ShiftKey" with code 16.
				default:
					txtHotkey.Text = e.KeyCode.ToString();
					break;
			}
			txtHotkey.Tag = e.KeyValue.ToString();
		}
		private void chkSemicolonSpace_CheckedChanged(object sender, EventArgs e)
		{
			hotkey_modified = true;
		}
		private void chkSemicolonEnter_CheckedChanged(object sender, EventArgs e)
		{
			hotkey_modified = true;
		}
		private void cmbModifiers_SelectedIndexChanged(object sender, EventArgs e)
		{
			hotkey_modified = true;
		}
		private void btnGetMoreSkins_Click(object sender, EventArgs e)
		{
			// Opens the skins download page through the main form's RunURL.
			frmMain_instance.RunURL("http://www.launcher.example/plugins/skins");
		}
		/// <summary>
		/// Saves the selected skin at once rather than on close, and passes null for both saved
		/// skin positions. A click with no row selected makes SelectedItem null and the ToString
		/// call throws.
		/// </summary>
		private void btnMakeDefaultSkin_Click(object sender, EventArgs e)
		{
			if (lstSkins.SelectedItem.ToString() != txtCurrentSkin.Text)
			{
				txtCurrentSkin.Text = lstSkins.SelectedItem.ToString();
				Globals.WriteINI("options", "skin", txtCurrentSkin.Text, Globals.OptionsINI);
				Globals.WriteINI("options", "skin_position_top", null, Globals.OptionsINI);
				Globals.WriteINI("options", "skin_position_left", null, Globals.OptionsINI);
				MessageBox.Show("The default skin has been changed. You must close Belnoto and re-open it for the change to take effect. You can close it by typing 'exit' as a keyword.", "Belnoto");
			}
		}
		private void btnRemoveSkin_Click(object sender, EventArgs e)
		{
			// The current skin cannot be deleted. Any other selected skin folder is deleted
			// recursively, together with its row, immediately and independently of closing the
			// form.
			if(txtCurrentSkin.Text == lstSkins.SelectedItem.ToString())
			{
				MessageBox.Show("You cannot remove the default skin. Please make another skin the default first.", "Belnoto");
				return;
			}
			if (MessageBox.Show("Are you sure you want to remove the skin, " + lstSkins.SelectedItem.ToString() + "?", "Belnoto", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				Directory.Delete(Globals.WorkPath + "\\skins\\" + lstSkins.SelectedItem.ToString(), true);
				lstSkins.Items.RemoveAt(lstSkins.SelectedIndex);
			}
		}
		/// <summary>
		/// Adds the folder chosen in the browse dialog with all options off and all file types
		/// included. The entry is added before the row, because selecting the new row fires the
		/// selection handler, which reads autoindex_entries at that index.
		/// </summary>
		private void cmdAddAutoIndex_Click(object sender, EventArgs e)
		{
			//add a new location to the autoindex list
			autoindexBrowseFolder.ShowDialog();
			if (autoindexBrowseFolder.SelectedPath.Length > 0)
			{
				autoindex_entry new_entry = new autoindex_entry();
				new_entry.autoindex_indexondemand = 0;
				new_entry.autoindex_subfolders = 0;
				new_entry.autoindex_filetypes = "";
				new_entry.autoindex_toplevelfolders = 0;
				new_entry.autoindex_folder = autoindexBrowseFolder.SelectedPath;
				autoindex_entries.Add(new_entry);
				lstAutoIndex.Items.Add(autoindexBrowseFolder.SelectedPath);
				lstAutoIndex.SetItemChecked(lstAutoIndex.Items.Count - 1, true);
				lstAutoIndex.SelectedIndex = lstAutoIndex.Items.Count - 1;
			}
		}
		private void cmdRemoveAutoIndex_Click(object sender, EventArgs e)
		{
			//remove a location from the autoindex list
			if (lstAutoIndex.SelectedItem.ToString() == "Desktop" || lstAutoIndex.SelectedItem.ToString() == "Start Menu" || lstAutoIndex.SelectedItem.ToString() == "Start Menu (All users)" || lstAutoIndex.SelectedItem.ToString() == "My Documents")
			{
				MessageBox.Show("You cannot remove a preset folder, such as " + lstAutoIndex.SelectedItem + ", from the list. Please uncheck the item if you do not want it to be indexed.", "Belnoto");
			}
			else
			{
				// The entry is removed before the row, while SelectedIndex still points at the row
				// being removed. The file is saved at once, so the removal survives even if
				// closing is later cancelled.
				autoindex_entries.RemoveAt(lstAutoIndex.SelectedIndex);
				lstAutoIndex.Items.RemoveAt(lstAutoIndex.SelectedIndex);
				if (lstAutoIndex.Items.Count > 0)
					lstAutoIndex.SelectedIndex = 0;
				SaveAutoIndexSettings();
			}
		}
		private void lblFileTypeHelp_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Please type the file types you want Belnoto to index, separated by commas, not including periods." + Environment.NewLine + Environment.NewLine + "Example: doc,jpg,bmp,gif,exe", "Belnoto");
		}
		/// <summary>
		/// Writes to the entry of the selected row. This assumes a row is selected, since a
		/// SelectedIndex of -1 would make the list indexer throw.
		/// </summary>
		private void chkSubfolders_CheckedChanged(object sender, EventArgs e)
		{
			//toggle whether Belnoto checks subfolders when it indexes a folder
			if (chkSubfolders.Checked)
			{
				autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_subfolders = 1;
			}
			else
			{
				autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_subfolders = 0;
			}
		}		
		private void chkTopLevelFolders_CheckedChanged(object sender, EventArgs e)
		{
			//toggle whether Belnoto only indexes top level folders. Most applicable for the documents folder.
			if (chkTopLevelFolders.Checked)
			{
				autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_toplevelfolders = 1;
			}
			else
			{
				autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_toplevelfolders = 0;
			}
		}
		/// <summary>
		/// An empty filter string means all types. Checking the box clears the filter, while
		/// unchecking only reveals the box, so unchecking without typing any extensions still saves
		/// as all types.
		/// </summary>
		private void chkAllFileTypes_CheckedChanged(object sender, EventArgs e)
		{
			//toggle whether Belnoto should check files by their extension when adding it to the list
			//this is useful in order to ignore certain file types, like .ini files
			if (!chkAllFileTypes.Checked)
			{
				txtFileTypes.Visible = true;
				lblFileTypeHelp.Visible = true;
			}
			else
			{
				txtFileTypes.Visible = false;
				txtFileTypes.Text = "";
				lblFileTypeHelp.Visible = false;
				autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_filetypes = "";
			}
		}
		/// <summary>
		/// Copies the selected entry's settings into the checkboxes. Each assignment that changes a
		/// box fires that box's handler, which writes the same value back to the same entry.
		/// </summary>
		private void lstAutoIndex_SelectedIndexChanged(object sender, EventArgs e)
		{
			string autoindex_file = Globals.WorkPath + "\\autoindex\\indexoptions.ini";
			int item_number = lstAutoIndex.SelectedIndex + 1;
			if (lstAutoIndex.SelectedIndex > -1)
			{
				string path = Globals.ReadINI("locations", "item" + item_number  + "-path", autoindex_file);
				if (autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_indexondemand == 1)
				{
					chkIndexOnDemand.Checked = true;
				}
				else
				{
					chkIndexOnDemand.Checked = false;
				}
				if (autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_subfolders == 1)
				{
					chkSubfolders.Checked = true;
				}
				else
				{
					chkSubfolders.Checked = false;
				}
				// Checking "all types" fires its handler, which hides the filter box and blanks
				// it. A previous row's filter text does not carry over.
				if (autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_filetypes == "")
				{
					chkAllFileTypes.Checked = true;
				}
				else
				{
					chkAllFileTypes.Checked = false;
					txtFileTypes.Visible = true;
					txtFileTypes.Text = autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_filetypes;
					lblFileTypeHelp.Visible = true;
				}
				if (autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_toplevelfolders == 1)
				{
					chkTopLevelFolders.Checked = true;
				}
				else
				{
					chkTopLevelFolders.Checked = false;
				}

			}
		}
		/// <summary>
		/// Keeps the selected entry's filter in sync on every keystroke. Assignments made by the
		/// selection handler fire it as well, writing back the same text.
		/// </summary>
		private void txtFileTypes_TextChanged(object sender, EventArgs e)
		{
			autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_filetypes = txtFileTypes.Text;
		}
		/// <summary>
		/// Shows the stored action for the chosen QuickTab key once loading is done. For an expired
		/// non-pro trial, rows above 6 (F2 to F12) show the upgrade box and return without loading,
		/// so the combo keeps the previous row's action.
		/// </summary>
		private void lstQuickTab_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (finished_loading)
			{
				string item_name = "";
				int drop_down_index = 0;
				if (lstQuickTab.SelectedIndex > 6)
				{
					if (!Globals.pro_version)
					{
						if (Globals.trial_days_elapsed > Globals.trial_days_max)
						{
							groupBoxTrialQuickTab.Visible = true;
							return;
						}
					}
				}
				else
				{
					groupBoxTrialQuickTab.Visible = false;
				}

				// Missing keys default to 1 for hotkey+hotkey, 2 for space and 3 for enter, and to
				// 0 ("Nothing") for the rest. Setting the combo fires
				// cmbQuickTab_SelectedIndexChanged, which writes that value back to the same key,
				// but only when the index actually changes.
				if (lstQuickTab.SelectedIndex == 0)
				{
					item_name = "hotkey_plus_hotkey";
					drop_down_index = Globals.ReadIntFromINI("quicktab", "hotkey_plus_hotkey", Globals.OptionsINI, 1);
					cmbQuickTab.SelectedIndex = drop_down_index;
				}
				else if (lstQuickTab.SelectedIndex == 1)
				{
					item_name = "hotkey_plus_space";
					drop_down_index = Globals.ReadIntFromINI("quicktab", "hotkey_plus_space", Globals.OptionsINI, 2);
					cmbQuickTab.SelectedIndex = drop_down_index;
				}
				else if (lstQuickTab.SelectedIndex == 2)
				{
					item_name = "hotkey_plus_enter";
					drop_down_index = Globals.ReadIntFromINI("quicktab", "hotkey_plus_enter", Globals.OptionsINI, 3);
					cmbQuickTab.SelectedIndex = drop_down_index;
				}
				else if (lstQuickTab.SelectedIndex == 3)
				{
					item_name = "hotkey_plus_shift";
					drop_down_index = Globals.ReadIntFromINI("quicktab", "hotkey_plus_shift", Globals.OptionsINI, 0);
					cmbQuickTab.SelectedIndex = drop_down_index;
				}
				else if (lstQuickTab.SelectedIndex == 4)
				{
					item_name = "hotkey_plus_ctrl";
					drop_down_index = Globals.ReadIntFromINI("quicktab", "hotkey_plus_ctrl", Globals.OptionsINI, 0);
					cmbQuickTab.SelectedIndex = drop_down_index;
				}
				else if (lstQuickTab.SelectedIndex == 5)
				{
					item_name = "hotkey_plus_tab";
					drop_down_index = Globals.ReadIntFromINI("quicktab", "hotkey_plus_tab", Globals.OptionsINI, 0);
					cmbQuickTab.SelectedIndex = drop_down_index;
				}
				else if (lstQuickTab.SelectedIndex == 6)
				{
					item_name = "hotkey_plus_f1";
					drop_down_index = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f1", Globals.OptionsINI, 0);
					cmbQuickTab.SelectedIndex = drop_down_index;
				}
				else if (lstQuickTab.SelectedIndex == 7)
				{
					item_name = "hotkey_plus_f2";
					drop_down_index = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f2", Globals.OptionsINI, 0);
					cmbQuickTab.SelectedIndex = drop_down_index;
				}
				else if (lstQuickTab.SelectedIndex == 8)
				{
					item_name = "hotkey_plus_f3";
					drop_down_index = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f3", Globals.OptionsINI, 0);
					cmbQuickTab.SelectedIndex = drop_down_index;
				}
				else if (lstQuickTab.SelectedIndex == 9)
				{
					item_name = "hotkey_plus_f4";
					drop_down_index = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f4", Globals.OptionsINI, 0);
					cmbQuickTab.SelectedIndex = drop_down_index;
				}
				else if (lstQuickTab.SelectedIndex == 10)
				{
					item_name = "hotkey_plus_f5";
					drop_down_index = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f5", Globals.OptionsINI, 0);
					cmbQuickTab.SelectedIndex = drop_down_index;
				}
				else if (lstQuickTab.SelectedIndex == 11)
				{
					item_name = "hotkey_plus_f6";
					drop_down_index = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f6", Globals.OptionsINI, 0);
					cmbQuickTab.SelectedIndex = drop_down_index;
				}
				else if (lstQuickTab.SelectedIndex == 12)
				{
					item_name = "hotkey_plus_f7";
					drop_down_index = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f7", Globals.OptionsINI, 0);
					cmbQuickTab.SelectedIndex = drop_down_index;
				}
				else if (lstQuickTab.SelectedIndex == 13)
				{
					item_name = "hotkey_plus_f8";
					drop_down_index = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f8", Globals.OptionsINI, 0);
					cmbQuickTab.SelectedIndex = drop_down_index;
				}
				else if (lstQuickTab.SelectedIndex == 14)
				{
					item_name = "hotkey_plus_f9";
					drop_down_index = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f9", Globals.OptionsINI, 0);
					cmbQuickTab.SelectedIndex = drop_down_index;
				}
				else if (lstQuickTab.SelectedIndex == 15)
				{
					item_name = "hotkey_plus_f10";
					drop_down_index = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f10", Globals.OptionsINI, 0);
					cmbQuickTab.SelectedIndex = drop_down_index;
				}
				else if (lstQuickTab.SelectedIndex == 16)
				{
					item_name = "hotkey_plus_f11";
					drop_down_index = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f11", Globals.OptionsINI, 0);
					cmbQuickTab.SelectedIndex = drop_down_index;
				}
				else if (lstQuickTab.SelectedIndex == 17)
				{
					item_name = "hotkey_plus_f12";
					drop_down_index = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f12", Globals.OptionsINI, 0);
					cmbQuickTab.SelectedIndex = drop_down_index;
				}

			
				// Index 8 is "Position window". Its layout string lives under the row's key name
				// plus "_pos", for example hotkey_plus_f3_pos. Setting the text fires
				// txtPositionWindow_TextChanged, which writes it straight back.
				if (cmbQuickTab.SelectedIndex == 8)
				{
					string position_string =  Globals.ReadINI("quicktab", item_name + "_pos", Globals.OptionsINI);
					txtPositionWindow.Text = position_string;
					txtPositionWindow.Visible = true;
					lblPositionWindow.Visible = true;
					lblPositionWindowExamples.Visible = true;
				}
				else
				{
					txtPositionWindow.Visible = false;
					lblPositionWindow.Visible = false;
					lblPositionWindowExamples.Visible = false;
				}
			}
		}
		/// <summary>
		/// Writes the chosen action for the selected row to the options INI file immediately, not
		/// on close. With no row selected, item_name stays empty and the position lookup uses the
		/// key "_pos".
		/// </summary>
		private void cmbQuickTab_SelectedIndexChanged(object sender, EventArgs e)
		{
			//Something has changed and we are writing it to the .ini file
			string item_name = "";
			if (lstQuickTab.SelectedIndex == 0)
			{
				item_name = "hotkey_plus_hotkey";
				Globals.WriteINI("quicktab", item_name, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
			}
			else if (lstQuickTab.SelectedIndex == 1)
			{
				item_name = "hotkey_plus_space";
				Globals.WriteINI("quicktab", item_name, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
			}
			else if (lstQuickTab.SelectedIndex == 2)
			{
				item_name = "hotkey_plus_enter";
				Globals.WriteINI("quicktab", item_name, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
			}
			else if (lstQuickTab.SelectedIndex == 3)
			{
				item_name = "hotkey_plus_shift";
				Globals.WriteINI("quicktab", item_name, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
			}
			else if (lstQuickTab.SelectedIndex == 4)
			{
				item_name = "hotkey_plus_ctrl";
				Globals.WriteINI("quicktab", item_name, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
			}
			else if (lstQuickTab.SelectedIndex == 5)
			{
				item_name = "hotkey_plus_tab";
				Globals.WriteINI("quicktab", item_name, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
			}
			else if (lstQuickTab.SelectedIndex == 6)
			{
				item_name = "hotkey_plus_f1";
				Globals.WriteINI("quicktab", item_name, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
			}
			else if (lstQuickTab.SelectedIndex == 7)
			{
				item_name = "hotkey_plus_f2";
				Globals.WriteINI("quicktab", item_name, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
			}
			else if (lstQuickTab.SelectedIndex == 8)
			{
				item_name = "hotkey_plus_f3";
				Globals.WriteINI("quicktab", item_name, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
			}
			else if (lstQuickTab.SelectedIndex == 9)
			{
				item_name = "hotkey_plus_f4";
				Globals.WriteINI("quicktab", item_name, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
			}
			else if (lstQuickTab.SelectedIndex == 10)
			{
				item_name = "hotkey_plus_f5";
				Globals.WriteINI("quicktab", item_name, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
			}
			else if (lstQuickTab.SelectedIndex == 11)
			{
				item_name = "hotkey_plus_f6";
				Globals.WriteINI("quicktab", item_name, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
			}
			else if (lstQuickTab.SelectedIndex == 12)
			{
				item_name = "hotkey_plus_f7";
				Globals.WriteINI("quicktab", item_name, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
			}
			else if (lstQuickTab.SelectedIndex == 13)
			{
				item_name = "hotkey_plus_f8";
				Globals.WriteINI("quicktab", item_name, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
			}
			else if (lstQuickTab.SelectedIndex == 14)
			{
				item_name = "hotkey_plus_f9";
				Globals.WriteINI("quicktab", item_name, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
			}
			else if (lstQuickTab.SelectedIndex == 15)
			{
				item_name = "hotkey_plus_f10";
				Globals.WriteINI("quicktab", item_name, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
			}
			else if (lstQuickTab.SelectedIndex == 16)
			{
				item_name = "hotkey_plus_f11";
				Globals.WriteINI("quicktab", item_name, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
			}
			else if (lstQuickTab.SelectedIndex == 17)
			{
				item_name = "hotkey_plus_f12";
				Globals.WriteINI("quicktab", item_name, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
			}
			if (cmbQuickTab.SelectedIndex == 8)
			{
				string position_string = Globals.ReadINI("quicktab", item_name + "_pos", Globals.OptionsINI);
				txtPositionWindow.Text = position_string;
				txtPositionWindow.Visible = true;
				lblPositionWindow.Visible = true;
				lblPositionWindowExamples.Visible = true;
			}
			else
			{
				txtPositionWindow.Visible = false;
				lblPositionWindow.Visible = false;
				lblPositionWindowExamples.Visible = false;
			}
		}
		private void button3_Click(object sender, EventArgs e)
		{
			frmMain_instance.RunURL("http://www.launcher.example/promote");
		}
		private void rdoSkinAlwaysCenter_CheckedChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Saved straight to the INI file on each user change after loading, independently of
		/// FormClosing.
		/// </summary>
		private void chkDoubleLetter_CheckedChanged(object sender, EventArgs e)
		{
			if (finished_loading)
			{
				int temp = Globals.ReadIntFromINI("quicktab", "double_letter_enabled", Globals.OptionsINI, 1);
				if (!chkDoubleLetter.Checked)
				{
					Globals.WriteINI("quicktab", "double_letter_enabled", "0", Globals.OptionsINI);
				}
				else
				{
					Globals.WriteINI("quicktab", "double_letter_enabled", "1", Globals.OptionsINI);
				}
			}
		}
		/// <summary>
		/// Same selected-row rule as the other per-folder checkboxes. Selecting a row sets this box
		/// from the entry, which fires this handler with the same value.
		/// </summary>
		private void chkIndexOnDemand_CheckedChanged(object sender, EventArgs e)
		{
			if (chkIndexOnDemand.Checked)
			{
				autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_indexondemand = 1;
			}
			else
			{
				autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_indexondemand = 0;
			}
		}
		private void label15_Click(object sender, EventArgs e)
		{
			// Help text for the "?" label next to the index on demand checkbox.
			MessageBox.Show("With 'index on demand' checked, Belnoto will reindex the folder while you are typing a keyword. This works well for small folders like the Desktop or the Downloads folder.", "Belnoto");
		}
		private void label19_Click(object sender, EventArgs e)
		{
			// Help text for the "?" label next to the search URL. It describes the %belnoto_entry%
			// placeholder that appears in the default URL.
			MessageBox.Show("Belnoto will search the web with this URL if you press one of the keys above. %belnoto_entry% will be replaced with the entry that you type." + Environment.NewLine + Environment.NewLine + "Letter commands let you search websites for entries as well. Type 'add' as a keyword to see existing letter commands.", "Belnoto");
		}
		private void label21_Click(object sender, EventArgs e)
		{

		}
		private void chkSearchOpenFolderWindows_CheckedChanged(object sender, EventArgs e)
		{
			
		}
		/// <summary>
		/// Adds a search folder with subfolders and folder names on and all file types included. As
		/// with autoindex, the entry goes in before the row so that the selection handler finds it.
		/// The checked state saved later comes from the list box, not from search_checked.
		/// </summary>
		private void btnSearchAddFolder_Click(object sender, EventArgs e)
		{
			//add a new location to the search index list
			autoindexBrowseFolder.ShowDialog();
			if (autoindexBrowseFolder.SelectedPath.Length > 0)
			{
				search_entry new_entry = new search_entry();
				new_entry.search_subfolders = 1;
				new_entry.search_filetypes = "";
				new_entry.search_toplevelfolders = 1;
				new_entry.search_folder = autoindexBrowseFolder.SelectedPath;
				new_entry.search_checked = 1;
				search_entries.Add(new_entry);
				lstSearchFolders.Items.Add(autoindexBrowseFolder.SelectedPath);
				lstSearchFolders.SetItemChecked(lstSearchFolders.Items.Count - 1, true);
				lstSearchFolders.SelectedIndex = lstSearchFolders.Items.Count - 1;
				chkSearchSubfolders.Checked = true;
				chkSearchTopLevelFolders.Checked = true;
				chkSearchIndexAllFileTypes.Checked = true;
			}
		}
		private void btnSearchRemoveFolder_Click(object sender, EventArgs e)
		{
			//remove a location from the search list
			if (lstSearchFolders.SelectedItem.ToString() == "Desktop" || lstSearchFolders.SelectedItem.ToString() == "Start Menu" || lstSearchFolders.SelectedItem.ToString() == "Start Menu (All users)" || lstSearchFolders.SelectedItem.ToString() == "My Documents")
			{
				MessageBox.Show("You cannot remove a preset folder, such as " + lstSearchFolders.SelectedItem + ", from the list. Please uncheck the item if you do not want it to be indexed.", "Belnoto");
			}
			else
			{
				// The entry is removed before the row, as in cmdRemoveAutoIndex_Click. The try
				// absorbs the exception thrown when selecting row 0 of an emptied list. The file
				// is then saved immediately.
				search_entries.RemoveAt(lstSearchFolders.SelectedIndex);
				lstSearchFolders.Items.RemoveAt(lstSearchFolders.SelectedIndex);
				try
				{
					lstSearchFolders.SelectedIndex = 0;
				}
				catch
				{

				}
				SaveSearchSettings();
			}
		}
		
		/// <summary>
		/// Same empty-string convention as the autoindex filter: checking clears the selected
		/// entry's filter, and unchecking only reveals the box.
		/// </summary>
		private void chkSearchIndexAllFileTypes_CheckedChanged(object sender, EventArgs e)
		{
			//toggle whether Belnoto should check files by their extension when adding it to the list
			//this is useful in order to ignore certain file types, like .ini files
			if (!chkSearchIndexAllFileTypes.Checked)
			{
				txtSearchFileTypes.Visible = true;
				lblSearchFileTypeHelp.Visible = true;
			}
			else
			{
				txtSearchFileTypes.Visible = false;
				txtSearchFileTypes.Text = "";
				lblSearchFileTypeHelp.Visible = false;
				search_entries[lstSearchFolders.SelectedIndex].search_filetypes = "";
			}
		}
		private void txtSearchFileTypes_TextChanged(object sender, EventArgs e)
		{
			search_entries[lstSearchFolders.SelectedIndex].search_filetypes = txtSearchFileTypes.Text;
		}
		/// <summary>
		/// Mirrors lstAutoIndex_SelectedIndexChanged for search_entries. Each changed checkbox
		/// fires its handler, which writes the same value back.
		/// </summary>
		private void lstSearchFolders_SelectedIndexChanged(object sender, EventArgs e)
		{
			string search_file = Globals.WorkPath + "\\search\\search.ini";
			int item_number = lstSearchFolders.SelectedIndex + 1;
			if (lstSearchFolders.SelectedIndex > -1)
			{
				string path = Globals.ReadINI("search", "item" + item_number + "-path", search_file);
				if (search_entries[lstSearchFolders.SelectedIndex].search_subfolders == 1)
				{
					chkSearchSubfolders.Checked = true;
				}
				else
				{
					chkSearchSubfolders.Checked = false;
				}
				if (search_entries[lstSearchFolders.SelectedIndex].search_filetypes == "")
				{
					chkSearchIndexAllFileTypes.Checked = true;
				}
				else
				{
					chkSearchIndexAllFileTypes.Checked = false;
					txtSearchFileTypes.Visible = true;
					txtSearchFileTypes.Text = search_entries[lstSearchFolders.SelectedIndex].search_filetypes;
					lblSearchFileTypeHelp.Visible = true;
				}
				if (search_entries[lstSearchFolders.SelectedIndex].search_toplevelfolders == 1)
				{
					chkSearchTopLevelFolders.Checked = true;
				}
				else
				{
					chkSearchTopLevelFolders.Checked = false;
				}

			}
		}
		/// <summary>
		/// Requires a selected row, as do the other search checkbox handlers, because it indexes
		/// search_entries by lstSearchFolders.SelectedIndex.
		/// </summary>
		private void chkSearchSubfolders_CheckedChanged(object sender, EventArgs e)
		{
			//toggle whether Belnoto checks subfolders when it indexes a folder
			if (chkSearchSubfolders.Checked)
			{
				search_entries[lstSearchFolders.SelectedIndex].search_subfolders = 1;
			}
			else
			{
				search_entries[lstSearchFolders.SelectedIndex].search_subfolders = 0;
			}
		}
		private void chkSearchTopLevelFolders_CheckedChanged(object sender, EventArgs e)
		{
			//toggle whether Belnoto only indexes top level folders. Most applicable for the documents folder.
			if (chkSearchTopLevelFolders.Checked)
			{
				search_entries[lstSearchFolders.SelectedIndex].search_toplevelfolders = 1;
			}
			else
			{
				search_entries[lstSearchFolders.SelectedIndex].search_toplevelfolders = 0;
			}
		}
		private void lblSearchFileTypeHelp_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Please type the file types you want Belnoto to index, separated by commas, not including periods." + Environment.NewLine + Environment.NewLine + "Example: doc,jpg,bmp,gif,exe", "Belnoto");
		}

		/// <summary>
		/// The trial label, the License tab button and the Sync tab button all open the same
		/// Globals link.
		/// </summary>
		private void lblTrialClickToUpgrade_Click(object sender, EventArgs e)
		{
			Globals.RunURL(Globals.trial_link_reached_limit);
		}

		private void btnUpgradeToBelnotoPro_Click(object sender, EventArgs e)
		{
			Globals.RunURL(Globals.trial_link_reached_limit);
		}

		private void btnCopyLicense_Click(object sender, EventArgs e)
		{
			// Selects all text so the user can see what was copied. Clipboard.SetText throws
			// ArgumentNullException on an empty string, so the box must not be empty when clicked.
			this.txtCurrentLicense.SelectionStart = 0;
			this.txtCurrentLicense.SelectionLength = txtCurrentLicense.Text.Length;
			Clipboard.Clear();
			Clipboard.SetText(this.txtCurrentLicense.Text);
		}

		/// <summary>
		/// Accepts pasted activation text only when it is non-empty and starts and ends with a
		/// double quote. All quotes are removed before checking. The address characters are then
		/// matched one by one against fixed positions in the pasted text, with a '0' in the address
		/// expected there as '1', so an address character 'A' must appear as 'A'.
		/// </summary>
		private void btnActivateLicense_Click(object sender, EventArgs e)
		{
			//check to make sure we got a license in clipboard
			string clipboard_check = txtActivatedLicense.Text;
			if (clipboard_check.Length == 0)
			{
				return;
			}
			if (clipboard_check.Substring(0, 1) != "\"" || clipboard_check.Substring(clipboard_check.Length - 1, 1) != "\"")
			{
				MessageBox.Show("The license should start and end with quotes. Please make sure you copied it correctly.", "Belnoto");
				return;
			}
			clipboard_check = clipboard_check.Replace("\"", "");
			// Separators are stripped. When the address is empty, for instance because no
			// interface was up or Load skipped the lookup, the license box text stands in for it.
			mac_address = mac_address.Replace(":", "");
			if (mac_address.Length == 0)
			{
				mac_address = txtCurrentLicense.Text;
			}
			int i = 0;
			bool is_valid = true;
			foreach (char c in mac_address)
			{
				// The first mismatch sets is_valid to false and ends the loop.
				char c2;
				if (c == '0')
				{
					c2 = '1';
				}
				else
				{
					c2 = c;
				}
				if (i == 1)
				{
					if (clipboard_check.Substring(33, 1) == c2.ToString())
					{
					}
					else
					{
						is_valid = false;
						break;
					}
				}
				else if (i == 2)
				{
					if (clipboard_check.Substring(63, 1) == c2.ToString())
					{
					}
					else
					{
						is_valid = false;
						break;
					}
				}
				else if (i == 3)
				{
					if (clipboard_check.Substring(88, 1) == c2.ToString())
					{
					}
					else
					{
						is_valid = false;
						break;
					}
				}
				else if (i == 4)
				{
					if (clipboard_check.Substring(567, 1) == c2.ToString())
					{
						
					}
					else
					{
						is_valid = false;
						break;
					}
				}
				else if (i == 5)
				{
					if (clipboard_check.Substring(432, 1) == c2.ToString())
					{

					}
					else
					{
						is_valid = false;
						break;
					}
				}
				else if (i == 6)
				{
					if (clipboard_check.Substring(2353, 1) == c2.ToString())
					{

					}
					else
					{
						is_valid = false;
						break;
					}
				}
				else if (i == 7)
				{
					if (clipboard_check.Substring(1479, 1) == c2.ToString())
					{

					}
					else
					{
						is_valid = false;
						break;
					}
				}
				else if (i == 8)
				{
					if (clipboard_check.Substring(4360, 1) == c2.ToString())
					{

					}
					else
					{
						is_valid = false;
						break;
					}
				}
				else if (i == 9)
				{
					if (clipboard_check.Substring(3745, 1) == c2.ToString())
					{

					}
					else
					{
						is_valid = false;
						break;
					}
				}
				i++;
			}
			if (is_valid)
			{
				// The pro flag is set in memory before the license file is saved. A failed save
				// shows the error and returns, but the flag stays set for this session.
				Globals.pro_version = true;
				try
				{
					// The stored license is the quote-stripped text, in a file named after this
					// machine.
					File.WriteAllText(Globals.WorkPath + "\\license_" + Environment.MachineName + ".txt", clipboard_check);
				}
				catch (Exception license_exception)
				{
					MessageBox.Show("An error occurred while saving the new license at " + Globals.WorkPath + "\\license_" + Environment.MachineName + ".txt" + Environment.NewLine + license_exception.Message, "Belnoto");
					return;
				}
				MessageBox.Show("Thank you for activating Belnoto Pro! Please close and reopen the application to start using it.", "Belnoto");
			}
			else
			{
				// Counts this rejection. On the sixth within the same form session,
				// ExitApplication(true) is called before the rejection message line.
				failed_license_attempts++;
				if (failed_license_attempts > 5)
				{
					frmMain_instance.ExitApplication(true);
				}
				MessageBox.Show("The output you entered is not valid. Please make sure you copy the entire license text from the web page.", "Belnoto");
			}

		}
		/// <summary>
		/// Replaces the character at a given index in a string.
		/// </summary>
		/// <param name="input">The original string.</param>
		/// <param name="index">The zero-based index of the character.</param>
		/// <param name="newChar">The new character.</param>
		/// <returns>A new string with the character replaced.</returns>
		public string ReplaceAt(string input, int index, char newChar)
		{
			// Copies the characters into an array, replaces one and builds a new string. For
			// example, ReplaceAt("abc", 1, 'x') returns "axc". An index outside the string makes
			// the array assignment throw IndexOutOfRangeException.
			if (input == null)
			{
				throw new ArgumentNullException("input");
			}
			char[] chars = input.ToCharArray();
			chars[index] = newChar;
			return new string(chars);
		}

		private void chkRunWelveTix_CheckedChanged(object sender, EventArgs e)
		{

			// Checking registers Welvetix.exe from the install folder under the Belnoto5_sync Run
			// value if it is missing, then starts it if no Welvetix process is running. A missing
			// executable only shows a message.
			if (chkRunWelveTix.Checked)
			{
				//run executable
				try
				{
					if (File.Exists(Globals.InstallDir + "\\Welvetix.exe"))
					{
						
						Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
						//We check that the key exists in registry
						if (((string)regkey.GetValue("Belnoto5_sync", "")).Length == 0)
						{
							try
							{
								regkey.SetValue("Belnoto5_sync", Globals.InstallDir + "\\Welvetix.exe");
								if (System.Diagnostics.Process.GetProcessesByName("Welvetix").Length == 0)
									System.Diagnostics.Process.Start(Globals.InstallDir + "\\Welvetix.exe");
								// Returns after a fresh registration so the start check below does
								// not run a second time.
								return;
							}
							catch
							{
								MessageBox.Show("Belnoto was unable to modify the registry to add itself as a startup program. You may not have permission in Windows to access the registry, or UAC (User Account Control) may be blocking Belnoto from accessing it. You can check your UAC settings by going to Control Panel > Action Center > Change User Account Control settings.", "Belnoto");
							}
						}
						//If the key exist we ignore
						if (System.Diagnostics.Process.GetProcessesByName("Welvetix").Length==0)
						{
							System.Diagnostics.Process.Start(Globals.InstallDir + "\\Welvetix.exe");
						}

					}
					else
					{
						MessageBox.Show(Globals.InstallDir + "\\Welvetix.exe does not exist on this machine. Please try reinstalling Belnoto to correct this problem.", "Belnoto");
					}
				}
				catch
				{
					MessageBox.Show("Belnoto was unable to modify the registry to add itself as a startup program. You may not have permission in Windows to access the registry, or UAC (User Account Control) may be blocking Belnoto from accessing it. You can check your UAC settings by going to Control Panel > Action Center > Change User Account Control settings.", "Belnoto");
				}
				
			}
			else
			{
				// Unchecking deletes the Belnoto5_sync Run value when present. A running sync
				// process is not stopped; the user is told to close it from its tray icon.
				try
				{
					Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
					//We check that the key exists in registry
					if (((string)regkey.GetValue("Belnoto5_sync", "")).Length > 0)
					{
						try
						{
							regkey.DeleteValue("Belnoto5_sync", false);
							if (System.Diagnostics.Process.GetProcessesByName("Welvetix").Length != 0)
							{
								MessageBox.Show("Belnoto Sync has been removed from the registry, so it will no longer start when Windows boots up." + Environment.NewLine + Environment.NewLine + "You will need to manually close Belnoto Sync because it is currently running right now. To do this, right-click the system tray icon and click Close.", "Belnoto");
							}
						}
						catch
						{
							MessageBox.Show("Belnoto was unable to modify the registry to remove itself from the startup programs. Please check your Windows permissions.", "Belnoto");
						}
					}
					//If the key exist we ignore
				}
				catch
				{
					MessageBox.Show("Belnoto was unable to modify the registry to remove itself from the startup programs. Please check your Windows permissions.", "Belnoto");
				}
			}

		}

		/// <summary>
		/// Derives the INI key from the selected row's text. For example, "hotkey + F3" becomes
		/// "hotkey plus f3", then "hotkey_plus_f3", matching the names in the QuickTab chains. The
		/// value is then saved under that key plus "_pos" on every text change, including
		/// assignments made by the QuickTab handlers.
		/// </summary>
		private void txtPositionWindow_TextChanged(object sender, EventArgs e)
		{
			string item_name = lstQuickTab.SelectedItem.ToString().ToLower();
			item_name = item_name.Replace("+", "plus");
			item_name = item_name.Replace(" ", "_");
			Globals.WriteINI("quicktab", item_name + "_pos", txtPositionWindow.Text, Globals.OptionsINI);
		}

		private void btnUpgradeToUseSync_Click(object sender, EventArgs e)
		{
			Globals.RunURL(Globals.trial_link_reached_limit);
		}

	}
}
