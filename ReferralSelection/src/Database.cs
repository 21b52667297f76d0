/*
 * Keeps the app's settings as typed static properties over one stored settings record, and wraps
 * the referral contact web calls. The static constructor runs once, before first use, and moves a
 * legacy line-per-value "Database" text file into the SQLite settings store. It reads the local
 * copy in preference to the roaming one, then deletes it. After that, every property get or set
 * goes through the positional Get and Set helpers, which fetch the record on each call.
 * GetContacts, AddContact and UpdateContact talk to the referral API and return Result values, not
 * exceptions, when the server reports failure.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ReferralContextModels;
using Referral.Shared;
using Utilities;

namespace ReferralSelection
{
    public static class Database
    {
        /// <summary>
        /// Default value for each line position of the legacy text file. The order matches the
        /// property indices 0 to 6: session id, centre name, facility index, printer, email, paper
        /// source and temp file name.
        /// </summary>
        public static object[] initialDatabaseElements = new object[]
        {
            Guid.Empty,
            "",
            0,
            "",
            "",
            "",
            ""
        };

        private static string windowsCredentialsTarget;

        static Database()
        {
            windowsCredentialsTarget = Referral.Shared.GetWindowsCredentialsTarget.Get();

            // Read in any existing database file and process it.

            var local = GetLocalDatabaseFilePath();
            var roaming = GetRoamingDatabaseFilePath();

            Guid sessionId = Guid.Empty;
            string medicalCentreName = "";
            int selectedFacilityIndex = 0;
            string preferredPrinterName = "";
            string email = "";
            string printerPaperSource = "";
            string tempFileName = "";

            // Only one legacy file is migrated. If a local copy exists, the roaming copy is not
            // read here.
            if (File.Exists(local))
            {
                var localText = File.ReadAllLines(local);

                ProcessDatabaseFile(localText, ref sessionId, ref medicalCentreName, ref selectedFacilityIndex,
                    ref preferredPrinterName, ref email, ref printerPaperSource, ref tempFileName);

                // Makes sure the legacy file is gone after processing, so the migration does not
                // run again on the next start.
                if (File.Exists(local))
                    File.Delete(local);
            }
            else if (File.Exists(roaming))
            {
                var roamingText = File.ReadAllLines(roaming);

                ProcessDatabaseFile(roamingText, ref sessionId, ref medicalCentreName, ref selectedFacilityIndex,
                    ref preferredPrinterName, ref email, ref printerPaperSource, ref tempFileName);

                if (File.Exists(roaming))
                    File.Delete(roaming);
            }
        }

        public static Guid SessionId
        {
            get
            {
                // Goes through the string form and TryParse, so a stored value that is not a valid
                // GUID reads as Guid.Empty instead of throwing.
                var storedSessionId = Get(0, Guid.Empty).ToString();
                return Guid.TryParse(storedSessionId, out var sessionId) ? sessionId : Guid.Empty;
            }
            // Set parses this string back with Guid.Parse, so the value round-trips through text.
            set => Set(0, value.ToString());
        }

        public static string MedicalCentreName
        {
            get => (string)Get(1, "");
            set => Set(1, value);
        }

        public static int SelectedFacilityIndex
        {
            // The stored value is turned to text and parsed back, so a non-numeric stored value
            // throws FormatException here.
            get => int.Parse(Get(2, 0).ToString());
            set => Set(2, value.ToString());
        }

        public static string PreferredPrinterName
        {
            get => (string)Get(3, "");
            set => Set(3, value);
        }

        public static string Email
        {
            get => (string)Get(4, "");
            set => Set(4, value);
        }

        public static string PrinterPaperSource
        {
            get => (string)Get(5, "");
            set => Set(5, value);
        }

        public static string TempFileName
        {
            get => (string)Get(6, "");
            set => Set(6, value);
        }

        /// <summary>
        /// Maps a property index to a field of a freshly fetched settings record. Any index outside
        /// 0 to 6 returns null.
        /// </summary>
        private static object Get(int index, object defaultValue)
        {
            var settings = SettingsDatabase.GetOrCreate();
            switch (index)
            {
                case 0:
                    return settings.SessionId;
                case 1:
                    return settings.MedicalCentreName;
                case 2:
                    return settings.SelectedFacilityIndex;
                case 3:
                    return settings.PreferredPrinterName;
                case 4:
                    return settings.Email;
                case 5:
                    return settings.PrinterPaperSource;
                case 6:
                    return settings.TempFileName;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Each call fetches the record, changes one field and saves it at once, so every property
        /// setter persists immediately. An unknown index changes nothing but still calls Update.
        /// </summary>
        private static void Set(int index, string value)
        {
            var settings = SettingsDatabase.GetOrCreate();
            switch (index)
            {
                case 0:
                    // Throws FormatException if the text is not a GUID.
                    settings.SessionId = Guid.Parse(value);
                    break;
                case 1:
                    settings.MedicalCentreName = value;
                    break;
                case 2:
                    settings.SelectedFacilityIndex = int.Parse(value);
                    break;
                case 3:
                    settings.PreferredPrinterName = value;
                    break;
                case 4:
                    settings.Email = value;
                    break;
                case 5:
                    settings.PrinterPaperSource = value;
                    break;
                case 6:
                    settings.TempFileName = value;
                    break;
            }
            SettingsDatabase.Update(settings);
        }

        private static void FixDatabaseFile()
        {
            // GetDatabaseFile creates or copies the local file first, so the read always has a
            // file to open.
            var lines = File.ReadAllLines(GetDatabaseFile()).ToList();

            // Pads a short file with the defaults for the missing positions and only rewrites it
            // when padding was needed. For example, a four-line file gets elements 4, 5 and 6
            // (three empty strings) appended.
            if (lines.Count < initialDatabaseElements.Length)
            {
                for (var i = lines.Count; i < initialDatabaseElements.Length; i++)
                    lines.Add(initialDatabaseElements[i].ToString());

                File.WriteAllLines(GetDatabaseFile(), lines);
            }
        }

        private static string GetDatabaseFile()
        {
            var local = GetLocalDatabaseFilePath();
            var roaming = GetRoamingDatabaseFilePath();

            if (!File.Exists(local) && !File.Exists(roaming))
            {
                // Neither copy exists, so a fresh local file is written with one line per default
                // value. The StreamWriter's using also closes the stream that File.Create
                // returned.
                var db = File.Create(local);

                using var streamWriter = new StreamWriter(db);
                foreach (var element in initialDatabaseElements)
                    streamWriter.WriteLine(element);
            }
            else if (!File.Exists(local) && File.Exists(roaming))
            {
                // Only a roaming copy exists, so it is copied locally. The path returned is always
                // the local one.
                File.Copy(roaming, local);
            }

            return local;
        }

        private static string GetRoamingDatabaseFilePath()
        {
            // Unlike the local path, the roaming directory is not created here.
            var roaming = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var directory = Path.Combine(roaming, "ReferralSelection");
            var path = Path.Combine(directory, "Database");
            return path;
        }

        private static string GetLocalDatabaseFilePath()
        {
            var local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            var directory = Path.Combine(local, "ReferralSelection");
            // Creates the folder first, so the file operations on the returned path do not fail
            // for a missing directory.
            Directory.CreateDirectory(directory);
            var path = Path.Combine(directory, "Database");
            return path;
        }

        private static string GetSessionIdPath()
        {
            var local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // The file sits directly under LocalApplicationData, not in the ReferralSelection
            // folder. It is created empty and closed straight away if it is absent.
            var path = Path.Combine(local, "Session");

            if (!File.Exists(path))
            {
                var stream = File.Create(path);
                stream.Close();
            }

            return path;
        }

        public static async Task<Result<List<Contact>>> GetContacts(Guid sessionId)
        {
            var response = await HttpClient.GetAsync($"api/referral/contacts/{sessionId}").ConfigureAwait(false);
            // The body is read whatever the HTTP status, and is then parsed as a Result, so a
            // server error arrives as a failed Result.
            var data = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            var contactsResult = JsonConvert.DeserializeObject<Result<List<ContactDto>>>(data);

            if (contactsResult.IsSuccess(out var contacts))
            {
                // Keeps only the first contact for each practice name, in server order, then sorts
                // by practice name. For example, two contacts under "A" and one under "B" give two
                // items: the first "A" contact, then "B".
                return contacts.Select(x => new Contact(x.Id, x.DateCreated, x.DateModified, x.Name, x.Email,
                                   x.PhoneNumber, x.PracticeName, x.FaxNumber, x.Category, x.AddressLine1,
                                   x.AddressLine2, x.City, x.Postcode, x.State))
                               .GroupBy(x => x.PracticeName).Select(x => x.First()).OrderBy(x => x.PracticeName).ToList();
            }

            return new Error(contactsResult.ErrorMessage);
        }

        public static async Task<Result> AddContact(Contact contact)
        {
            var post = new ContactPostRequest(
                contact.Id,
                contact.DateCreated,
                contact.Name,
                contact.Email,
                contact.PhoneNumber,
                contact.FaxNumber,
                contact.PracticeName,
                contact.Category,
                contact.AddressLine1,
                contact.AddressLine2,
                contact.City,
                contact.Postcode,
                contact.State,
                SessionId.ToString()
            );

            var result
                = await ReferralSelection.AddContact.Add(post).ConfigureAwait(false);

            // The bool is converted to a successful Result; a failure carries the error message
            // instead.
            if (result.IsSuccessful)
                return true;

            return new Error(result.ErrorMessage);
        }

        public static async Task<Result> UpdateContact(Contact contact, Guid sessionId)
        {
            // Only id, modification date, name, fax, practice, category and session are sent;
            // email, phone and address fields are not part of the update.
            var fax = new ContactPutRequest(contact.Id, contact.DateModified, contact.Name, contact.FaxNumber,
                contact.PracticeName, contact.Category, sessionId.ToString());

            var json = JsonConvert.SerializeObject(fax);
            var response = await HttpClient.PutAsync("api/referral/contact",
                new StringContent(json, System.Text.Encoding.UTF8, "application/json")).ConfigureAwait(false);

            var data = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            // The body is deserialized as a Result whatever the HTTP status code.
            return JsonConvert.DeserializeObject<Result>(data);
        }

        private static void ProcessDatabaseFile(string[] lines, ref Guid sessionId, ref string medicalCentreName, ref int selectedFacilityIndex, ref string preferredPrinterName, ref string email, ref string printerPaperSource, ref string tempFileName)
        {
            // Values are taken by line position. Lines that are missing leave the caller's values
            // unchanged. A GUID that does not parse becomes Guid.Empty and a facility index that
            // does not parse becomes 0. For example, a three-line file sets only the first three
            // values.
            if (lines.Length != 0)
                sessionId = Guid.TryParse(lines[0], out var parsedSessionId) ? parsedSessionId : Guid.Empty;

            if (lines.Length > 1)
                medicalCentreName = lines[1];

            if (lines.Length > 2)
                selectedFacilityIndex = int.TryParse(lines[2], out var parsedSelectedFacilityIndex)
                    ? parsedSelectedFacilityIndex
                    : 0;

            if (lines.Length > 3)
                preferredPrinterName = lines[3];

            if (lines.Length > 4)
                email = lines[4];

            if (lines.Length > 5)
                printerPaperSource = lines[5];

            if (lines.Length > 6)
                tempFileName = lines[6];

            // Delete the old database file.
            var oldDbPath = GetSettingsConnectionString.GetPath();
            // The existing SQLite settings file is removed before the insert, so the store ends up
            // holding only the migrated values.
            if (File.Exists(oldDbPath))
                File.Delete(oldDbPath);

            // Create a new DB and store the values.
            using var connection = new SQLiteConnection(GetSettingsConnectionString.GetConnectionString());

            connection.Open();
            var command = connection.CreateCommand();
            // Parameters carry the values, so text from the legacy file is never spliced into the
            // SQL.
            command.CommandText = "insert into Settings (SessionId, MedicalCentreName, SelectedFacilityIndex, PreferredPrinterName, Email, PrinterPaperSource, TempFileName) values (@SessionId, @MedicalCentreName, @SelectedFacilityIndex, @PreferredPrinterName, @Email, @PrinterPaperSource, @TempFileName)";

            command.Parameters.AddWithValue("@SessionId", sessionId);
            command.Parameters.AddWithValue("@MedicalCentreName", medicalCentreName);
            command.Parameters.AddWithValue("@SelectedFacilityIndex", selectedFacilityIndex);
            command.Parameters.AddWithValue("@PreferredPrinterName", preferredPrinterName);
            command.Parameters.AddWithValue("@Email", email);
            command.Parameters.AddWithValue("@PrinterPaperSource", printerPaperSource);
            command.Parameters.AddWithValue("@TempFileName", tempFileName);

            command.ExecuteNonQuery();
            command.Dispose();
            connection.Dispose();

            // Delete the old Database file from LocalApplicationData.
            if (File.Exists(GetLocalDatabaseFilePath())) File.Delete(GetLocalDatabaseFilePath());

            // Delete the old Database file from the roaming profile.
            if (File.Exists(GetRoamingDatabaseFilePath())) File.Delete(GetRoamingDatabaseFilePath());
        }
    }
}
