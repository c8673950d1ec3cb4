namespace NoisetteX
{
	internal static class Program
	{
		public static AppSettings AppSettings;

		[System.STAThread]
		private static void Main()
		{
			// Registered before any form exists, so an unhandled exception on the UI thread goes
			// to the exception dialog.
			System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
			System.Windows.Forms.Application.EnableVisualStyles();

			// Settings are loaded before the main form is built, which reads them from its
			// constructor onwards.
			AppSettings = AppSettings.Load();

			System.Windows.Forms.Application.Run(new MainForm());
		}
		private static void Application_ThreadException(object senderArg, System.Threading.ThreadExceptionEventArgs e)
		{
			Got.Libraries.Instrumentation.ExceptionManager.Show(null, e.Exception);
		}
	}
}
