namespace Dalsario.TargetDetectionPlugin.ObjectModel.DataSources
{
    /// <summary>
    /// Flat report row linking an assay to one target with its images.
    /// </summary>
    public class AssayGroupingData
    {
        public AssayGroupingData()
        {
            // Starts as an empty array so the report receives no null image; TargetColorImage is
            // left null.
            PieImage = new byte[0];
        }
		/// <summary>
		/// identifier
		/// </summary>
		public int AssayId { get; set; }
		/// <summary>
		/// the AssayName
		/// </summary>
		public string AssayName { get; set; }
		/// <summary>
		/// the TargetName
		/// </summary>
		public string TargetName { get; set; }
		/// <summary>
		/// the TargetColorImage
		/// </summary>
		public byte[] TargetColorImage { get; set; }
		/// <summary>
		/// the PieImage
		/// </summary>
		public byte[] PieImage { get; set; }
    }
}
