using System.Windows.Forms;

namespace ReferralSelection
{
    public static class ShowVisualCppForm
    {
        /// <summary>
        /// Tells the user that printing needs the Visual C++ redistributable (x64, 2022 or later).
        /// </summary>
        public static void Show(Form form)
        {
            MessageBox.Show(form, "Printing needs the Microsoft Visual C++ Redistributable 2022 (x64). Please install it, then print again.", "Visual C++ Redistributable required");
        }
    }
}
