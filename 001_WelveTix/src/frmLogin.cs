/*
 * Both the Sign in button and Is_Sync_Logged_In post this machine's MAC address and name to one
 * page of the account service and pass the reply to Read_Reply. Read_Reply accepts only three
 * states and stores the parsed user list in frmMain.this_user. The frmMain given to the
 * constructor supplies the settings file, the network call and the log, and holds the shared user
 * state. After a manual sign-in the session key and value are written to the sync settings file so
 * the next Is_Sync_Logged_In can reuse them, the state goes into sync_response, and a "true" state
 * starts frmMain's timer with background sync on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.Specialized;
using Newtonsoft.Json;

namespace WelveTix
{
    /// <summary>
    /// Signs in to the account service and checks the saved session. The service's reply is the
    /// state on its first line, then "json=" and a JSON list of user, or "error:" and a message.
    /// </summary>
    public class frmLogin : Form
    {
        /// <summary>
        /// Set once by the constructor and used for every file, network and user-state access this
        /// form makes.
        /// </summary>
        private frmMain frmMain_instance;
        private const string login_page = "https://vendor.example/login/sync/index.php";
        public TextBox txtEmail = new TextBox();
        public TextBox txtPassword = new TextBox();
        public Button btnSignIn = new Button();

        public frmLogin(frmMain parent)
        {
            frmMain_instance = parent;
            Text = "WelveTix - Sign in";
            ClientSize = new Size(320, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Label lblEmail = new Label { Text = "Email:" };
            lblEmail.SetBounds(12, 15, 70, 20);
            txtEmail.SetBounds(90, 12, 218, 20);
            Label lblPassword = new Label { Text = "Password:" };
            lblPassword.SetBounds(12, 47, 70, 20);
            txtPassword.SetBounds(90, 44, 218, 20);
            txtPassword.UseSystemPasswordChar = true;
            btnSignIn.Text = "Sign in";
            btnSignIn.SetBounds(233, 90, 75, 25);
            btnSignIn.Click += new EventHandler(btnSignIn_Click);
            Controls.AddRange(new Control[] { lblEmail, txtEmail, lblPassword, txtPassword, btnSignIn });
            AcceptButton = btnSignIn;
        }

        /// <summary>
        /// Returns "false", "cannot connect to internet", or the state that the service gives for
        /// the saved session, and then fills this_user.
        /// </summary>
        public string Is_Sync_Logged_In()
        {
            string session_key = frmMain_instance.ReadINI("login", "session_key", frmMain_instance.SyncSettingsINI);
            string session_value = frmMain_instance.ReadINI("login", "session_value", frmMain_instance.SyncSettingsINI);
            // No request is made unless both values are saved; an empty key or value counts as not
            // signed in.
            if (session_key.Length == 0 || session_value.Length == 0)
                return "false";

            NameValueCollection post_fields = new NameValueCollection();
            post_fields["session_key"] = session_key;
            post_fields["session_value"] = session_value;
            post_fields["mac_address"] = frmMain_instance.global_mac_address;
            post_fields["machine_name"] = Environment.MachineName;
            string reply = frmMain_instance.SendPostDataToWebPage(login_page, "POST", post_fields);
            // A reply beginning with "Error occurred: " is treated as a network failure and not as
            // an answer from the service, so callers can tell offline from signed out.
            if (reply.IndexOf("Error occurred: ") == 0)
                return "cannot connect to internet";
            return Read_Reply(reply);
        }

        private string Read_Reply(string reply)
        {
            // Example: "true\njson=[{...}]" splits into the state "true" and the JSON text. The
            // limit of 2 keeps any later "\njson=" inside the JSON part, and Trim drops a trailing
            // "\r" from the state line.
            string[] parts = reply.Split(new[] { "\njson=" }, 2, StringSplitOptions.None);
            string state = parts[0].Trim();
            // A reply with no JSON part, or with any other state such as an "error:" reply, gives
            // "false" and leaves this_user as it was.
            if (parts.Length < 2 || (state != "true" && state != "yes but has never run sync" && state != "cannot run sync"))
                return "false";
            try
            {
                List<user> users = JsonConvert.DeserializeObject<List<user>>(parts[1]);
                // A null or empty list is refused, so every result other than "false" guarantees
                // that this_user[0] exists, which btnSignIn_Click relies on.
                if (users == null || users.Count == 0)
                    return "false";
                // The MAC address stored is this machine's own and replaces whatever the service
                // sent.
                users[0].mac_address = frmMain_instance.global_mac_address;
                frmMain_instance.this_user = users;
            }
            catch (JsonException)
            {
                // Malformed JSON also gives "false"; this_user is replaced only after a successful
                // parse.
                return "false";
            }
            return state;
        }

        private void btnSignIn_Click(object sender, EventArgs e)
        {
            // The email is checked after trimming, the password exactly as typed.
            if (txtEmail.Text.Trim().Length == 0 || txtPassword.Text.Length == 0)
            {
                MessageBox.Show("Please type your email address and password.", "WelveTix");
                return;
            }

            NameValueCollection post_fields = new NameValueCollection();
            post_fields["email"] = txtEmail.Text.Trim();
            post_fields["password"] = txtPassword.Text;
            post_fields["mac_address"] = frmMain_instance.global_mac_address;
            post_fields["machine_name"] = Environment.MachineName;
            string reply = frmMain_instance.SendPostDataToWebPage(login_page, "POST", post_fields);
            // Only the first line, the state or error, goes to the log; the JSON with the session
            // values that follows it does not.
            frmMain_instance.Log_Write("Sign-in reply: " + reply.Split('\n')[0]);
            if (reply.IndexOf("error:") == 0)
            {
                // Substring(6) removes the six characters of "error:" and shows the service's own
                // message.
                MessageBox.Show(reply.Substring(6), "WelveTix");
                return;
            }
            string state = Read_Reply(reply);
            if (state == "false")
            {
                MessageBox.Show("WelveTix could not sign in. Please try again later. " + reply, "WelveTix");
                return;
            }

            // Read_Reply has just filled this_user, so index 0 exists. Saving the session lets
            // Is_Sync_Logged_In sign in next time without the password.
            frmMain_instance.WriteINI("login", "session_key", frmMain_instance.this_user[0].session_key, frmMain_instance.SyncSettingsINI);
            frmMain_instance.WriteINI("login", "session_value", frmMain_instance.this_user[0].session_value, frmMain_instance.SyncSettingsINI);
            frmMain_instance.sync_response = state;
            // Only "true" starts background sync; "yes but has never run sync" and "cannot run
            // sync" are just recorded in sync_response.
            if (state == "true")
            {
                frmMain_instance.run_sync_in_background = true;
                frmMain_instance.timer1.Enabled = true;
            }
            Close();
        }
    }
}
