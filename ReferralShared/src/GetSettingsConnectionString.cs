using System;
using System.IO;
using System.Reflection;

namespace Referral.Shared
{
    //
    // Summary:
    //     This function will check if the setting database exists.
    //     It will copy the setting database from install directory
    //     to the local application data directory if it doesnt exist.
    //     
    public static class GetSettingsConnectionString
    {
        public static string GetConnectionString()
        {
            string settingsPath = GetPath();
            return $"Data Source={settingsPath}";
        }

        /// <summary>
        /// Returns the path even when no template was found to copy, so callers may get a path to a
        /// file that does not exist.
        /// </summary>
        public static string GetPath()
        {
            // Get the local application data folder path
            string localAppDataFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            // Specify the subfolder path
            string subfolderPath = Path.Combine(localAppDataFolderPath, "ReferralSelection");

            // Create the subfolder if it doesn't exist
            Directory.CreateDirectory(subfolderPath);

            // Specify the database path
            string settingsPath = Path.Combine(subfolderPath, "Settings.db");

            // Check if the settings file exists
            if (!File.Exists(settingsPath))
            {
                // Get the location of the root database file
                var rootPath = Assembly.GetExecutingAssembly().Location;

                // Location can be empty when the assembly is loaded from memory, in which case no
                // copy is tried.
                if (!String.IsNullOrEmpty(rootPath))
                {
                    // Get the directory where the executable is located
                    string executableDirectory = Path.GetDirectoryName(rootPath);

                    // Specify the source path (sample database in the executable's directory)
                    string sampleSettingsSourcePath = Path.Combine(executableDirectory, "Settings.db");

                    if (File.Exists(sampleSettingsSourcePath))
                    {
                        // Copy the sample database to the user's folder
                        File.Copy(sampleSettingsSourcePath, settingsPath);
                    }
                }
            }
            return settingsPath;
        }
    }
}
