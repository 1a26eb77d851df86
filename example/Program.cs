using System;

using GeneticLibrary;

namespace Example
{
	/// <summary>
	/// Summary description for TargetIndividual: five genes of three bits, punished by their distance from a target.
	/// </summary>
	public class TargetIndividual:BinaryIndividual
	{
		// no 3 or 4: from 100 every one-bit flip moves away from 011, and the search can stall there
		private static int[] _target = new int[]{6,1,5,2,7};

		public TargetIndividual():base(3,7,0,5,1)
		{
		}
		public int[] Values{
			get{
				// This is the decoded array itself, so a later decode shows through.
				return _values;
			}
		}
		public override void InitializeIndividual(){
			// Five genes of three bits make 15 bits.
			_chromosome = RandomBinaryString.Generate(_genes*_precision);
		}
		public override void CalculatePunishment(){
			DecodeChromsome();
			_punishment=0;
			for(int i = 0;i<_genes;i++){
				// Zero only when every gene equals its target. Genes 6,1,5,2,6 give 1.
				_punishment+=Math.Abs(_values[i]-_target[i]);
			}
		}
	}

	/// <summary>
	/// Summary description for TargetPopulation: one-point crossover, then a mutation of the child.
	/// </summary>
	public class TargetPopulation:BinaryPopulation
	{
		public TargetPopulation(int PopulationSize):base(PopulationSize,0.5,0.01,100,3,7,0,5)
		{
			for(int i = 0;i<PopulationSize;i++){
				TargetIndividual individual = new TargetIndividual();
				individual.InitializeIndividual();
				_individualCollection.Add(individual);
			}
		}
		public override void CrossOver(int Child, int ParentA, int ParentB){
			string chromosomeA = ((BinaryIndividual)this[ParentA]).Chromosome;
			string chromosomeB = ((BinaryIndividual)this[ParentB]).Chromosome;
			// Random.Next excludes its upper bound, so the cut falls between 1 and Length-1 and
			// each parent gives at least one bit. A 15-bit chromosome gives a cut from 1 to 14.
			int point = _random.Next(1,chromosomeA.Length);
			BinaryIndividual child = (BinaryIndividual)this[Child];
			child.Chromosome = chromosomeA.Substring(0,point)+chromosomeB.Substring(point);
			child.Mutate();
		}
	}

	/// <summary>
	/// Summary description for Program.
	/// </summary>
	public class Program
	{
		public static void Main(){
			TargetPopulation population = new TargetPopulation(50);
			population.CalculatePunishment();
			int iterations=0;
			population.Optimize(ref iterations);
			TargetIndividual best = (TargetIndividual)population[population.BestIndividualIndex];
			Console.WriteLine("Generations: {0}; best chromosome: {1}; genes: {2}; punishment: {3}",iterations,best.Chromosome,string.Join(" ",best.Values),population.BestIndividual);
		}
	}
}
