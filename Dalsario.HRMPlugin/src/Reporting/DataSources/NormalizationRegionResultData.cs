namespace Dalsario.HRMPlugin.Reporting.DataSources
{
	/// <summary>
	/// A row of the report's normalization regions: the start and end regions (°C) of a target.
	/// </summary>
	public class NormalizationRegionResultData
	{
		/// <summary>
		/// Gets or sets the target's name.
		/// </summary>
		public string TargetName { get; set; }

		/// <summary>
		/// Gets or sets the lower bound of the start region.
		/// </summary>
		public string StartRegionFrom { get; set; }

		/// <summary>
		/// Gets or sets the upper bound of the start region.
		/// </summary>
		public string StartRegionEnd { get; set; }

		/// <summary>
		/// Gets or sets the lower bound of the end region.
		/// </summary>
		public string EndRegionFrom { get; set; }

		/// <summary>
		/// Gets or sets the upper bound of the end region.
		/// </summary>
		public string EndRegionTo { get; set; }
	}
}
