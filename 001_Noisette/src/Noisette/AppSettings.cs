/*
 * Holds the persisted application settings, with defaults in the field initializers; Load reads
 * them through SettingsFile from a file in the application data folder.
 */
using Got.Libraries;

namespace Noisette
{
	public class AppSettings: SettingsFile
	{
		public const string FileNameDef					= "Noisette.xml";
		public const double GeneratedNoiseVolumeDef		= 1.0;
		public const int SuperLowFrequencyDef			= 50;

		public FormLayoutSettings			MainFormLayout;
		public double						GeneratedNoiseVolume				= GeneratedNoiseVolumeDef;
		public int							SuperLowFrequency					= SuperLowFrequencyDef;
		public ReactiveNoiseConfiguration	ReactiveNoise						= new ReactiveNoiseConfiguration();

		public AppSettings()
		{
		}

		private void FillMissingData()
		{
		}

		/// <summary>
		/// Casts the result of the base Load, which is given typeof(AppSettings), then runs the
		/// post-load fill step.
		/// </summary>
		public static AppSettings Load()
		{
			AppSettings appSettings = (AppSettings)Load(AssemblyUtil.GetAppDataFileName(FileNameDef), typeof(AppSettings), true);
			appSettings.FillMissingData();
			return appSettings;
		}
	}
}
