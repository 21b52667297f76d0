/*
 * Groups small static helpers used by the forms. They check a Windows service and the installed
 * Visual C++ runtimes, print a file to the saved printer and tray, post a fax request to the
 * server and restore a form's saved window placement. PrinterService.Print converts with
 * Ghostscript only when IsVisualCppInstalled.Check passes, and it reads the printer name and tray
 * from Database. RequestFax uses the retrying HttpClient wrapper and returns any failure as an
 * Error result instead of throwing.
 */
using Referral.Shared;
using ReferralContextModels;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.ServiceProcess;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Microsoft.Win32;
using Utilities;

namespace ReferralSelection
{
    public static class IsEorderingUpdaterRunning
    {
        /// <summary>
        /// Returns true only when the service exists and reports Running; any other state, such as
        /// Stopped or StartPending, gives false. When the service is not installed, reading Status
        /// throws InvalidOperationException, which also maps to false.
        /// </summary>
        public static bool Is()
        {
            string serviceName = "eOrdering Updater";
            using ServiceController sc = new ServiceController(serviceName);

            try
            {
                if (sc.Status == ServiceControllerStatus.Running)
                {
                    return true;
                }
                else
                {                    
                    return false;
                }
            }
            catch (System.InvalidOperationException)
            {                
                return false;
            }
        }
    }

    public static class IsVisualCppInstalled
    {
        /// <summary>
        /// Looks in the 64-bit uninstall list for an x64 Visual C++ entry whose name holds a
        /// four-digit year of 2022 or later; of a range such as "Visual C++ 2015-2022 x64" the last
        /// year counts.
        /// </summary>
        public static bool Check()
        {
            // The 64-bit registry view is opened explicitly, so the 64-bit uninstall list is read
            // even from a 32-bit process.
            string registryKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";

            using RegistryKey hiveKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            using RegistryKey baseKey = hiveKey.OpenSubKey(registryKey);

            // Without the uninstall key nothing can be checked, so the runtime counts as absent.
            if (baseKey == null)
                return false;

            foreach (var subKeyName in baseKey.GetSubKeyNames())
            {
                using RegistryKey currentKey = baseKey.OpenSubKey(subKeyName);
                var currentKeyValue = currentKey.GetValue("DisplayName");
                // Entries with no DisplayName cannot name a runtime and are skipped.
                if (currentKeyValue == null)
                    continue;

                string displayName = currentKeyValue as string;
                   
                // Matching is case-insensitive and Regex.Match takes the first four-digit run in the
                // name that does not open a range.
                if (displayName.ToLower().Contains("visual c++") && displayName.ToLower().Contains("x64"))
                {                    
                    // For "Visual C++ 2019 x64" the match is 2019, which fails the year test, so
                    // the loop moves on. For "Visual C++ 2022-2023 x64" the lookahead rejects 2022
                    // and 2023 matches, which passes.
                    string pattern = @"\d{4}(?!-\d{4})";
                
                    Match match = Regex.Match(displayName, pattern);
                                  
                    if (match.Success)
                    {
                        if (int.TryParse(match.Value, out var year))
                        {
                            if (year >= 2022)
                                return true;
                        }
                    }
                }
            }
         
            return false;
        }
    }

    static class PrinterService
    {
        /// <summary>
        /// This message is shown when no preferred printer name is saved.
        /// </summary>
        static (string message, string caption) setUpPrinterMessage = ("Please set up the printer by navigating to the menu bar, choose \"Options,\" and then select \"Printer Settings\".", "Configure Printer");

