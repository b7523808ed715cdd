namespace Dalsario.HRMPlugin.ObjectModel
{
	using System;
	/// <summary>
	/// The region data.
	/// </summary>
	public class RegionData
	{
		/// <summary>
		/// The start region from relative percentage.
		/// </summary>
		private readonly double StartRegionFromRelativePercentage;

		/// <summary>
		/// The start region to relative percentage.
		/// </summary>
		private readonly double StartRegionToRelativePercentage;

		/// <summary>
		/// The end region from relative percentage.
		/// </summary>
		private readonly double EndRegionFromRelativePercentage;

		/// <summary>
		/// The end region to relative percentage.
		/// </summary>
		private readonly double EndRegionToRelativePercentage;

		/// <summary>
		/// The data point round digits count.
		/// </summary>
		private readonly int DataPointRoundDigitsCount;

		/// <summary>
		/// The data point amount.
		/// </summary>
		private readonly double DataPointAmount;

		/// <summary>
		/// The start range value.
		/// </summary>
		private readonly double StartRangeValue;

		/// <summary>
		/// The step x.
		/// </summary>
		private readonly double StepX;

		/// <summary>
		/// Initializes a new instance of the <see cref="RegionData"/> class.
		/// </summary>
		public RegionData()
		{
			// Defaults give StartRangeValue 60, StepX 0.1 and 280 points, a span of 28; the
			// regions then land at 61.4-62.8 and 85.2-86.6.
			StartRegionFromRelativePercentage = 0.05;
			StartRegionToRelativePercentage = 0.1;
			EndRegionFromRelativePercentage = 0.9;
			EndRegionToRelativePercentage = 0.95;
			// All four derived bounds are rounded to one decimal place.
			DataPointRoundDigitsCount = 1;
			DataPointAmount = 280;
			StartRangeValue = 60; 
			StepX = 0.1;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RegionData"/> class.
		/// </summary>
		/// <param name="startX">
		/// The start x.
		/// </param>
		/// <param name="endX">
		/// The end x.
		/// </param>
		/// <param name="stepX">
		/// The step x.
		/// </param>
		/// <param name="dataPointAmount">
		/// The data point amount.
		/// </param>
		public RegionData(double startX, double endX, double stepX, int dataPointAmount)
		{
			this.StartRegionFromRelativePercentage = 0.05;
			this.StartRegionToRelativePercentage = 0.1;
			this.EndRegionFromRelativePercentage = 0.9;
			this.EndRegionToRelativePercentage = 0.95;
			this.DataPointRoundDigitsCount = 1;
			// Example: startX 65, endX 95, dataPointAmount 301 gives 301 - 1 = 300 steps; with
			// StepX 0.1 the start region is 66.5-68 and the end region 92-93.5.
			this.DataPointAmount = dataPointAmount - 1;
			this.StartRangeValue = startX;
			this.StepX = stepX;
		}

		/// <summary>
		/// Gets StartFromDefault.
		/// </summary>
		public double StartFromDefault
		{
			get
			{
				// Start of the lower region: 5 % of the span above StartRangeValue.
				return Math.Round(
					this.StartRangeValue
					+ (this.StepX * this.DataPointAmount * this.StartRegionFromRelativePercentage),
					this.DataPointRoundDigitsCount);
			}
		}

		/// <summary>
		/// Gets StartToDefault.
		/// </summary>
		public double StartToDefault
		{
			get
			{
				// End of the lower region: 10 % of the span.
				return Math.Round(
					this.StartRangeValue
					+ (this.StepX * this.DataPointAmount * this.StartRegionToRelativePercentage),
					this.DataPointRoundDigitsCount);
			}
		}

		/// <summary>
		/// Gets EndFromDefault.
		/// </summary>
		public double EndFromDefault
		{
			get
			{
				// Start of the upper region: 90 % of the span.
				return Math.Round(
					this.StartRangeValue + (this.StepX * this.DataPointAmount * this.EndRegionFromRelativePercentage),
					this.DataPointRoundDigitsCount);
			}
		}

		/// <summary>
		/// Gets EndToDefault.
		/// </summary>
		public double EndToDefault
		{
			get
			{
				// End of the upper region: 95 % of the span.
				return Math.Round(
					this.StartRangeValue + (this.StepX * this.DataPointAmount * this.EndRegionToRelativePercentage),
					this.DataPointRoundDigitsCount);
			}
		}
	}
}
