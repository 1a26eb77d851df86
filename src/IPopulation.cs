namespace GeneticLibrary
{
	/// <summary>
	/// Summary description for IPopulation.
	/// </summary>
	public interface IPopulation
	{
	}
}
