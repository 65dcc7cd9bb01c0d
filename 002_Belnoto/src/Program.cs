/*
 * Starts Belnoto. It fixes the work folder and creates its subfolders, records the version and the
 * trial start, loads the autocomplete list and the history into Globals, and sets pro_version from
 * this machine's licence file. Only after these steps does it build frmMain, whose constructor
 * reads autoindex settings under WorkPath, register its hotkey, and wrap it in the Options dialog.
 * Main runs that dialog, so closing it ends the message loop.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Newtonsoft.Json;

namespace Belnoto
{
	public static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(Start());
		}

		// Prepares the work folder and the globals, creates the main window with its hotkey, and
		// returns the Options dialog to run.
		public static frmOptions Start()
		{
			// Every path below comes from WorkPath, so this call must come first.
			Globals.SetPaths();
			foreach (string folder in new[] { Globals.WorkPath, Globals.WorkPath + "\\skins", Globals.WorkPath + "\\autoindex",
				Globals.WorkPath + "\\macros", Globals.WorkPath + "\\notes", Globals.WorkPath + "\\text functions" })
				if (!Directory.Exists(folder))
					Directory.CreateDirectory(folder);
			Globals.WriteINI("options", "current_version", "550", Globals.OptionsINI);

			string first_day = Globals.ReadINI("trial", "first_day", Globals.OptionsINI);
			DateTime first;
			// On the first run today is stored as the trial start. Example: a stored day ten days
			// before today gives 10 elapsed days.
			if (first_day.Length == 0)
			{
				Globals.WriteINI("trial", "first_day", DateTime.Today.ToString("yyyy-MM-dd"), Globals.OptionsINI);
				Globals.trial_days_elapsed = 0;
			}
			else if (DateTime.TryParseExact(first_day, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out first) && first <= DateTime.Today)
				Globals.trial_days_elapsed = (DateTime.Today - first).Days;
			else
				Globals.trial_days_elapsed = Globals.trial_days_max + 1; // a changed record ends the trial

			string autocomplete_file = Globals.WorkPath + "\\autocomplete.txt";
			if (File.Exists(autocomplete_file))
				Globals.autocomplete_list = File.ReadAllLines(autocomplete_file, Encoding.Unicode).Where(line => line.Length > 0).ToList();
			try
			{
				string history_file = Globals.WorkPath + "\\history.json";
				if (File.Exists(history_file))
					Globals.History_List = JsonConvert.DeserializeObject<List<string>>(File.ReadAllText(history_file)) ?? new List<string>();
			}
			catch (JsonException)
			{
				Globals.History_List = new List<string>();
			}

			string license_file = Globals.WorkPath + "\\license_" + Environment.MachineName + ".txt";
			// The MAC address of the first network interface that is up; if none is up it is null
			// and the licence check fails.
			string mac = NetworkInterface.GetAllNetworkInterfaces()
				.Where(nic => nic.OperationalStatus == OperationalStatus.Up)
				.Select(nic => nic.GetPhysicalAddress().ToString())
				.FirstOrDefault();
			// The licence file name contains the machine name, so each computer looks for its own
			// file.
			Globals.pro_version = File.Exists(license_file) && License_Matches(File.ReadAllText(license_file), mac);

			frmMain main = new frmMain();
			// frmMain is not shown here; SetHotKey registers on its window handle.
			main.SetHotKey();
			return new frmOptions(main);
		}

		// The check that frmOptions.btnActivateLicense_Click makes: the second to tenth characters
		// of the MAC address, with 0 read as 1, stand at fixed places in the licence.
		public static bool License_Matches(string license, string mac_address)
		{
			int[] places = { 0, 33, 63, 88, 567, 432, 2353, 1479, 4360, 3745 };
			if (string.IsNullOrEmpty(mac_address))
				return false;
			mac_address = mac_address.Replace(":", "");
			// Example: the MAC address "A1B2C3D4E5F6" needs '1' at place 33, 'B' at 63 and '2' at
			// 88, and so on up to i = 9. A licence too short to hold a place fails.
			for (int i = 1; i < mac_address.Length && i < places.Length; i++)
			{
				char c2 = mac_address[i] == '0' ? '1' : mac_address[i];
				if (places[i] >= license.Length || license[places[i]] != c2)
					return false;
			}
			return true;
		}
	}
}
