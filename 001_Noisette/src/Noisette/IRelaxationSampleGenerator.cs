namespace Noisette
{
	/// <summary>
	/// Marks the generators of relaxation noises, the ones that Ctrl+F5 saves.
	/// </summary>
	public interface IRelaxationSampleGenerator
	{
	}
}
