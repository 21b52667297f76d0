using Referral.Shared;
using ReferralSelection;
using System;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Signs in to the server stand-in that .ci/run starts, and leaves the session in an old
    /// line-per-setting Database file before anything touches ReferralSelection.Database, so its
    /// migration into Settings.db runs with it.
    /// </summary>
    public class ReferralServerFixture
    {
        public Guid SessionId { get; }
        public string OldDatabaseFile { get; }

        public ReferralServerFixture()
        {
            var login = LogIn.Post(new LoginRequest { Email = "gp@example.com", Password = "referral" }).GetAwaiter().GetResult();
            Assert.True(login.IsSuccessful, login.ErrorMessage);
            SessionId = login.Value;

            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ReferralSelection");
            Directory.CreateDirectory(folder);
            OldDatabaseFile = Path.Combine(folder, "Database");
            File.WriteAllLines(OldDatabaseFile, new[] { SessionId.ToString(), "Harbour Medical", "2", "Old Printer", "gp@example.com", "Tray 9", "" });
        }
    }

    [CollectionDefinition("Referral server")]
    public class ReferralServerCollection : ICollectionFixture<ReferralServerFixture>
    {
    }
}
