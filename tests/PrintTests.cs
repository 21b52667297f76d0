/*
 * Prints a small PostScript referral through PrinterService to a cups-pdf queue, then checks that
 * a PDF holding the rendered page appears.
 */
using Microsoft.Win32;
using ReferralSelection;
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Prints to the cups-pdf queue "Referral" that .ci/run sets up; its pages land as PDF in ~/PDF.
    /// </summary>
    [Collection("Referral server")]
    public class PrintTests
    {
        [Fact]
        public void PrinterService_PrintsThePendingReferralAndClearsIt()
        {
            // The registry entry the Visual C++ redistributable's installer writes.
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{Tests-VCRedist-x64}"))
            {
                key.SetValue("DisplayName", "Microsoft Visual C++ 2022 X64 Minimum Runtime");
            }

            // A one-page PostScript file that draws a single line of text.
            var referral = Path.GetTempFileName();
            File.WriteAllText(referral, "%!PS\n/Helvetica findfont 24 scalefont setfont 72 700 moveto (Referral) show showpage\n");
            var printer = new PrinterSettings { PrinterName = "Referral" };
            Database.PreferredPrinterName = "Referral";
            // Picks the last paper source the queue reports, so the setting names one that exists.
            Database.PrinterPaperSource = printer.PaperSources.Cast<PaperSource>().Last().SourceName;
            Database.TempFileName = referral;

            var pdfFolder = new DirectoryInfo(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF"));
            var started = DateTime.Now.AddSeconds(-1);

            // Print must report success and empty the pending file name it was given.
            Assert.True(PrinterService.Print(Database.TempFileName, null));
            Assert.Equal("", Database.TempFileName);

            FileInfo printed = null;
            // Polls up to 60 times at 500 ms, about 30 seconds, for a PDF written after started.
            // Started is set a second early so that a file stamped in the same second still
            // counts.
            for (var i = 0; i < 60 && printed == null; i++)
            {
                Thread.Sleep(500);
                pdfFolder.Refresh();
                printed = pdfFolder.Exists ? pdfFolder.GetFiles("*.pdf").FirstOrDefault(f => f.LastWriteTime > started) : null;
            }
            // The extra second gives cups-pdf time to finish writing, and Refresh makes Length
            // current before the size is checked.
            Thread.Sleep(1000);
            printed.Refresh();
            Assert.StartsWith("%PDF", File.ReadAllText(printed.FullName).Substring(0, 4));
            Assert.True(printed.Length > 10000, "The printed page holds the rendered referral.");
        }
    }
}
