using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Got.Libraries.Instrumentation
{
    public static class ExceptionManager
    {
        /// <summary>
        /// Writes the exception to Trace and shows it in an error message box, with message above
        /// it when there is one.
        /// </summary>
        public static void Show(string message, Exception exception)
        {
            string text = string.IsNullOrEmpty(message) ? exception.ToString() : message + Environment.NewLine + Environment.NewLine + exception.ToString();
            Trace.WriteLine(text);
            MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
