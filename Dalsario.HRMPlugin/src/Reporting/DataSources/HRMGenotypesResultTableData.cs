namespace Dalsario.HRMPlugin.Reporting.DataSources
{
	/// <summary>
	/// A row of the report's results table: the genotype called for a tube in an acquisition.
	/// </summary>
	public class HRMGenotypesResultTableData
	{
		/// <summary>
		/// Gets or sets the acquisition's name.
		/// </summary>
		public string AcquisitionName { get; set; }

		/// <summary>
		/// Gets or sets the target's name.
		/// </summary>
		public string TargetName { get; set; }

		/// <summary>
		/// Gets or sets the tube's position.
		/// </summary>
		public string TubePosition { get; set; }

		/// <summary>
		/// Gets or sets the tube's color (#AARRGGBB).
		/// </summary>
		public string Color { get; set; }

		/// <summary>
		/// Gets or sets the sample's name.
		/// </summary>
		public string SampleName { get; set; }

		/// <summary>
		/// Gets or sets the sample's groups.
		/// </summary>
		public string SampleGroups { get; set; }

		/// <summary>
		/// Gets or sets the sample type.
		/// </summary>
		public string SampleType { get; set; }

		/// <summary>
		/// Gets or sets the genotype called ("*" for several, "-" for none).
		/// </summary>
		public string GenotypeName { get; set; }

		/// <summary>
		/// Gets or sets the confidence (%) of the genotype called.
		/// </summary>
		public string Confidence { get; set; }

		/// <summary>
		/// Gets or sets the tube's comment.
		/// </summary>
		public string Comment { get; set; }
	}
}
