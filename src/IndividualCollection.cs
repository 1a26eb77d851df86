using System.Collections;

namespace GeneticLibrary
{
	/// <summary>
	/// Summary description for IndividualCollection.
	/// </summary>
	public class IndividualCollection : CollectionBase
	{

		public IndividualCollection(){}
		//! Specialized version of function Add 
		public void Add(IIndividual individual){
			List.Add(individual);
		}
		public IIndividual this[int key]{
			set{
				List[key]=value;
			}
			get{
				// In this class, items enter only through the IIndividual-typed Add and setter, so
				// the cast holds.
				return (IIndividual)List[key];
			}
		}
	}
}
