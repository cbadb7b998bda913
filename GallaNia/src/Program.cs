using System;
using System.Windows.Forms;

namespace GallaNia
{
    // Missing from the first commit: the start, which opens the count listing.
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmListagem());
        }
    }
}
