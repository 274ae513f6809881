using System;
using System.Windows.Forms;

namespace BveTool.CustomForm
{
    public static class HelpComponent
    {
        public static void ShowHelp(String url)
        {
            MessageBox.Show("");
        }

        public static void ShowAbout()
        {
            // A form shown with ShowDialog is not disposed on close, so it is disposed here after
            // it returns.
            Form form = new Form();
            form.ShowDialog();
            form.Dispose();
        }

        public static void ShowAbout(String license)
        {
            Form form = new Form();
            form.ShowDialog();
            form.Dispose();
        }
    }
}
