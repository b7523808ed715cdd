namespace Dalsario.HRMPlugin.ObjectModel
{
	using System;
	using Ralsatra.ApplicationFramework.Foundation.Model;
	using Ralsatra.ApplicationFramework.Foundation.Utility;

	using Dalsario.ObjectModel.Datatypes;
	using Dalsario.ObjectModel.Experiment;

	/// <summary>
	/// The normalization region group.
	/// </summary>
	[Serializable]
	public class NormalizationRegionGroup : ObjectModelBase
	{
		/// <summary>
		/// The target.
		/// </summary>
		private Target target;

		/// <summary>
		/// The normalization region.
		/// </summary>
		private NormalizationRegion normalizationRegion;

		/// <summary>
		/// Initializes a new instance of the <see cref="NormalizationRegionGroup"/> class.
		/// </summary>
		/// <param name="target">
		/// The target.
		/// </param>
		/// <param name="values">
		/// The values.
		/// </param>
		public NormalizationRegionGroup(Target target, RegionData values)
		{
			this.target = target;
			// Each group gets its own region built from the given defaults, so groups never share
			// a NormalizationRegion instance.
			this.normalizationRegion = new NormalizationRegion(values);
		}

		/// <summary>
		/// Gets or sets Target.
		/// </summary>
		[Template]
		public Target Target
		{
			get
			{
				// Returns a fresh empty Target when unset, so a read never yields null; that
				// placeholder is new on each read and is not stored, so edits to it are lost.
				if (this.target == null)
				{
					return new Target();
				}

				return this.target;
			}

			set
			{
				// Compares against the stored field, not the getter, so setting null after null
				// raises nothing.
				if (this.target != value)
				{
					this.target = value;
					this.OnPropertyChanged(PropertyHelper.GetPropertyName((NormalizationRegionGroup p) => p.Target));
				}
			}
		}

		/// <summary>
		/// Gets or sets NormalizationRegion.
		/// </summary>
		[Template]
		public NormalizationRegion NormalizationRegion
		{
			get
			{
				return this.normalizationRegion;
			}

			set
			{
				// Reference comparison: editing fields of the current region raises only that
				// region's own notifications.
				if (this.normalizationRegion != value)
				{
					this.normalizationRegion = value;
					this.OnPropertyChanged(PropertyHelper.GetPropertyName((NormalizationRegionGroup p) => p.NormalizationRegion));
				}
			}
		}
	}
}
