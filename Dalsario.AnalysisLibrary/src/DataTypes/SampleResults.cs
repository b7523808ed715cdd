using System;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.DataTypes
{
	[Serializable]
	public class SampleResults : TubesAggregationResults
	{
		private Sample sample;

		public SampleResults()
		{
		}

		public SampleResults(string emptyCqValueSymbol, string cqValueFormat)
			: base(emptyCqValueSymbol, cqValueFormat)
		{
		}

		public virtual Sample Sample {
			get { return sample; }
			set {
				if (sample != value) {
					sample = value;

					OnPropertyChanged("Sample");
				}
			}
		}

		/// <summary>
		/// Gets a deep copy of this SampleResults instance.
		/// </summary>
		/// <remarks>
		/// A deep copy means that all the reference have been cloned as well so that by modyfing the clone object the original 
		/// one is not affected.
		/// </remarks>
		public SampleResults DeepClone()
		{
			// Depth of the copy depends on Clone in the base type; this method only casts its
			// result.
			return (SampleResults)Clone();
		}

		/// <summary>
		/// Gets a deep copy of this SampleResults instance ignoring the parent and persistence information.
		/// </summary>
		/// <remarks>
		/// A deep copy means that all the reference have been cloned as well so that by modyfing the clone object the original 
		/// one is not affected.
		/// </remarks>
		public SampleResults DeepCloneWithoutPersistenceInformation()
		{
			// Depth and what is left out depend on CloneWithoutPersistenceInformation in the base
			// type; this method only casts.
			return (SampleResults)CloneWithoutPersistenceInformation();
		}
	}
}
