/*
 * Decodes one gene by reading its first bits as an unsigned binary number, then scaling that
 * number linearly onto the range from min to max.
 */
using System;

namespace GeneticOperators
{
	/// <summary>
	/// Summary description for BinaryChromosome.
	/// </summary>
	public class BinaryChromosome
	{
		private int _precision;
		private int _max;
		private int _min;

		public BinaryChromosome(int Precision,int Max,int Min)
		{
			_precision=Precision;
			_max=Max;
			_min=Min;
		}
		public int DecodeChromosome(string Chromosome){
			double value=0;
			for(int i = 0;i<_precision;i++){
				value = value*2 + (Chromosome[i]=='1'?1:0);
			}
			// With 3 bits from -10 to 60, "001" gives -10+round(70*1/7), which is 0.
			return _min + (int)Math.Round((_max-_min)*value/(Math.Pow(2,_precision)-1));
		}
	}
}
