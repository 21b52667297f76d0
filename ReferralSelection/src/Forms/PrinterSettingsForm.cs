/*
 * Lets the user choose an installed printer and one of its paper trays, preselecting the values
 * stored in Database and writing both back only when Save finds each chosen.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ReferralSelection.Forms
{
    public partial class PrinterSettingsForm : Form
    {
        /// <summary>
        /// Options > Printer Settings: the printer and tray that PrinterService prints on.
        /// </summary>
        public PrinterSettingsForm()
        {
            InitializeComponent();

            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                PrinterComboBox.Items.Add(printer);
            }
            // A stored name that isn't installed leaves no printer selected and the tray list
            // empty.
            PrinterComboBox.SelectedItem = Database.PreferredPrinterName;
        }

        private void PrinterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first so trays of the previously chosen printer don't remain.
            PaperSourceComboBox.Items.Clear();

            var printerSettings = new PrinterSettings { PrinterName = (string)PrinterComboBox.SelectedItem };
            foreach (PaperSource tray in printerSettings.PaperSources)
            {
                PaperSourceComboBox.Items.Add(tray.SourceName);
            }
            // The stored tray is reselected only if this printer reports one of the same name.
            PaperSourceComboBox.SelectedItem = Database.PrinterPaperSource;
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (PrinterComboBox.SelectedItem == null || PaperSourceComboBox.SelectedItem == null)
            {
                MessageBox.Show(this, "Please choose a printer and a tray.", "Printer Settings");
                return;
            }

            Database.PreferredPrinterName = (string)PrinterComboBox.SelectedItem;
            Database.PrinterPaperSource = (string)PaperSourceComboBox.SelectedItem;
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
