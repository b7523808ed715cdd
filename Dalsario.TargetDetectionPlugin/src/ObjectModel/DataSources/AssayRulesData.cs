namespace Dalsario.TargetDetectionPlugin.ObjectModel.DataSources
{
    /// <summary>
    /// Flat report row for one target rule line of an assay rule, with names and enums held as
    /// text.
    /// </summary>
    public class AssayRulesData
    {

		/// <summary>
		/// the AssayRuleId
		/// </summary>
		public int AssayRuleId { get; set; }
		/// <summary>
		/// the SampleType
		/// </summary>
		public string SampleType { get; set; }
		/// <summary>
		/// the AssayName
		/// </summary>
		public string AssayName { get; set; }
		/// <summary>
		/// the TargetRuleName
		/// </summary>
		public string TargetRuleName { get; set; }
		/// <summary>
		/// the ConjunctionType
		/// </summary>
		public string ConjunctionType { get; set; }
		/// <summary>
		/// the Result
		/// </summary>
		public string Result { get; set; }
		/// <summary>
		/// the PieImage
		/// </summary>
		public byte[] PieImage { get; set; }
		/// <summary>
		/// the ResultColorImage
		/// </summary>
		public byte[] ResultColorImage { get; set; }
    }
}
