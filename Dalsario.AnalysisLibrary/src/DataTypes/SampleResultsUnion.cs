/*
 * Adds a Sample to ResultsUnion and keeps GroupName equal to the sample's Name, or empty when the
 * sample is null.
 */
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.DataTypes
{
	public class SampleResultsUnion<T> : ResultsUnion<T> where T : TubesAggregationResults
	{
		private Sample sample;
		public SampleResultsUnion()
		{
		}

		public virtual Sample Sample {
			get { return sample; }
			set {
				if (sample != value) {
					sample = value;
					GroupName = sample != null ? sample.Name : string.Empty;
					OnPropertyChanged("Sample");
				}
			}
		}
	}
}
