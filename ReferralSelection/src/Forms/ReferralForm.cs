/*
 * Runs the main window: it lists the session's contacts, fetched from the server and converted to
 * facility records, as referral destinations, and sends or prints the pending file named by
 * Database.TempFileName. Grid rows, contacts and facilities are filled in the same order, so one
 * selected row index picks the same entry in each. A NotAuthorized reply clears the session and
 * swaps this window for the login window. On closing, the window's bounds go to user settings and
 * the application exits.
 */
using Referral.Shared;
using ReferralContextModels;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace ReferralSelection.Forms
{
    public partial class ReferralForm : Form
    {
        /// <summary>
        /// Grid columns in the order LoadContacts supplies row values; Id is added and then hidden.
        /// </summary>
        static readonly ColumnProperties[] columns =
        {
            new ColumnProperties("Id", 50),
            new ColumnProperties("Name", "Practice Name", 220),
            new ColumnProperties("ReferralType", "Destination", 190),
            new ColumnProperties("Category", 110),
            new ColumnProperties("Suburb", "City", 120),
            new ColumnProperties("State", 70)
        };

        LoginForm loginForm;
        List<Contact> contacts = new List<Contact>();
        List<FacilityDto> facilities = new List<FacilityDto>();
        /// <summary>
        /// True while LoadContacts refills the grid, so the selection changes it raises don't
        /// overwrite the stored selected index.
        /// </summary>
        bool loadingContacts;

        /// <summary>
        /// The main window: the user's contacts as destinations, and the pending referral file to
        /// send or print.
        /// </summary>
        public ReferralForm(string tempFileName, LoginForm loginForm)
        {
            InitializeComponent();
            this.loginForm = loginForm;

            // Only a file that exists and has content replaces the stored pending file; otherwise
            // Database keeps what it held.
            if (DoesTempFileExistAndHaveContent.Does(tempFileName))
            {
                Database.TempFileName = tempFileName;
            }

            foreach (var column in columns)
            {
                ContactsGrid.AddColumn(column.Id, column.Name);
                ContactsGrid.Columns[column.Id].Width = column.Width;
            }
            ContactsGrid.HideColumn("Id");

            RestoreSizeAndLocation.Restore(this);

            // BeginInvoke queues the call on this form's thread, so whoever invokes the hook need
            // not be on the UI thread.
            GlobalEvents.ShowForm = () => BeginInvoke(new Action(ShowWithPendingFile));
        }

        protected override async void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ShowPendingFile();
            // Contacts load before the update check, and a failed check only shows in the status
            // label.
            await LoadContacts();

            try
            {
                await DisplayUpdateDialog.Display();
            }
            catch (Exception ex)
            {
                StatusLabel.Text = "Update check failed: " + ex.Message;
            }
        }

        private async System.Threading.Tasks.Task LoadContacts()
        {
            var result = await Database.GetContacts(Database.SessionId);
            if (IsNotAuthorized(result))
            {
                return;
            }

            if (result.IsSuccess(out var list))
            {
                loadingContacts = true;
                contacts = list;
                // Same order as contacts and as the rows below, which Edit and Send rely on when
                // indexing by the selected row.
                facilities = contacts.Select(ConvertContactToFacilityDto.Convert).ToList();
                ContactsGrid.Rows.Clear();
                foreach (var facility in facilities)
                {
                    ContactsGrid.Rows.Add(facility.Id, facility.Name, facility.ReferralType, facility.Category, facility.Suburb, facility.State);
                }
                // Restored while loadingContacts is still true, so this doesn't echo back into
                // Database through SelectionChanged.
                ContactsGrid.SelectionIndex = Database.SelectedFacilityIndex;
                loadingContacts = false;
                // For example, three contacts give "3 destinations".
                StatusLabel.Text = $"{facilities.Count} destinations";
            }
            else
            {
                StatusLabel.Text = result.ErrorMessage;
            }
        }

        /// <summary>
        /// A session the server no longer knows takes the user back to the login window.
        /// </summary>
        private bool IsNotAuthorized(Result result)
        {
            // Successes and other errors return false so callers go on to their own handling.
            if (result.IsSuccessful || result.ErrorMessage != ErrorType.NotAuthorized)
            {
                return false;
            }

            Database.SessionId = Guid.Empty;
            loginForm.Show();
            // Hide rather than Close, since closing this form exits the application (see
            // OnFormClosed).
            Hide();
            return true;
        }

        private void ShowPendingFile()
        {
            var tempFileName = Database.TempFileName;
            // Null, empty or whitespace names read as no pending referral; only the file name, not
            // its folder, is shown.
            PendingFileLabel.Text = StringHasText.HasText(tempFileName) ? "Pending referral: " + Path.GetFileName(tempFileName) : "No pending referral";
        }

        private void ShowWithPendingFile()
        {
            Show();
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
            ShowPendingFile();
        }

        private bool HasPendingFile()
        {
            // The file is checked on disk at each Send or Print, not only at start-up.
            if (DoesTempFileExistAndHaveContent.Does(Database.TempFileName))
            {
                return true;
            }

            MessageBox.Show(this, "There is no referral to send. Capture or print one first.", "No referral");
            return false;
        }

        private void ContactsGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (!loadingContacts && ContactsGrid.SelectedRows.Count > 0)
            {
                Database.SelectedFacilityIndex = ContactsGrid.SelectionIndex;
            }
        }

        private async void AddContactButton_Click(object sender, EventArgs e)
        {
            // Passes null rather than a contact, unlike Edit; the grid reloads only on OK.
            using (var contactForm = new ContactForm(null))
            {
                if (contactForm.ShowDialog(this) == DialogResult.OK)
                {
                    await LoadContacts();
                }
            }
        }

        private async void EditContactButton_Click(object sender, EventArgs e)
        {
            // Without contacts there is no row to index into contacts.
            if (contacts.Count == 0)
            {
                return;
            }

            using (var contactForm = new ContactForm(contacts[ContactsGrid.SelectionIndex]))
            {
                if (contactForm.ShowDialog(this) == DialogResult.OK)
                {
                    await LoadContacts();
                }
            }
        }

        private async void SendButton_Click(object sender, EventArgs e)
        {
            // Send also needs at least one destination, since the selected row indexes facilities.
            if (!HasPendingFile() || facilities.Count == 0)
            {
                return;
            }

            var facility = facilities[ContactsGrid.SelectionIndex];
            var base64 = Convert.ToBase64String(File.ReadAllBytes(Database.TempFileName));

            // Disabled during the await so a second click can't start another send of the same
            // file.
            SendButton.Enabled = false;
            var result = await SendReferral.Send(new ReferralPostRequest(base64, facility, Database.SessionId.ToString()));
            SendButton.Enabled = true;

            if (IsNotAuthorized(result))
            {
                return;
            }

            if (result.IsSuccessful)
            {
                // An empty name marks the referral as sent: ShowPendingFile shows no pending
                // referral and HasPendingFile rejects further sends.
                Database.TempFileName = "";
                ShowPendingFile();
                StatusLabel.Text = $"Referral sent to {facility.Name} ({facility.FaxNumber})";
            }
            else
            {
                MessageBox.Show(this, result.ErrorMessage, "Unable to send the referral");
            }
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            // Print runs only when a pending file exists, and the label and status change only
            // when Print returns true.
            if (HasPendingFile() && PrinterService.Print(Database.TempFileName, this))
            {
                ShowPendingFile();
                StatusLabel.Text = "Referral printed";
            }
        }

        private void PrinterSettingsMenuItem_Click(object sender, EventArgs e)
        {
            using (var printerSettingsForm = new PrinterSettingsForm())
            {
                printerSettingsForm.ShowDialog(this);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            var settings = Properties.Settings.Default;
            // When maximized or minimized, RestoreBounds gives the normal window's place and size,
            // so those are saved and the state is kept in the two flags.
            var bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            settings.Maximized = WindowState == FormWindowState.Maximized;
            settings.Minimized = WindowState == FormWindowState.Minimized;
            settings.Location = bounds.Location;
            settings.Size = bounds.Size;
            settings.Save();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Closing the main window ends the whole program, including a hidden login window.
            Application.Exit();
        }
    }
}
