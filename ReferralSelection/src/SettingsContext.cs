/*
 * Persists a single settings row in SQLite. An Entity Framework context exposes the Settings table
 * over a connection opened with BinaryGUID. SettingsDatabase instead uses raw ADO.NET. GetOrCreate
 * reads the first row, or inserts a default Setting when the table is empty. Update writes every
 * property except the first back to the table. In both, column names come from the Setting
 * property names. The reader extensions turn null or unreadable values into null or a caller-given
 * default.
 */
using Referral.Shared;
using ReferralContextModels;
using System.Data.Common;
using System.Data.Entity;
using System.Data.SQLite;
using System.Reflection;

namespace ReferralSelection
{
    internal class SettingsContext : DbContext
    {
        public DbSet<Setting> Settings { get; set; }

        /// <summary>
        /// Because the context owns the connection, disposing the context also disposes the
        /// connection it created.
        /// </summary>
        public SettingsContext() : base(new SQLiteConnection(GetSettingsConnectionString.GetConnectionString() + ";BinaryGUID=true"), contextOwnsConnection: true) { }
    }

    public static class SettingsDatabase
    {
        public static Setting GetOrCreate()
        {
            using SQLiteConnection db = new SQLiteConnection(GetSettingsConnectionString.GetConnectionString());
            db.Open();
            using SQLiteCommand command = new SQLiteCommand("select * from Settings", db);
            using SQLiteDataReader reader = command.ExecuteReader();
            // Only the first row is read. The positional indexes 0 to 7 rely on select * returning
            // columns in this order.
            if (reader.Read())
            {
                int id = reader.GetInt32OrDefault(0, 0);
                // Unlike the other columns, the GUID read has no null fallback.
                System.Guid sessionId = reader.GetGuid(1);
                string medicalCentreName = reader.GetStringOrNull(2);
                int selectedFacilityIndex = reader.GetInt32OrDefault(3, 0);
                string preferredPrinterName = reader.GetStringOrNull(4);
                string email = reader.GetStringOrNull(5);
                string printerPaperSource = reader.GetStringOrNull(6);
                string tempFileName = reader.GetStringOrNull(7);

                Setting setting = new Setting()
                {
                    Id = id,
                    SessionId = sessionId,
                    MedicalCentreName = medicalCentreName,
                    SelectedFacilityIndex = selectedFacilityIndex,
                    PreferredPrinterName = preferredPrinterName,
                    Email = email,
                    PrinterPaperSource = printerPaperSource,
                    TempFileName = tempFileName
                };

                return setting;
            }
            else
            {
                // The inserted object is returned as built and is not re-read, so any values the
                // database sets on insert are not reflected in it.
                var setting = new Setting();

                using SQLiteCommand insert = db.CreateCommand();
                string commandText = "insert into Settings";
                // Starting from index 1 leaves out the first property, and each property name
                // doubles as its column name.
                PropertyInfo[] properties = new Setting().GetAllProperties();
                string propertyName = properties[1].Name;
                string parameters = "@" + propertyName;
                string columns = properties[1].Name;
                insert.Parameters.AddWithValue("@" + propertyName, setting.GetPropertyValue(propertyName));
                // With properties Id, SessionId and Email, this gives "insert into Settings
                // (SessionId, Email) values (@SessionId, @Email)".
                for (int i = 2; i < properties.Length; i++)
                {
                    propertyName = properties[i].Name;
                    parameters += ", @" + propertyName;
                    columns += ", " + propertyName;
                    insert.Parameters.AddWithValue("@" + propertyName, setting.GetPropertyValue(propertyName));
                }
                insert.CommandText = commandText + " (" + columns + ") values (" + parameters + ")";

                insert.ExecuteNonQuery();

                return setting;
            }
        }

        public static void Update(Setting setting)
        {
            using SQLiteConnection db = new SQLiteConnection(GetSettingsConnectionString.GetConnectionString());
            db.Open();
            using SQLiteCommand update = db.CreateCommand();

            PropertyInfo[] properties = setting.GetAllProperties();
            // The statement has no where clause, so it overwrites every row in the table.
            string commandText = "update settings set ";
            string propertyName = properties[1].Name;
            commandText += propertyName + " = " + "@" + propertyName;
            update.Parameters.AddWithValue("@" + propertyName, setting.GetPropertyValue(propertyName));
            // With properties Id, SessionId and Email, this gives "update settings set SessionId =
            // @SessionId, Email = @Email".
            for (int i = 2; i < properties.Length; i++)
            {
                propertyName = properties[i].Name;
                commandText += ", " + propertyName + " = " + "@" + propertyName;
                update.Parameters.AddWithValue("@" + propertyName, setting.GetPropertyValue(propertyName));
            }
            update.CommandText = commandText;

            update.ExecuteNonQuery();
        }

        public static string GetStringOrNull(this SQLiteDataReader reader, int index)
        {
            // This check comes first so that a null column comes back as null rather than being
            // read as text.
            if (reader.IsDBNull(index)) return null;
            else return reader.GetString(index);
        }

        public static int GetInt32OrDefault(this SQLiteDataReader reader, int index, int defaultValue)
        {
            try
            {
                // Any value the reader can't return as Int32 falls back to defaultValue. Other
                // exception types still propagate.
                return reader.GetInt32(index);
            }
            catch (System.InvalidCastException)
            {
                return defaultValue;
            }
        }
    }
}
