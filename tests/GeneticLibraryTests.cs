/*
 * Tests the binary genetic library through two small subclasses. One is an individual punished by
 * the sum of its decoded genes, so lower genes score better. The other is a population whose
 * crossover logs each call and can overwrite the child with a fixed chromosome. The population
 * tests score every individual with CalculatePunishment before calling Selection or Optimize.
 */
using System.Collections;
using Xunit;

namespace GeneticLibrary.Tests
{
	/// <summary>
	/// Summary description for Individual: genes of three bits, its punishment the sum of its genes.
	/// </summary>
	public class Individual:BinaryIndividual
	{
		/// <summary>
		/// Each gene is three bits. The chromosome's length goes in as the last base argument, and
		/// the mutation test expects that number to set how many bits Mutate flips.
		/// </summary>
		public Individual(string Chromosome,int Genes,int Max,int Min):base(3,Max,Min,Genes,Chromosome.Length)
		{
			_chromosome=Chromosome;
		}
		public int[] Values{
			get{
				return _values;
			}
		}
		public override void CalculatePunishment(){
			DecodeChromsome();
			_punishment=0;
			foreach(int value in _values){
				_punishment+=value;
			}
		}
	}

	/// <summary>
	/// Summary description for Population: its crossover records its arguments and writes Offspring into the child.
	/// </summary>
	public class Population:BinaryPopulation
	{
		public ArrayList CrossOvers = new ArrayList();
		public string Offspring;

		public Population(int Iterations,params string[] Chromosomes):base(Chromosomes.Length,1,0,Iterations,3,7,0,1)
		{
			foreach(string chromosome in Chromosomes){
				_individualCollection.Add(new Individual(chromosome,1,7,0));
			}
		}
		/// <summary>
		/// Each call is logged as child, first parent, second parent. With Offspring null, the
		/// child keeps its chromosome.
		/// </summary>
		public override void CrossOver(int Child, int ParentA, int ParentB){
			CrossOvers.Add(new int[]{Child,ParentA,ParentB});
			if(Offspring!=null){
				((BinaryIndividual)this[Child]).Chromosome=Offspring;
			}
		}
	}

	public class GeneticLibraryTests
	{
		[Fact]
		public void GenerateGivesThatManyBits(){
			string bits = RandomBinaryString.Generate(20);
			Assert.Equal(20,bits.Length);
			Assert.Equal("",bits.Replace("0","").Replace("1",""));
		}

		[Theory]
		[InlineData("000001010101111",5,7,0,new int[]{0,1,2,5,7})]
		[InlineData("000111001111000",5,60,-10,new int[]{-10,60,0,60,-10})]
		[InlineData("111000011",3,7,0,new int[]{7,0,3})]
		public void DecodeChromsomeGivesTheGenes(string Chromosome,int Genes,int Max,int Min,int[] Expected){
			Individual individual = new Individual(Chromosome,Genes,Max,Min);
			individual.DecodeChromsome();
			Assert.Equal(Expected,individual.Values);
		}

		[Fact]
		public void MutateFlipsNumberOfMutationsDistinctBits(){
			// Fifteen bits and a length of fifteen given at construction, so every bit must flip.
			Individual individual = new Individual("000000000000000",5,7,0);
			individual.Mutate();
			Assert.Equal("111111111111111",individual.Chromosome);

			// Built from one bit, each individual flips one bit; the individuals must not all flip the same one.
			ArrayList mutants = new ArrayList();
			for(int i = 0;i<10;i++){
				Individual single = new Individual("0",5,7,0);
				single.Chromosome="000000000000000";
				single.Mutate();
				if(!mutants.Contains(single.Chromosome))
					mutants.Add(single.Chromosome);
			}
			Assert.True(mutants.Count>1);
		}

		[Fact]
		public void CalculatePunishmentFindsTheBest(){
			// The punishments decode to 2, 5 and 1, so the best is index 2, with punishment 1.
			Population population = new Population(1,"010","101","001");
			population.CalculatePunishment();
			Assert.Equal(2,population.BestIndividualIndex);
			Assert.Equal(1,population.BestIndividual);
		}

		[Fact]
		public void SelectionReplacesTheWorstOfThreeByTheOtherTwo(){
			Population population = new Population(1,"010","101","001");
			population.CalculatePunishment();
			population.Selection();
			// With the same punishments, individual 1 is the worst. Each of the three crossovers
			// must overwrite it from parents whose indices sum to 2.
			Assert.Equal(3,population.CrossOvers.Count);
			foreach(int[] crossOver in population.CrossOvers){
				Assert.Equal(1,crossOver[0]);
				Assert.Equal(2,crossOver[1]+crossOver[2]);
			}
		}

		[Theory]
		[InlineData("000",1)]
		[InlineData("001",5)]
		public void OptimizeStopsAtZeroOrAfterIterationsWithoutImprovement(string Offspring,int Expected){
			// The punishments start at 2, 5 and 3. Offspring "000" reaches zero in one round.
			// Offspring "001" lowers the best to 1 once, then four rounds bring nothing better,
			// giving 5.
			Population population = new Population(4,"010","101","011");
			population.Offspring=Offspring;
			population.CalculatePunishment();
			int iterations=-1;
			population.Optimize(ref iterations);
			Assert.Equal(Expected,iterations);
		}
	}
}
