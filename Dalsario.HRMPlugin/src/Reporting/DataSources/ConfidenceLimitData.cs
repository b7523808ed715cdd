namespace Dalsario.HRMPlugin.Reporting.DataSources
{
	/// <summary>
	/// The confidence limit data.
	/// </summary>
	public class ConfidenceLimitData
	{
		/// <summary>
		/// Gets or sets ConfidenceLimit.
		/// </summary>
		public string ConfidenceLimit { get; set; }

		/// <summary>
		/// Gets or sets TargetName.
		/// </summary>
		public string TargetName { get; set; }
	}
}
