namespace Dalsario.HRMPlugin.Reporting.DataSources
{
	/// <summary>
	/// A row of the report's genotype table: a genotype of a target and its reference tubes.
	/// </summary>
	public class GroupGenotypeResultData
	{
		/// <summary>
		/// Gets or sets the name of the genotype's target.
		/// </summary>
		public string GenotypeTargetName { get; set; }

		/// <summary>
		/// Gets or sets the genotype's name.
		/// </summary>
		public string GenotypeName { get; set; }

		/// <summary>
		/// Gets or sets the genotype's color (#AARRGGBB).
		/// </summary>
		public string GenotypeColor { get; set; }

		/// <summary>
		/// Gets or sets the reference tubes (position and sample name).
		/// </summary>
		public string Tubes { get; set; }
	}
}
