/*
 * Entry point of the Windows Forms app. It routes unhandled UI-thread exceptions to an error
 * display, sets the rendering defaults, loads settings into a static field the rest of the app
 * reads, and runs MainForm until it closes.
 */
namespace Noisette
{
    internal static class Program
    {
        public static AppSettings AppSettings;

        [System.STAThread]
        private static void Main()
        {
            // The handler is attached before Application.Run so that exceptions thrown in the
            // message loop reach it.
            System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            // In og out settings
            AppSettings = AppSettings.Load();

            System.Windows.Forms.Application.Run(new MainForm());
        }
        private static void Application_ThreadException(object senderArg, System.Threading.ThreadExceptionEventArgs e)
        {
            Got.Libraries.Instrumentation.ExceptionManager.Show(null, e.Exception);
        }
    }
}
