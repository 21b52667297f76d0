/*
 * Checks helpers from the shared library: the special-character scan, string trimming on a
 * contact, display names on the contact DTO, and creation of the SQLite Contacts table.
 */
using Referral.Shared;
using ReferralContextModels;
using System;
using System.ComponentModel;
using System.Data.SQLite;
using Xunit;

namespace Tests
{
    public class SharedTests
    {
        [Fact]
        public void ContainsSpecialCharacters_ListsEachCharacterOnceInOrder()
        {
            // '<' occurs twice but is reported once, and characters come back in order of first
            // appearance.
            Assert.True(ContainsSpecialCharacters.Contains("a<b<c?d\\", out var invalid));
            Assert.Equal(new[] { '<', '?', '\\' }, invalid);
            // Commas, spaces and digits are not flagged, and the out array comes back empty rather
            // than null.
            Assert.False(ContainsSpecialCharacters.Contains("Sydney Radiology, Level 2", out invalid));
            Assert.Empty(invalid);
        }

        [Fact]
        public void TrimStringProperties_TrimsEveryStringProperty()
        {
            var id = Guid.NewGuid();
            var contact = new Contact(id, DateTime.Today, DateTime.Today, " Alice ", "a@example.com ", "", " Practice",
                "+61 2 9876 5432 ", "Radiology", " 1 George St", null, "Sydney", "2000", "NSW ");

            contact.TrimStringProperties();

            Assert.Equal("Alice", contact.Name);
            Assert.Equal("Practice", contact.PracticeName);
            Assert.Equal("+61 2 9876 5432", contact.FaxNumber);
            Assert.Equal("NSW", contact.State);
            // A null property stays null, and the non-string Id is left untouched.
            Assert.Null(contact.AddressLine2);
            Assert.Equal(id, contact.Id);
        }

        [Fact]
        public void ContactDto_NamesThePracticeAndFaxNumberColumns()
        {
            var properties = TypeDescriptor.GetProperties(typeof(ContactDto));

            Assert.Equal("Practice Name", properties["PracticeName"].DisplayName);
            Assert.Equal("Fax Number", properties["FaxNumber"].DisplayName);
            // DateCreated keeps its property name as its column heading.
            Assert.Equal("DateCreated", properties["DateCreated"].DisplayName);
        }

        [Fact]
        public void GetConnectionStringOrCreateDb_CreatesTheContactsTable()
        {
            using (var connection = new SQLiteConnection(GetConnectionStringOrCreateDb.GetOrCreate()))
            {
                connection.Open();
                var command = new SQLiteCommand("select count(*) from sqlite_master where type = 'table' and name = 'Contacts'", connection);

                // SQLite returns counts as Int64, hence 1L; a boxed int 1 would not equal the
                // boxed long.
                Assert.Equal(1L, command.ExecuteScalar());
            }
        }
    }
}
