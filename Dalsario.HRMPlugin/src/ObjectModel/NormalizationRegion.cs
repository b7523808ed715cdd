namespace Dalsario.HRMPlugin.ObjectModel
{
	using System;
	using System.Runtime.CompilerServices;

	using Ralsatra.ApplicationFramework.Foundation.Model;
	using Dalsario.ObjectModel.Datatypes;

	/// <summary>
	/// The normalization region.
	/// </summary>
	[Serializable]
	public class NormalizationRegion : ObjectModelBase
	{
		/// <summary>
		/// The end region from.
		/// </summary>
		private double? endRegionFrom;

		/// <summary>
		/// The end region to.
		/// </summary>
		private double? endRegionTo;

		/// <summary>
		/// The start region from.
		/// </summary>
		private double? startRegionFrom;

		/// <summary>
		/// The start region to.
		/// </summary>
		private double? startRegionTo;

	    #region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the <see cref="NormalizationRegion"/> class.
		/// </summary>
		public NormalizationRegion()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NormalizationRegion"/> class.
		/// </summary>
		/// <param name="values">
		/// The values.
		/// </param>
		public NormalizationRegion(RegionData values)
		{
			// Copies the four defaults computed by RegionData; after this the values are
			// independent and user edits do not flow back.
			this.startRegionFrom = values.StartFromDefault;
			this.startRegionTo = values.StartToDefault;
			this.endRegionFrom = values.EndFromDefault;
			this.endRegionTo = values.EndToDefault;
		}
        #endregion

	    #region Public Properties

		/// <summary>
		/// Gets or sets EndRegionFrom.
		/// </summary>
		[Template]
		public double? EndRegionFrom
		{
			get
			{
                return this.endRegionFrom;
			}

			set
			{
			    // Nullable equality: null equals null and null never equals a number, so clearing
			    // a bound raises a change once.
			    if (this.endRegionFrom == value)
			    {
			        return; 
			    }

			    this.endRegionFrom = value;
			    // An unset bound stays null; nothing here checks that From is below To or that the
			    // start region lies before the end region.
			    this.RaisePropertyChanged("EndRegionFrom");
			}
		}

		/// <summary>
		/// Gets or sets EndRegionTo.
		/// </summary>
		[Template]
		public double? EndRegionTo
		{
			get
			{
			    return this.endRegionTo;
			}

			set
			{
                // Same null-aware check as EndRegionFrom.
                if (this.endRegionTo == value)
                {
                    return;
                }

                this.endRegionTo = value;
                this.RaisePropertyChanged("EndRegionTo");
			}
		}

		/// <summary>
		/// Gets or sets StartRegionFrom.
		/// </summary>
		[Template]
		public double? StartRegionFrom
		{
			get
			{
			    return this.startRegionFrom;
			}

			set
			{
			    // Same null-aware check as EndRegionFrom.
			    if (this.startRegionFrom == value)
			    {
			        return;
			    }

			    this.startRegionFrom = value;
			    this.RaisePropertyChanged("StartRegionFrom");
			}
		}

		/// <summary>
		/// Gets or sets StartRegionTo.
		/// </summary>
		[Template]
		public double? StartRegionTo
		{
			get
			{
			    return this.startRegionTo;
			}

			set
			{
                // Same null-aware check as EndRegionFrom.
                if (this.startRegionTo == value)
                {
                    return;
                }

                this.startRegionTo = value;
                this.RaisePropertyChanged("StartRegionTo");
			}
		}
		#endregion
		/// <summary>
		/// The raise property changed.
		/// </summary>
		/// <param name="propertyName"> The property name. </param>
		private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
		{
			this.OnPropertyChanged(propertyName);
		}

	}
}
