using FaxApi;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Tests
{
    public class FaxTests : IDisposable
    {
        readonly string outbox = Path.Combine(Path.GetTempPath(), "fax-tests-" + Guid.NewGuid().ToString("N"));
        readonly string referral = Path.GetTempFileName();

        public FaxTests()
        {
            Environment.SetEnvironmentVariable("CLICKSEND_OUTBOX", outbox);
            File.WriteAllText(referral, "%!PS referral");
            Config.Username = "tests";
            Config.ApiPassword = "key";
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("CLICKSEND_OUTBOX", null);
            File.Delete(referral);
        }

        [Fact]
        public void Send_RecordsTheFaxInTheOutbox()
        {
            var result = Fax.Send(referral, "+61 2 9876 5432");

            Assert.True(result.IsSuccessful, result.ErrorMessage);
            Assert.Equal("SUCCESS", result.Value.Messages[0].Status);
            var fax = JObject.Parse(File.ReadAllText(Directory.GetFiles(outbox, "fax-*.json")[0]));
            Assert.Equal("+61298765432", (string)fax["to"]);
            Assert.Equal("%!PS referral", File.ReadAllText((string)fax["file"]));
        }

        [Fact]
        public void Send_ChecksTheFileAndTheNumberBeforeUploading()
        {
            Assert.Equal("File does not exist.", (string)Fax.Send(referral + ".missing", "+61 2 9876 5432").ErrorMessage);
            Assert.Equal("Mobile numbers are not valid fax numbers.", (string)Fax.Send(referral, "+61 4 1234 5678").ErrorMessage);
            // An outbox that is missing or empty shows that both refusals came before any upload.
            Assert.False(Directory.Exists(outbox) && Directory.GetFiles(outbox).Length > 0);
        }

        [Fact]
        public void Send_WithoutCredentials_GivesTheServiceRefusal()
        {
            // Clears the private static field by reflection, going round the Username setter, so
            // renaming that field breaks this test.
            var username = typeof(Config).GetField("username", BindingFlags.NonPublic | BindingFlags.Static);
            username.SetValue(null, null);
            try
            {
                var result = Fax.Send(referral, "+61 2 9876 5432");

                Assert.False(result.IsSuccessful);
                Assert.Equal("Invalid username or API key.", (string)result.ErrorMessage);
            }
            finally
            {
                // Config is static, so the user name is put back even when an assertion fails.
                Config.Username = "tests";
            }
        }

        [Theory]
        [InlineData("+61 13 1234", "+61131234")]
        [InlineData("+61 1800 123 456", "+611800123456")]
        [InlineData("+61 2 9876 5432", "+61298765432")]
        [InlineData("+61 02 9876 5432", "+610298765432")]
        public void IsFaxNumber_AcceptsAustralianFaxNumbers(string number, string formatted)
        {
            var result = IsFaxNumber.Is(number);

            Assert.True(result.IsSuccessful, result.ErrorMessage);
            Assert.Equal(formatted, result.Value);
        }

        [Theory]
        [InlineData(" ", "Fax number cannot be empty.")]
        [InlineData("+61 2-9876-5432", "Fax number is not valid.")]
        [InlineData("02 9876 5432", "Please include the country code including the '+' sign at the beginning.")]
        [InlineData("+61 9876 543", "Please enter a valid fax number.")]
        [InlineData("+61 04 1234 5678", "Mobile numbers are not valid fax numbers.")]
        [InlineData("+61 22 9876 5432", "Invalid area code.")]
        public void IsFaxNumber_RejectsOthersSayingWhy(string number, string error)
        {
            Assert.Equal(error, (string)IsFaxNumber.Is(number).ErrorMessage);
        }
    }
}
