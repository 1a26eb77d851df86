/*
 * Builds strings of random '0' and '1' characters from one shared static Random. A CharCount of
 * zero or less gives an empty string.
 */
using System;

namespace GeneticLibrary
{
	/// <summary>
	/// Summary description for RandomBinaryString.
	/// </summary>
	public class RandomBinaryString
	{
		private static Random _random = new Random((int)DateTime.Now.Ticks%Int32.MaxValue);

		public RandomBinaryString(){
		}

		public static string Generate(int CharCount){
			string returnValue="";
			for(int count=0;count<CharCount;count++){
				returnValue += _random.Next(2).ToString();
			}
			return returnValue;

		}
	}
}
