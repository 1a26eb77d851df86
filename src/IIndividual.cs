using GeneticOperators;

namespace GeneticLibrary
{
	/// <summary>
	/// Descrizione di riepilogo per IIndividual.
	/// </summary>
	public interface IIndividual
	{
		void InitializeIndividual();
		void DecodeChromsome();
		/// <summary>
		/// BinaryPopulation treats a lower punishment as a better individual.
		/// </summary>
		void CalculatePunishment();
		void Mutate();
	}
}
