/*
 * Keeps a population of BinaryIndividual objects and evolves it by tournaments, treating the
 * lowest punishment as best. CalculatePunishment recomputes each punishment and stores the index
 * of the minimum in _min, which BestIndividual and BestIndividualIndex read. Selection passes the
 * worst of three drawn indices to the virtual CrossOver, with the other two as parents, and then
 * recomputes punishments. Optimize repeats this until improvement stalls.
 */
using System;

namespace GeneticLibrary
{
	/// <summary>
	/// Summary description for BinaryPopulation.
	/// </summary>
	public class BinaryPopulation:IPopulation
	{
		protected IndividualCollection _individualCollection = new IndividualCollection();
		protected GeneticOperators.BinaryChromosome _binaryChromosome = new GeneticOperators.BinaryChromosome(42,Convert.ToInt32(Math.Pow(2,_precision)-1),0);

		private int _populationSize;
		private double _selectionPercent;
		private int _min;
		private int _iterations;

		private double _mutationPercent; 
		protected Random _random;
		private const int _precision = 3;


		public BinaryPopulation(int PopulationSize, double SelectionPercent,double MutationPercent,int Iterations ,int Precision,int Max, int Min,int Genes)
		{ 
			_populationSize = PopulationSize;
			_selectionPercent = SelectionPercent;
			// This is the chance that at least one of 84 independent trials at MutationPercent
			// happens. A MutationPercent of 0.01 gives 1-0.99^84, about 0.57.
			_mutationPercent=1-Math.Pow(1-MutationPercent,84);
			_random = new Random((int)(DateTime.Now.Ticks%Int32.MaxValue + DateTime.Now.Millisecond));
			_iterations=Iterations;
		}
		public int Count{
			get{
				return _individualCollection.Count;
			}
		}
		private int Min{
			set{
				_min=value;
			}
			get{
				return _min;
			}
		}
		public IIndividual this[int key]
		{
			get{
				return _individualCollection[key];
			}
			set{
				_individualCollection[key]=value;
			}
		}

		public float BestIndividual{
			get{
				return ((BinaryIndividual)this[Min]).Punishment;
			}
		}

		public int BestIndividualIndex{
			get{return Min;}
		}
		private void RemoveAt(int index){
			_individualCollection.RemoveAt(index);
		}

		public void CalculatePunishment(){ 			
			_min=0;
			for(int i = 0;i<Count;i++){
				this[i].CalculatePunishment();
				// The strict comparison keeps the earlier index on ties. With an empty collection
				// _min stays 0.
				if( ((BinaryIndividual)this[i]).Punishment<((BinaryIndividual)this[_min]).Punishment){
					_min=i;
				}
			}
		}
			
		public void Selection(){
			
			int child, parentA, parentB, candidate;
			int mateA, mateB;

			// Runs SelectionPercent times PopulationSize tournaments, for example 15 for 0.3 and
			// 50. The draws below need at least three individuals to find distinct indices.
			for(int i = 0;i<_selectionPercent*_populationSize;i++){


				/*
				  Torneo tre a tre con i tre genitori prescelti 
				 */
				parentA = _random.Next(Count);
				do{
					parentB = _random.Next(Count);
				}while(parentB==parentA);
				do{
					candidate = _random.Next(Count);
				}while(candidate==parentB || candidate == parentA);


				// The highest punishment among the three takes the child slot, with parentA and
				// then parentB winning ties.
				if(((BinaryIndividual)this[parentA]).Punishment >= ((BinaryIndividual)this[parentB]).Punishment && ((BinaryIndividual)this[parentA]).Punishment >= ((BinaryIndividual)this[candidate]).Punishment){
					child = parentA;
					mateA = parentB;
					mateB = candidate;
				}
				else{
					if(((BinaryIndividual)this[parentB]).Punishment >= ((BinaryIndividual)this[parentA]).Punishment && ((BinaryIndividual)this[parentB]).Punishment >= ((BinaryIndividual)this[candidate]).Punishment){
						child = parentB;
						mateA = parentA;
						mateB = candidate;
					}	
					else{
						child = candidate;
						mateA = parentA;
						mateB = parentB;
					}
				}
		
				
				
				CrossOver(child,mateA,mateB);
			}
			CalculatePunishment();

				
		}
		public virtual void CrossOver(int Child, int ParentA, int ParentB){
				
		}
		public void Optimize(ref int Iterations){
			double BestValue=this.BestIndividual;
			int k = 0;
			Iterations = 0;
			do{
				OptimizeOne(); 
				if(this.BestIndividual<BestValue){
					k=0;
					BestValue=this.BestIndividual;
				}
				else
				{
					// The best punishment must never rise between rounds, and a rise raises an
					// exception.
					if(this.BestIndividual>BestValue) throw new Exception("this.BestItem>BestValue");
					k++;
				}
				Iterations++;
			}while(k<_iterations && BestValue>0);
		}
		public void OptimizeOne(){
				Selection();
		}
	}
}
