using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.DataTypes
{
	/// <summary>
	/// View model representing the currently selected <see cref="Target"/>.
	/// </summary>
	public partial class SelectableTarget : ObjectModelBase
	{
		private bool isSelected;
		private Target target;

		/// <summary>
		/// Initializes a new instance of the <see cref="SelectableTarget"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "RC: DALSARIO-3245")]
		public SelectableTarget(Target target)
		{
			Target = target;
		}

		public virtual Target Target {
			get { return target; }
			// No change notification is raised, so bindings do not see later target changes.
			set { target = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the <see cref="Target"/> is selected or not.
		/// </summary>
		public virtual bool IsSelected {
			get { return isSelected; }
			set {
				if (isSelected != value) {
					isSelected = value;
					OnPropertyChanged("IsSelected");
				}
			}
		}
	}
}
