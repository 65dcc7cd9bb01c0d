/*
 * Keeps the launcher settings that the Options dialog reads and changes, and owns one global
 * hotkey, id 1, registered on this window's handle. The constructor loads three popup delays from
 * autoindex\indexoptions.ini, each 0 if missing and not written back. SetHotKey records the key
 * and modifiers only when registration succeeds, so hotkey_key 0 means no hotkey is held, and
 * UnregisterHotkeyHelper resets both to 0.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Belnoto
{
	// The part of the launcher's main window that the Options dialog calls.
	public class frmMain : Form
	{
		public string custom_explorer_path = "";
		public int always_center_belnoto = 1;
		public int popup_result_delay_with_no_matches = 0;
		public int popup_result_delay_with_matches = 0;
		public int popup_result_delay_with_folders_on_demand = 0;
		public uint hotkey_modifiers = 0;
		public uint hotkey_key = 0;
		private const int HOTKEY_ID = 1;

		[DllImport("user32.dll")]
		private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

		[DllImport("user32.dll")]
		private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

		public frmMain()
		{
			string autoindex_file = Globals.WorkPath + "\\autoindex\\indexoptions.ini";
			popup_result_delay_with_no_matches = Globals.ReadIntFromINI("settings", "popup_result_delay_with_no_matches", autoindex_file);
			popup_result_delay_with_matches = Globals.ReadIntFromINI("settings", "popup_result_delay_with_matches", autoindex_file);
			popup_result_delay_with_folders_on_demand = Globals.ReadIntFromINI("settings", "popup_result_delay_with_folders_on_demand", autoindex_file);
		}

		// Registers the hotkey that options.ini [hotkey] holds: MOD_ALT 1, MOD_CONTROL 2, MOD_SHIFT 4, MOD_WIN 8.
		public void SetHotKey()
		{
			// A flag missing from the file is written as 0. Example: hotkey_ctrl=1 and
			// hotkey_shift=1 give 2 | 4 = 6.
			uint modifiers = 0;
			if (Globals.ReadIntFromINI("hotkey", "hotkey_alt", Globals.OptionsINI, 0) == 1) modifiers |= 1;
			if (Globals.ReadIntFromINI("hotkey", "hotkey_ctrl", Globals.OptionsINI, 0) == 1) modifiers |= 2;
			if (Globals.ReadIntFromINI("hotkey", "hotkey_shift", Globals.OptionsINI, 0) == 1) modifiers |= 4;
			if (Globals.ReadIntFromINI("hotkey", "hotkey_windows", Globals.OptionsINI, 0) == 1) modifiers |= 8;
			// A missing key code reads as 0 and is not written, so nothing is registered. Reading
			// Handle creates the window handle, which lets registration work on a form that has
			// never been shown.
			uint key = (uint)Globals.ReadIntFromINI("hotkey", "hotkey_ascii_code", Globals.OptionsINI);
			if (key > 0 && RegisterHotKey(this.Handle, HOTKEY_ID, modifiers, key))
			{
				hotkey_modifiers = modifiers;
				hotkey_key = key;
			}
		}

		public void UnregisterHotkeyHelper()
		{
			UnregisterHotKey(this.Handle, HOTKEY_ID);
			hotkey_modifiers = 0;
			hotkey_key = 0;
		}

		public void RunURL(string url)
		{
			Globals.RunURL(url);
		}

		public void ExitApplication(bool unregister_hotkey)
		{
			if (unregister_hotkey)
				UnregisterHotkeyHelper();
			Application.Exit();
			// Environment.Exit ends the process at once with code 0, so no code after this call
			// runs.
			Environment.Exit(0);
		}
	}
}
