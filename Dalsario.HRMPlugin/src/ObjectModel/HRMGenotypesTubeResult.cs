namespace Dalsario.HRMPlugin.ObjectModel
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using Ralsatra.ApplicationFramework.Foundation.Utility;
	using Dalsario.AnalysisLibrary.DataTypes;

	/// <summary>
	/// The hrm genotypes tube result.
	/// </summary>
	[Serializable]
	public class HRMGenotypesTubeResult : TubeResults
	{
		/// <summary>
		/// The genotypes confidence per target results.
		/// </summary>
		private Dictionary<string, GenotypesConfidenceResult> genotypesConfidencePerTargetResults;

		/// <summary>
		/// Initializes a new instance of the <see cref="HRMGenotypesTubeResult"/> class.
		/// </summary>
		public HRMGenotypesTubeResult()
		{
			// Starts empty rather than null, so callers can add results per target without a null
			// check.
			this.genotypesConfidencePerTargetResults = new Dictionary<string, GenotypesConfidenceResult>();
		}

		/// <summary>
		/// Gets or sets GenotypesConfidencePerTargetResults.
		/// </summary>
		public Dictionary<string, GenotypesConfidenceResult> GenotypesConfidencePerTargetResults
		{
			get
			{
				return this.genotypesConfidencePerTargetResults;
			}

			set
			{
				// Reference comparison only: mutating the current dictionary in place raises no
				// change notification; ReloadGenotypeProperties exists to force one.
				if (this.genotypesConfidencePerTargetResults != value)
				{
					this.genotypesConfidencePerTargetResults = value;
					// The name is passed explicitly because the setter's member name would be the
					// same; either way listeners receive "GenotypesConfidencePerTargetResults".
					this.RaisePropertyChanged(@"GenotypesConfidencePerTargetResults");
				}
			}
		}

		/// <summary>
		/// Simulates a value change in a property.
		/// </summary>
		/// <remarks>
		/// The control will check once more for the property state and update the property in 
		/// case it is, in fact, enable. Very useful for unlocking dependent commands.
		/// </remarks>
		public void ReloadGenotypeProperties()
		{
			// Reload command states
			this.RaisePropertyChanged(PropertyHelper.GetPropertyName((HRMGenotypesTubeResult p) => p.GenotypesConfidencePerTargetResults));
		}

		/// <summary>
		/// The raise property changed.
		/// </summary>
		/// <param name="propertyName"> The property name. </param>
		private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
		{
			// Forwards to the base notification; a null name reaches OnPropertyChanged unchanged
			// if a caller passes null explicitly.
			this.OnPropertyChanged(propertyName);
		}
	}
}
