using System;
using System.Xml.Serialization;
using Dalsario.AnalysisLibrary.DataTypes;

namespace Dalsario.GeneExpressionPlugin.ObjectModel.DataSources
{
	/// <summary>
	/// The type is serializable, so renaming its properties can break settings that were saved
	/// earlier.
	/// </summary>
	[Serializable]
	public class GeneExpressionSpecificAnalysisSettings
	{
		public GeneExpressionSpecificAnalysisSettings() { }

		#region Properties

		private string _referenceGene;
		private string _calibratorSample;

		/// <summary>
		/// Gets or sets the reference gene - when identical for samples, can be "None" or empty. Can be parallel to "no Calibrator" in terms of UI.
		/// </summary>
		/// <value>The reference gene.</value>
		public string ReferenceGene
		{
			get { return _referenceGene; }
			set { _referenceGene = value; }
		}

		/// <summary>
		/// Gets or sets the calibrator sample - when identical for samples, Is 'None' when not selected, can be "None" or empty. Can be parallel to "no Reference Gene" in terms of UI.
		/// </summary>
		/// <value>The calibrator sample.</value>
		public string CalibratorSample
		{
			get { return _calibratorSample; }
			set { _calibratorSample = value; }
		}
		#endregion
	}
}