        /// <summary>
        /// Converts tempFile into a PDF in a fresh temporary file, then prints that PDF on
        /// Database.PreferredPrinterName using the saved tray. Returns true only after Print has
        /// run; every other outcome returns false, and the converted file is deleted in finally.
        /// </summary>
        public static bool Print(string tempFile, Form form)
        {
            // GetTempFileName creates an empty file, which the converter then writes as its
            // output.
            var printedFile = Path.GetTempFileName();

            try
            {
                if(IsVisualCppInstalled.Check())
                {
                    // These arguments run the pdfwrite device once with no prompts and with SAFER
                    // file restrictions. The PostScript after -c adds a DOCINFO pdfmark that sets
                    // Creator with this assembly's version, and -f ends those commands.
                    string[] gsArgs = { "-dBATCH",
                                        "-dNOPAUSE",
                                        "-dSAFER",
                                        "-dAutoRotatePages=/None",
                                        "-sDEVICE=pdfwrite",
                                        $"-sOutputFile={printedFile}",
                                        tempFile,
                                        "-c",
                                        $"[/Creator(PdfScribe {Assembly.GetExecutingAssembly().GetName().Version?.ToString()} (PSCRIPT5)) /DOCINFO pdfmark",
                                        "-f" };

                    try
                    {                
                        PdfScribe.GhostScript64.CallAPI(gsArgs);
                    }
                    catch (Exception e)
                    {
                        // Only this exact message counts as an unprintable document. Any other
                        // failure is rethrown to the outer catch, which shows the full exception
                        // text.
                        if (e.Message == "Ghostscript conversion error")
                        {
                            MessageBox.Show("Unable to print the selected document.", "Printing error");

                            return false;
                        }

                        throw e;
                    }

                    var printers = PrinterSettings.InstalledPrinters;

                    var preferredPrinterName = Database.PreferredPrinterName;
                    var printerPaperSource = Database.PrinterPaperSource;

                    // The saved printer name must exactly match one of the installed printers.
                    if (StringHasText.HasText(preferredPrinterName))
                    {
                        var printerFound = false;

                        foreach (var printer in printers)
                        {
                            if (printer.ToString() == preferredPrinterName)
                            {
                                printerFound = true;
                                break;
                            }
                        }

                        if (printerFound)
                        {
                            // When the saved tray text is empty, nothing is printed, no message is
                            // shown, and the method reaches return false.
                            if (StringHasText.HasText(printerPaperSource))
                            {
                                var printerSettings = new PrinterSettings();
                                printerSettings.PrinterName = preferredPrinterName;

                                var paperSourceFound = false;

                                // Trays are listed for the printer just assigned to PrinterName.
                                // The first tray whose SourceName equals the saved text becomes
                                // the default for every page.
                                foreach (PaperSource tray in printerSettings.PaperSources)
                                {
                                    if (tray.SourceName == printerPaperSource)
                                    {
                                        paperSourceFound = true;
                                        printerSettings.DefaultPageSettings.PaperSource = tray;                                        
                                        break;
                                    }
                                }

                                if (paperSourceFound)
                                {
                                    using (var pdfDocument = PdfiumViewer.PdfDocument.Load(printedFile))
                                    {
                                        using (var printDocument = pdfDocument.CreatePrintDocument())
                                        {
                                            printDocument.PrinterSettings = printerSettings;
                                            printDocument.PrintController = new StandardPrintController();
                                            printDocument.Print();

                                            // TempFileName is cleared only after Print returns; on
                                            // every failure path it keeps the pending file's name.
                                            Database.TempFileName = "";
                                        } 
                                    }

                                    return true;
                                }
                                else
                                {
                                    MessageBox.Show("Please select the printer tray to be used by navigating to Menu -> Options -> Printer Settings once more as the currently saved printer tray is no longer available. Thank you.", "Error");
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please select the printer to be used by navigating to Menu -> Options -> Printer Settings once more as the currently saved printer is no longer available. Thank you.", "Error");
                        }
                    }
                    else
                    {
                        MessageBox.Show(setUpPrinterMessage.message, setUpPrinterMessage.caption);
                    }

                    return false;

                }
                else
                {
                    ShowVisualCppForm.Show(form);
                    return false;
                }                
            }
            catch (Exception e)
            {
                // Errors from the outer block, including a rethrown conversion failure, a PDF load
                // error or a printing exception, are shown in full and reported as false.
                MessageBox.Show(e.ToString(), "Printing Error");

                return false;
            }
            finally
            {
                // This also runs on the early return paths, so the converted PDF is removed
                // however the method exits.
                if (File.Exists(printedFile))
                {
                    File.Delete(printedFile);
                }
            }
        }
    }

    static class RequestFax
    {
        /// <summary>
        /// Posts the request as JSON and deserializes the response body as a Result without
        /// checking the status code. Send failures, unreadable bodies and other exceptions come
        /// back as an Error that carries the exception message.
        /// </summary>
        public static async Task<Result> Request(RequestToAddFaxPost requestToAddFaxPost)
        {
            try
            {
                var stringContent = JsonConvert.SerializeObject(requestToAddFaxPost);
                // The call goes through the retrying wrapper, so a failed send is tried up to
                // three times before the catch below sees it.
                var response = await HttpClient.PostAsync("api/referral/request-fax", new StringContent(stringContent, Encoding.UTF8, "application/json")).ConfigureAwait(false);
                var data = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                var result = JsonConvert.DeserializeObject<Result>(data);

                return result;
            }
            catch (Exception e)
            {
                return new Error(e.Message);
            }
        }
    }

    static class RestoreSizeAndLocation
    {
        public static void Restore(Form form)
        {
            // Maximized is checked before Minimized, so the form opens maximized when both saved
            // flags are true.
            if (Properties.Settings.Default.Maximized)
            {
                form.Location = Properties.Settings.Default.Location;
                form.WindowState = FormWindowState.Maximized;
                form.Size = Properties.Settings.Default.Size;
            }
            else if (Properties.Settings.Default.Minimized)
            {
                form.Location = Properties.Settings.Default.Location;
                form.WindowState = FormWindowState.Minimized;
                form.Size = Properties.Settings.Default.Size;
            }
            else
            {
                var location = Properties.Settings.Default.Location;

                // A saved location of (0, 0), which is also the default Point, leaves the form's
                // own starting position in place. Any other point is applied, even one with a
                // single non-zero coordinate such as (0, 120).
                if (location.X != 0 || location.Y != 0)
                {
                    form.Location = location;
                }

                 form.Size = Properties.Settings.Default.Size;
            }   
        }
    }
}
