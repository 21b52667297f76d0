/*
 * Tests ReferralSelection's Database, settings store, error handler and server calls against the
 * referral server that the shared fixture provides. These tests read Database's static state, so
 * they depend on what the fixture set up, such as the session id and the old line-format database
 * file.
 */
using Referral.Shared;
using ReferralContextModels;
using ReferralSelection;
using ReferralSelection.Forms;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Classes in the same xUnit collection share one fixture and do not run in parallel, so this
    /// class and PrintTests never change Database's static values at the same time.
    /// </summary>
    [Collection("Referral server")]
    public class ReferralSelectionTests
    {
        readonly ReferralServerFixture server;

        public ReferralSelectionTests(ReferralServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void Database_MigratesTheOldLineFileIntoSettingsDb()
        {
            // The fixture's session id and practice details must come back from Database after
            // migration, and the old file must be gone.
            Assert.Equal(server.SessionId, Database.SessionId);
            Assert.Equal("Harbour Medical", Database.MedicalCentreName);
            Assert.Equal("gp@example.com", Database.Email);
            Assert.False(File.Exists(server.OldDatabaseFile));
        }

        [Fact]
        public void SettingsDatabase_KeepsWhatDatabaseStores()
        {
            Database.SelectedFacilityIndex = 4;
            Database.TempFileName = "/tmp/referral.ps";

            // A fresh read of the stored settings must show the values just set through Database,
            // along with the session id.
            var setting = SettingsDatabase.GetOrCreate();

            Assert.Equal(4, setting.SelectedFacilityIndex);
            Assert.Equal("/tmp/referral.ps", setting.TempFileName);
            Assert.Equal(server.SessionId, setting.SessionId);
        }

        [Fact]
        public void UnhandledException_IsWrittenToTheUsersDesktop()
        {
            var desktop = Path.Combine(Path.GetTempPath(), "desktop-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(desktop);
            // Points the desktop at a new temp folder. The handler is private and static, so it is
            // found and called by reflection with a null sender.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            try
            {
                var handler = typeof(LoginForm).Assembly.GetType("ReferralSelection.Program")
                    .GetMethod("Application_UnhandledException", BindingFlags.NonPublic | BindingFlags.Static);
                handler.Invoke(null, new object[] { null, new UnhandledExceptionEventArgs(new InvalidOperationException("Lost"), true) });

                // The handler must write the exception's type and message into this file on that
                // desktop.
                Assert.Contains("InvalidOperationException: Lost", File.ReadAllText(Path.Combine(desktop, "New Text Document (3).txt")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
            }
        }

        [Fact]
        public void VerifyLogin_AcceptsOnlyAKnownSession()
        {
            Assert.True(VerifyLogin.Verify(server.SessionId));
            Assert.False(VerifyLogin.Verify(Guid.NewGuid()));
        }

        [Fact]
        public async Task Contacts_AreAddedListedAndEdited()
        {
            // Contacts added by other tests share the same server list, so a unique practice name
            // lets Single find only this one.
            var practice = "Practice " + Guid.NewGuid().ToString("N");
            var contact = new Contact(Guid.NewGuid(), DateTime.Now, DateTime.Now, "Dr Alice Smith", "alice@example.com",
                "02 9000 1111", practice, "+61 2 9876 5432", "Radiology", "1 George St", "", "Sydney", "2000", "NSW");

            var added = await Database.AddContact(contact);
            Assert.True(added.IsSuccessful, added.ErrorMessage);

            contact.Name = "Dr Bob Jones";
            contact.FaxNumber = "+61 2 9111 2222";
            var updated = await Database.UpdateContact(contact, Database.SessionId);
            Assert.True(updated.IsSuccessful, updated.ErrorMessage);

            var contacts = await Database.GetContacts(Database.SessionId);
            var listed = contacts.Value.Single(c => c.PracticeName == practice);
            Assert.Equal("Dr Bob Jones", listed.Name);
            // The facility built from a contact shows its fax number as entered, spaces kept,
            // after "Fax: ".
            Assert.Equal("Fax: +61 2 9111 2222", ConvertContactToFacilityDto.Convert(listed).ReferralType.DisplayName);
        }

        [Fact]
        public async Task GetContacts_WithAnUnknownSession_IsNotAuthorized()
        {
            var contacts = await Database.GetContacts(Guid.NewGuid());

            Assert.False(contacts.IsSuccessful);
            Assert.Equal(ErrorType.NotAuthorized, (string)contacts.ErrorMessage);
        }

        [Fact]
        public async Task RequestFax_SendsTheRequestAndReportsABadNumber()
        {
            RequestToAddFaxPost Request(string faxNumber) => new RequestToAddFaxPost(DateTime.Now, Database.SessionId.ToString(),
                "Dr Alice Smith", "alice@example.com", "02 9000 1111", "Sydney Radiology", faxNumber, "Radiology",
                "1 George St", null, "Sydney", "2000", "NSW");

            var requested = await RequestFax.Request(Request("+61 2 9876 5432"));
            Assert.True(requested.IsSuccessful, requested.ErrorMessage);

            // A mobile number is refused with the fax-number check's own message.
            var refused = await RequestFax.Request(Request("+61 4 1234 5678"));
            Assert.Equal("Mobile numbers are not valid fax numbers.", (string)refused.ErrorMessage);
        }
    }
}
