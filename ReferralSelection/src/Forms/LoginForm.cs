/*
 * Runs the sign-in window that starts the program. It fills in the last stored email and posts the
 * credentials through LogIn. On success it stores the session in Database, opens ReferralForm with
 * the given temp file name and hides itself. The login form stays alive while hidden, and closing
 * it ends the whole application.
 */
using Referral.Shared;
using System;
using System.Net.Http;
using System.Windows.Forms;

namespace ReferralSelection.Forms
{
    public partial class LoginForm : Form
    {
        /// <summary>
        /// Passed unchanged to the ReferralForm that opens after sign-in.
        /// </summary>
        string tempFileName;

        /// <summary>
        /// Signs the user in, then opens the main window with the file the program was given.
        /// </summary>
        public LoginForm(string tempFileName)
        {
            InitializeComponent();
            this.tempFileName = tempFileName;
            EmailTextBox.Text = Database.Email;
        }

        private async void LoginButton_Click(object sender, EventArgs e)
        {
            // Stays disabled while the request is running, so a second click or Enter cannot start
            // another login; the finally block turns it back on on every path.
            LoginButton.Enabled = false;
            ErrorLabel.Text = "";

            try
            {
                var loginRequest = new LoginRequest { Email = EmailTextBox.Text.Trim(), Password = PasswordTextBox.Text };
                var result = await LogIn.Post(loginRequest);

                if (result.IsSuccess(out var sessionId))
                {
                    // The session and email are stored before ReferralForm is built, and the
                    // password box is cleared before the form is hidden.
                    Database.SessionId = sessionId;
                    Database.Email = loginRequest.Email;
                    PasswordTextBox.Text = "";

                    // This form is hidden rather than closed, because closing it would end the
                    // application through OnFormClosed.
                    new ReferralForm(tempFileName, this).Show();
                    Hide();
                }
                else
                {
                    ErrorLabel.Text = result.ErrorMessage;
                }
            }
            catch (HttpRequestException ex)
            {
                ErrorLabel.Text = "Unable to reach the server: " + ex.Message;
            }
            finally
            {
                LoginButton.Enabled = true;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Closing this form ends the application, including any ReferralForm it opened.
            Application.Exit();
        }
    }
}
