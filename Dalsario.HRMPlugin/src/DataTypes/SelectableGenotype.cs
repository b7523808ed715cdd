namespace Dalsario.HRMPlugin.DataTypes
{
	using System;
	using System.Runtime.CompilerServices;
	using Ralsatra.ApplicationFramework.Foundation.Model;

	/// <summary>
	/// The selectable genotype.
	/// </summary>
	[Serializable]
	public class SelectableGenotype : ObjectModelBase
	{
		/// <summary>
		/// The genotype.
		/// </summary>
		private ObjectModel.Genotype genotype;

		/// <summary>
		/// The is selected.
		/// </summary>
		private bool isSelected;

		/// <summary>
		/// Initializes a new instance of the <see cref="SelectableGenotype"/> class.
		/// </summary>
		public SelectableGenotype()
		{
			// The parameterless constructor supplies an empty Genotype so ToString and bindings
			// have an object from the start.
			this.genotype = new ObjectModel.Genotype();
			this.isSelected = false;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SelectableGenotype"/> class.
		/// </summary>
		/// <param name="genotype">
		/// The genotype.
		/// </param>
		public SelectableGenotype(ObjectModel.Genotype genotype)
		{
			// The given genotype is stored as is, and may be null; ToString handles that case.
			this.genotype = genotype;
			// New entries always start unselected, whichever constructor is used.
			this.isSelected = false;
		}

		/// <summary>
		/// Gets or sets Genotype.
		/// </summary>
		public ObjectModel.Genotype Genotype
		{
			get
			{
				return this.genotype;
			}

			set
			{
				if (this.genotype != value)
				{
					this.genotype = value;
					this.RaisePropertyChanged("Genotype");
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether IsSelected.
		/// </summary>
		public bool IsSelected
		{
			get
			{
				return this.isSelected;
			}

			set
			{
				if (this.isSelected != value)
				{
					this.isSelected = value;
					this.RaisePropertyChanged("IsSelected");
				}
			}
		}

		/// <summary>
		/// Gets a string representation of the genotpe
		/// </summary>
		public override string ToString()
		{
			// Null-safe so list displays show an empty entry instead of throwing.
			if (this.Genotype == null)
			{
				return string.Empty;
			}

			// Returns the Name as stored, which may itself be null.
			return this.Genotype.Name;
		}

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
