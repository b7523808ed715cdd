using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;

namespace Dalsario.AnalysisLibrary.DataTypes
{
	/// <summary>
	/// View model representing the currently selected <see cref="CurveType"/>.
	/// </summary>
	public class SelectableCurveType : ObjectModelBase
	{
		private bool isSelected;

		private CurveType curveType;

		/// <summary>
		/// Initializes a new instance of the <see cref="SelectableCurveType"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "RC: DALSARIO-3245")]
		public SelectableCurveType(CurveType curveType)
		{
			CurveType = curveType;
		}

		public virtual CurveType CurveType {
			get { return this.curveType; }
			// No change notification is raised, so bindings do not see later curve type changes.
			set { this.curveType = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the <see cref="CurveType"/> is selected or not.
		/// </summary>
		public virtual bool IsSelected {
			get { return this.isSelected; }
			set {
				if (this.isSelected != value) {
					this.isSelected = value;
					OnPropertyChanged("IsSelected");
				}
			}
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		public override int GetHashCode()
		{
			// The hash is the enum's integer value, so it changes if CurveType is reassigned while
			// the object sits in a hashed collection.
			return (int)CurveType;
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		public override string ToString()
		{
			return CurveType.ToString();
		}

		/// <summary>
		/// Compares only the curve type; selection state plays no part.
		/// </summary>
		public virtual bool IsCurveType(CurveType curveType)
		{
			return CurveType == curveType;
		}
	}
}
