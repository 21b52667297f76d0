/*
 * Shows a dialog that adds or edits a Contact and can send a request for a fax number. Both
 * buttons first build a new Contact from the text boxes through ReadContact, and they stop if
 * NamesAreValid rejects it. Save then adds or updates through Database, depending on whether a
 * contact was passed in. The request button posts the same fields, with the session id, to
 * RequestFax. The contact field decides both the add-or-edit choice and which Id and creation date
 * a save keeps.
 */
using Referral.Shared;
using ReferralContextModels;
using System;
using System.Windows.Forms;
using Utilities;

namespace ReferralSelection.Forms
{
    public partial class ContactForm : Form
    {
        /// <summary>
        /// Null while adding; otherwise the contact being edited, whose Id and DateCreated
        /// ReadContact carries over.
        /// </summary>
        Contact contact;

        /// <summary>
        /// Adds a contact when given null, otherwise edits the one given. Also asks the server to
        /// add the practice's fax number.
        /// </summary>
        public ContactForm(Contact contact)
        {
            InitializeComponent();
            this.contact = contact;
            Text = contact == null ? "Add Contact" : "Edit Contact";

            if (contact != null)
            {
                PracticeNameTextBox.Text = contact.PracticeName;
                NameTextBox.Text = contact.Name;
                EmailTextBox.Text = contact.Email;
                PhoneNumberTextBox.Text = contact.PhoneNumber;
                FaxNumberTextBox.Text = contact.FaxNumber;
                CategoryTextBox.Text = contact.Category;
                AddressLine1TextBox.Text = contact.AddressLine1;
                AddressLine2TextBox.Text = contact.AddressLine2;
                CityTextBox.Text = contact.City;
                PostcodeTextBox.Text = contact.Postcode;
                StateTextBox.Text = contact.State;
            }
        }

        private Contact ReadContact()
        {
            var now = DateTime.Now;
            // When editing, the given contact's Id and DateCreated are kept and only DateModified
            // becomes now. When adding, a new Guid is made and both dates take the same instant.
            var read = new Contact(contact?.Id ?? Guid.NewGuid(), contact?.DateCreated ?? now, now, NameTextBox.Text,
                EmailTextBox.Text, PhoneNumberTextBox.Text, PracticeNameTextBox.Text, FaxNumberTextBox.Text,
                CategoryTextBox.Text, AddressLine1TextBox.Text, AddressLine2TextBox.Text, CityTextBox.Text,
                PostcodeTextBox.Text, StateTextBox.Text);
            // Runs before validation, so both handlers check and send whatever
            // TrimStringProperties leaves.
            read.TrimStringProperties();

            return read;
        }

        /// <summary>
        /// Refuses a practice name or name holding any character ContainsSpecialCharacters lists, saying which.
        /// </summary>
        private bool NamesAreValid(Contact read)
        {
            // Practice name is checked before Name, and the loop stops at the first failure, so
            // only one message shows even if both names hold bad characters.
            foreach (var (label, name) in new[] { ("Practice name", read.PracticeName), ("Name", read.Name) })
            {
                if (ContainsSpecialCharacters.Contains(name, out var invalidCharacters))
                {
                    MessageBox.Show(this, $"{label} cannot contain these characters: {string.Join(" ", invalidCharacters)}", "Invalid name");
                    return false;
                }
            }

            return true;
        }

        private async void SaveButton_Click(object sender, EventArgs e)
        {
            var read = ReadContact();
            if (!NamesAreValid(read))
            {
                return;
            }

            // A null contact means add; otherwise the edited contact is updated, and the session
            // id is passed along with it.
            Result result = contact == null
                ? await Database.AddContact(read)
                : await Database.UpdateContact(read, Database.SessionId);

            if (result.IsSuccessful)
            {
                // Setting OK closes the form when it is shown as a dialog. On failure the form
                // stays open, so the user can correct the fields and save again.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, result.ErrorMessage, "Unable to save the contact");
            }
        }

        private async void RequestFaxButton_Click(object sender, EventArgs e)
        {
            var read = ReadContact();
            if (!NamesAreValid(read))
            {
                return;
            }

            // The request is built from the form's current values rather than from a saved
            // contact, so it can be sent before Save is pressed.
            var result = await RequestFax.Request(new RequestToAddFaxPost(DateTime.Now, Database.SessionId.ToString(),
                read.Name, read.Email, read.PhoneNumber, read.PracticeName, read.FaxNumber, read.Category,
                read.AddressLine1, read.AddressLine2, read.City, read.Postcode, read.State));

            // The form stays open whether the request succeeded or failed.
            MessageBox.Show(this, result.IsSuccessful ? "Your request for this fax number has been sent." : (string)result.ErrorMessage, "Request fax number");
        }
    }
}
