using System;
using System.Windows.Forms;

namespace WelveTix
{
    static class Program
    {
        /// <summary>
        /// The argument "sync_this_device" opens the sync dialog. A form that its constructor has
        /// already closed ends the program here.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            frmMain frm = new frmMain(args.Length > 0 ? args[0] : "");
            if (!frm.IsDisposed)
                Application.Run(frm);
        }
    }
}
