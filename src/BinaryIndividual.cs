/*
 * Holds a candidate solution as a string of bit characters. DecodeChromsome cuts the string into
 * _genes slices of _precision characters and decodes each slice through the BinaryChromosome into
 * _values. Mutate flips bits at distinct random positions. InitializeIndividual and
 * CalculatePunishment are empty virtual hooks, so subclasses fill the chromosome and set
 * _punishment.
 */
using System;
using System.Collections;

using GeneticOperators;

namespace GeneticLibrary
{
	/// <summary>
	/// Summary description for BinaryIndividual.
	/// </summary>
	public class BinaryIndividual:IIndividual
	{
		protected string _chromosome;
		protected float _punishment;
		protected int _precision;
		protected BinaryChromosome _binaryChromosome;
		private Random _random;
		protected int _genes;
		protected int _numberOfMutations;
		protected int[] _values;

		public BinaryIndividual(int Precision,int Max,int Min,int Genes,int NumberOfMutations)
		{
			_precision=Precision;
			_binaryChromosome = new BinaryChromosome(Precision,Max,Min);
			_random = new Random();
			_genes=Genes;
			_numberOfMutations=NumberOfMutations;
			_values = new int[Genes];
		}
		public BinaryIndividual(string Chromosome){
			_chromosome = Chromosome;
		}
		public virtual void InitializeIndividual(){
		}
		public string Chromosome
		{
			get
			{
				return _chromosome;
			}
			set
			{
				_chromosome=value;
			}
		}
		public float Punishment
		{
			get
			{
				return _punishment;
			}
		}

		public virtual void DecodeChromsome(){
			string chromosome="";
			for(int i = 0;i<_genes;i++){
				// Gene i spans characters i*_precision up to (i+1)*_precision. With precision 3,
				// gene 2 takes characters 6 to 8, so the chromosome needs at least
				// _genes*_precision characters.
				chromosome = _chromosome.Substring(i*_precision,_precision);
				_values[i]=_binaryChromosome.DecodeChromosome(chromosome);
			}
		}
		public virtual void CalculatePunishment(){
			                
		}
		public virtual void Mutate(){
			string chromosome = _chromosome;
			char[] chromosomeArray = new char[chromosome.Length];
			chromosome.CopyTo(0,chromosomeArray,0,chromosome.Length);
			ArrayList alreadyMutatedPositions = new ArrayList();
			int positionInString=0, i=0;

			// Draws repeat until _numberOfMutations distinct positions have been flipped, so that
			// count must not exceed the chromosome length.
			while(i<_numberOfMutations){
				positionInString = _random.Next((chromosome.Length));
				if(alreadyMutatedPositions.Contains(positionInString))
					continue;

				chromosomeArray[positionInString] = Mutation.MutateBit(chromosomeArray[positionInString]);
				alreadyMutatedPositions.Add(positionInString);
				i++;
			}

			_chromosome = new string(chromosomeArray);
		}
	}
}
