/*
 * A fixed, screen-centred dialog that tells the user the internet cannot be reached and that
 * settings will sync once it is back; it keeps no state and closes through its one OK button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelveTix
{
    /// <summary>
    /// Shown after more than ten failed offline retries.
    /// </summary>
    public class frmInternetConnection : Form
    {
        public frmInternetConnection()
        {
            Text = "WelveTix";
            ClientSize = new Size(380, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Label lblMessage = new Label();
            lblMessage.Text = "WelveTix cannot reach the internet. Your settings will be synced when the connection comes back.";
            lblMessage.SetBounds(12, 12, 356, 45);
            Button btnOK = new Button();
            btnOK.Text = "OK";
            // With DialogResult set, a click closes the dialog when it is shown modally, and
            // AcceptButton below makes Enter do the same.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(293, 72, 75, 25);
            Controls.Add(lblMessage);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }
    }
}
