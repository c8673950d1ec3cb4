using System;
using System.IO;
using NAudio.Wave;
using Got.Libraries;

namespace Noisette
{
	/// <summary>
	/// Loops an audio file endlessly, reporting the stream as infinite through NoiseGenerator.
	/// </summary>
	public class FileNoiseGenerator: NoiseGenerator
	{
		public const int SkipBeginningBytes			= 0;
		public const int SkipEndBytes				= 0;

		private string					FileName;
		private WaveStream				WaveStream;

		public FileNoiseGenerator(string nameArg, string fileNameArg, IReactiveNoiseManager reactiveNoiseManager,
				Func<double> getGeneratedNoiseUiVolume, Func<double> getSuperLowFrequency):
			base(nameArg, reactiveNoiseManager, getGeneratedNoiseUiVolume, getSuperLowFrequency)
		{
			FileName							= fileNameArg;
			WaveStream							= new AudioFileReader(fileNameArg);
			_WaveFormat							= WaveStream.WaveFormat;
		}

		public static bool IsNoiseFile(string fileNameArg)
		{
			return TextUtil.IsTextInList(Path.GetExtension(fileNameArg), new string[] { ".wav", ".mp3" });
		}

		/// <summary>
		/// While the threshold is in use and the microphone is quiet, returns countArg bytes of
		/// silence.
		/// </summary>
		public override int Read(byte[] bufferArg, int offsetArg, int countArg)
		{
			if (ReactiveNoiseManager.Configuration.UseThreshold && !ReactiveNoiseManager.MicrophoneSamplesExceedThreshold())
			{
				Array.Clear(bufferArg, offsetArg, countArg);
				return countArg;
			}

			if (Position >= Length - countArg)
			{
				Position						= 0;
			}

			// A file shorter than one request is read whole per pass and rewound until the request
			// is filled.
			int countRead						= Math.Min(countArg, (int)WaveStream.Length);
			int totalBytesRead					= 0;

			while (totalBytesRead < countArg)
			{
				// Rewinding at end of file makes playback loop seamlessly.
				if (WaveStream.Position < 0 || WaveStream.Position >= WaveStream.Length)
				{
					WaveStream.Position			= 0;
				}

				if (totalBytesRead + countRead > countArg)
				{
					countRead					= countArg - totalBytesRead;
				}

				int bytesRead					= WaveStream.Read(bufferArg, offsetArg, countRead);

				// A reader that ends before its reported length is rewound; one that gives nothing
				// from its start, such as an empty file, leaves the rest of the request silent.
				if (bytesRead == 0)
				{
					if (WaveStream.Position == 0)
					{
						Array.Clear(bufferArg, offsetArg, countArg - totalBytesRead);
						break;
					}

					WaveStream.Position			= 0;
				}

				offsetArg						+= bytesRead;
				totalBytesRead					+= bytesRead;
			}

			return countArg;
		}
	}
}
