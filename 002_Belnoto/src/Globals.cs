/*
 * Holds the state that the Belnoto forms share and reads and writes INI files through the Windows
 * profile functions. SetPaths must run before anything that uses WorkPath or OptionsINI, which
 * stay empty until it does; Program.Start calls it first. ReadIntFromINI and RunURL are built on
 * ReadINI and WriteINI, and RunURL reads the browser choice from options.ini on every call.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Belnoto
{
	public static class Globals
	{
		// InstallDir is the executable's folder; WorkPath holds the settings, beside it when
		// [Extract] Extract_Not_Install is "1" in the default settings, else under ApplicationData.
		public static string InstallDir = "";
		public static string WorkPath = "";
		public static string OptionsINI = "";

		/// <summary>
		/// Set by Program.Start from the licence check. Program.Start also sets trial_days_elapsed,
		/// using trial_days_max + 1 when the recorded first day cannot be used.
		/// </summary>
		public static bool pro_version = false;
		public static int trial_days_elapsed = 0;
		public static int trial_days_max = 30;
		public static string trial_link_reached_limit = "https://vendor.example/order";

		public static List<string> autocomplete_list = new List<string>();
		public static List<string> History_List = new List<string>();

		public static int show_keyboard_help = 1;
		public static int when_pressing_shift = 2;
		public static int when_pressing_tab = 1;
		public static int when_pressing_ctrl = 3;

		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

		[DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileStringW", SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
		private static extern int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFilename);

		public static void SetPaths()
		{
			InstallDir = Path.GetDirectoryName(Application.ExecutablePath);
			// The default settings file beside the executable decides where the work folder is,
			// since options.ini cannot be found before that.
			if (ReadINI("Extract", "Extract_Not_Install", InstallDir + "\\default settings\\options.ini") == "1")
				WorkPath = InstallDir;
			else
				WorkPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Belnoto5";
			OptionsINI = WorkPath + "\\options.ini";
		}

		public static int WriteINI(string Section, string Key, string Value, string thePath)
		{
			try
			{
				// The Win32 call returns zero on failure; any nonzero result becomes 1, and an
				// exception also gives 0. A null value deletes the key.
				return WritePrivateProfileString(Section, Key, Value, thePath) == 0 ? 0 : 1;
			}
			catch
			{
				return 0;
			}
		}

		public static string ReadINI(string Section, string Key, string thePath)
		{
			StringBuilder sb = new StringBuilder(255);
			// The 255 characters include the terminator, so at most 254 come back; a missing key,
			// section or file gives the empty default.
			GetPrivateProfileString(Section, Key, "", sb, 255, thePath);
			return sb.ToString();
		}

		// A missing or non-numeric value gives the default, which is written back unless it is -1.
		public static int ReadIntFromINI(string Section, string Key, string thePath, int set_default = -1)
		{
			int value;
			if (int.TryParse(ReadINI(Section, Key, thePath), out value))
				return value;
			// With no default given, a missing value reads as 0 and nothing is written. Example: a
			// missing key with set_default 7 writes "7" and returns 7.
			if (set_default == -1)
				return 0;
			WriteINI(Section, Key, set_default.ToString(), thePath);
			return set_default;
		}

		// Opens the URL in the default browser, or in the browser the General tab names.
		public static void RunURL(string url)
		{
			// A missing default_browser is written as 1, so the system default is used until 0 is
			// saved. Otherwise the custom path starts with prefix, URL and suffix joined as its
			// arguments; the prefix "--open=" gives "--open=" followed by the URL.
			if (ReadIntFromINI("options", "default_browser", OptionsINI, 1) == 1)
				Process.Start(url);
			else
				Process.Start(ReadINI("options", "custom_browser_path", OptionsINI), ReadINI("options", "custom_browser_prefix", OptionsINI) + url + ReadINI("options", "custom_browser_suffix", OptionsINI));
		}
	}
}
