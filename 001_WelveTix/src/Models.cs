using System;

namespace WelveTix
{
    /// <summary>
    /// One file that could not be synced, as failures.json keeps it.
    /// </summary>
    public class Sync_Failure
    {
        public string file_path = "";
        public string reason = "";
        public DateTime timestamp;
        public int failure_count = 0;
        public bool warn_user_now = false;
        public int next_warning_at_failure_count = 120;
    }

    /// <summary>
    /// The signed-in account and this machine, as the account service's sign-in page answers it.
    /// </summary>
    public class user
    {
        public string guid = "";
        public string user_id = "";
        public string session_key = "";
        public string session_value = "";
        public string mac_address = "";
        public string machine_name = "";
        public string machine_id = "";
        public string machines_running_sync = "";
    }

    public class Text_Function
    {
        public string name = "";
        public string text = "";
    }

    public class Macro
    {
        public string name = "";
        public string text = "";
    }

    /// <summary>
    /// A note's text and the display settings of its .ini file.
    /// </summary>
    public class Note
    {
        public string name = "";
        public string text = "";
        public string backcolor = "";
        public int hiddenreminder;
        public int top;
        public int left;
        public int width;
        public int height;
        public string image = "";
        public string textcolor = "";
        public string font = "";
        public int size;
        public string bold = "";
        public string italic = "";
        public string underline = "";
        public int sound;
        public int sound_loop;
        public int on_top;
        public int hidden;
    }

    /// <summary>
    /// A single file of a synced machine: the account's guid followed by the file's path.
    /// </summary>
    public class Misc_File
    {
        public string file = "";
    }

    /// <summary>
    /// Parsed only to check that keywords.json holds a JSON list.
    /// </summary>
    public class Keyword
    {
    }

    /// <summary>
    /// Parsed only to check that folders.json holds a JSON list.
    /// </summary>
    public class Folder
    {
    }
}
