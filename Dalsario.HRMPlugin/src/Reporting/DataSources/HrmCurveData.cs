namespace Dalsario.HRMPlugin.Reporting.DataSources
{
	using System;

	/// <summary>
	/// The hrm curve data.
	/// </summary>
	[Serializable]
	public class HrmCurveData
	{
		/// <summary>
		/// Gets or sets CurvesImage.
		/// </summary>
		public byte[] CurvesImage { get; set; }

		/// <summary>
		/// Gets or sets ImageTitle.
		/// </summary>
		public string ImageTitle { get; set; }

		/// <summary>
		/// Gets or sets ImageSubtitle.
		/// </summary>
		public string ImageSubtitle { get; set; }
	}
}
