namespace Noisette
{
	/// <summary>
	/// What the noise generators and the main form use of the reactive noise manager.
	/// </summary>
	public interface IReactiveNoiseManager
	{
		ReactiveNoiseConfiguration Configuration { get; }

		bool MicrophoneSamplesExceedThreshold();

		void Close();
	}
}
