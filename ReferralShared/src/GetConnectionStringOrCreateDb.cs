using System;
using System.Data.SQLite;
using System.IO;

namespace Referral.Shared
{
    //
    // Summary:
    //     This function will create the contacts database if it does not exist.
    //     The connection string will be returned
    public class GetConnectionStringOrCreateDb
    {
        /// <summary>
        /// Returns the contacts database connection string, creating the folder, the file and the
        /// Contacts table on first use.
        /// </summary>
        public static string GetOrCreate()
        {

            // Get the local application data folder path
            string localAppDataFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            // Specify the subfolder path
            string subfolderPath = Path.Combine(localAppDataFolderPath, "ReferralSelection");

            // Create the subfolder if it doesn't exist
            Directory.CreateDirectory(subfolderPath);

            // Specify the database path
            string databasePath = Path.Combine(subfolderPath, "Database.db");
            string connectionString = $"Data Source={databasePath}";

            // Check if the database file exists
            if (!File.Exists(databasePath))
            {
                // Create the database file
                SQLiteConnection.CreateFile(databasePath);

                // Create the necessary tables
                using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                {
                    connection.Open();

                    // Create Contacts table
                    string createContactsTableQuery = @"
						CREATE TABLE IF NOT EXISTS Contacts (
							Id TEXT NOT NULL,
							DateCreated DATETIME,
							DateModified DATETIME,
							Name TEXT COLLATE NOCASE,
							PracticeName TEXT COLLATE NOCASE,
							FaxNumber TEXT,
							Category TEXT,
							PRIMARY KEY(Id)
						)";
                    using (SQLiteCommand command = new SQLiteCommand(createContactsTableQuery, connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }

            }

            return connectionString;
        }
    }
}
