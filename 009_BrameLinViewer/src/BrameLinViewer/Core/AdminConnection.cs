/*
 * Signs an administrator in once per AdminConnection. Connect shows LoginPrompt, sends the entered
 * name and password to the Dradeno sign-in service, reads the JSON reply into a LoginResponse, and
 * sets isConnected only when the reply reports success. The flag is the only state, and nothing in
 * this class clears it, so later calls to Connect return true without asking again. Failures are
 * reported to the user in a message box and leave the flag false.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;
using BrameLinViewer.Dradeno;

namespace BrameLinViewer.Core
{
    /// <summary>
    /// Admin sign-in for the jobs only an administrator may open (the block quick index). The
    /// name and password are checked by the Dradeno sign-in service (DradenoInterface); a sign-in
    /// that succeeds holds for the rest of the run.
    /// </summary>
    internal class AdminConnection
    {
        /// <summary>
        /// Set only by a successful Connect.
        /// </summary>
        private bool isConnected;

        public bool IsConnected
        {
            get { return isConnected; }
        }

        /// <summary>
        /// True at once when already signed in; otherwise asks for name and password and lets the
        /// service decide. The service must answer State 0 with exactly one record.
        /// </summary>
        public bool Connect(IWin32Window owner)
        {
            if (isConnected)
                return true;

            // The using block keeps the form alive while UserName and Password are read after the
            // dialog has closed, then disposes it.
            using (LoginPrompt prompt = new LoginPrompt())
            {
                // Cancel, Escape or closing the dialog returns false without contacting the
                // service or showing a message.
                if (prompt.ShowDialog(owner) != DialogResult.OK)
                    return false;

                RalnerelResponseData reply = DradenoInterface.SendData(DradenoInterface.GetAuthorizationString(prompt.UserName, prompt.Password), "POS-162", "DesktopClient");
                LoginResponse response = null;
                // A null reply or an empty response text leaves response null, which falls through
                // to the error messages below.
                if (reply != null && !String.IsNullOrEmpty(reply.Response))
                {
                    try
                    {
                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(LoginResponse));
                        using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(reply.Response)))
                        {
                            response = serializer.ReadObject(stream) as LoginResponse;
                        }
                    }
                    catch (Exception)
                    {
                        // Any deserialization error, such as reply text that is not valid JSON,
                        // counts as no response.
                        response = null;
                    }
                }

                // Success needs all four: a parsed response, State 0, a non-null Data array and
                // exactly one record. An empty array or two records count as a failed sign-in.
                if (response != null && response.State == 0 && response.Data != null && response.Data.Length == 1)
                {
                    isConnected = true;
                }
                else if (reply != null && reply.Exception != null)
                {
                    // An exception carried in the reply is shown with its message, ahead of any
                    // message from the service.
                    MessageBox.Show(owner, "Pri prihlasovaní došlo ku chybe." + Environment.NewLine + reply.Exception.Message, "Prihlásenie", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // Otherwise a generic failure is shown, with the service's Message appended on
                    // a new line when a response was parsed and has one.
                    MessageBox.Show(owner, "Prihlásenie zlyhalo." + (response != null && !String.IsNullOrEmpty(response.Message) ? Environment.NewLine + response.Message : String.Empty), "Prihlásenie", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            // False after a failed attempt when no earlier call succeeded; true when this call or
            // an earlier one succeeded.
            return isConnected;
        }

        /// <summary>
        /// Asks for the name and the password of the administrator.
        /// </summary>
        private sealed class LoginPrompt : Form
        {
            /// <summary>
            /// Read through UserName and Password after the dialog has closed.
            /// </summary>
            private readonly TextBox txtName = new TextBox();
            private readonly TextBox txtPassword = new TextBox();

            public LoginPrompt()
            {
                Label lbName = new Label() { Text = "Meno:", Location = new Point(12, 15), AutoSize = true };
                Label lbPassword = new Label() { Text = "Heslo:", Location = new Point(12, 45), AutoSize = true };
                txtName.Location = new Point(80, 12);
                txtName.Size = new Size(180, 20);
                txtName.Name = "txtName";
                txtPassword.Location = new Point(80, 42);
                txtPassword.Size = new Size(180, 20);
                txtPassword.Name = "txtPassword";
                // Masks the typed password.
                txtPassword.UseSystemPasswordChar = true;
                Button btnOK = new Button() { Text = "Prihlásiť", DialogResult = DialogResult.OK, Location = new Point(104, 75), Size = new Size(75, 23) };
                Button btnCancel = new Button() { Text = "Zrušiť", DialogResult = DialogResult.Cancel, Location = new Point(185, 75), Size = new Size(75, 23) };
                Controls.AddRange(new Control[] { lbName, lbPassword, txtName, txtPassword, btnOK, btnCancel });
                // Enter confirms and Escape cancels, which give the DialogResult values that
                // Connect checks.
                AcceptButton = btnOK;
                CancelButton = btnCancel;
                ClientSize = new Size(275, 110);
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                StartPosition = FormStartPosition.CenterParent;
                Text = "Prihlásenie administrátora";
            }

            public string UserName
            {
                get { return txtName.Text; }
            }

            public string Password
            {
                get { return txtPassword.Text; }
            }
        }
    }
}
