namespace Dalsario.TargetDetectionPlugin.ObjectModel.DataSources
{
    /// <summary>
    /// Flat report row for a target rule; RowId orders rows and all other values are preformatted
    /// text.
    /// </summary>
    public class TargetRulesData
    {
		/// <summary>
		/// row id
		/// </summary>
		public int RowId { get; set; }
		/// <summary>
		/// the TargetName
		/// </summary>
		public string TargetName { get; set; }
		/// <summary>
		/// the SampleType
		/// </summary>
		public string SampleType { get; set; }
		/// <summary>
		/// the Rule
		/// </summary>
		public string Rule { get; set; }
		/// <summary>
		/// the Values
		/// </summary>
		public string Values { get; set; }
		/// <summary>
		/// the TargetRuleName
		/// </summary>
		public string TargetRuleName { get; set; }
		/// <summary>
		/// the TargetRuleFlag
		/// </summary>
		public string TargetRuleFlag { get; set; }
	}
}
