namespace GeneticOperators
{
	/// <summary>
	/// Summary description for Mutation.
	/// </summary>
	public class Mutation
	{
		/// <summary>
		/// Any character other than '0' becomes '0', not just '1'.
		/// </summary>
		public static char MutateBit(char Bit){
			return Bit=='0'?'1':'0';
		}
	}
}
