/*
 * Holds one sample group's name, its collection of acquisition information and a warning flag,
 * raising a change notification when each is set.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.DataTypes
{
	public class SampleGroupInformation : ObjectModelBase
	{
		private string sampleGroup;
		private ObservableCollection<AcquisitionInformation> acquisitionFormations;
		private bool hasWarning;

		public SampleGroupInformation()
		{
			// Starts with an empty collection, so AcquisitionFormations is non-null until a caller
			// assigns null.
			acquisitionFormations = new ObservableCollection<AcquisitionInformation>();
			hasWarning = false;
		}

		public virtual string SampleGroup {
			get { return sampleGroup; }
			set {
				if (sampleGroup != value) {
					sampleGroup = value;
					OnPropertyChanged("SampleGroup");
				}
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public setter is accepted in DalsaRio.")]
		public virtual ObservableCollection<AcquisitionInformation> AcquisitionFormations {
			get { return acquisitionFormations; }
			set {
				// Unlike the other setters, this one does not compare first, so reassigning the
				// same collection still raises a notification.
				acquisitionFormations = value;
				OnPropertyChanged();
			}
		}

		public virtual bool HasWarning {
			get { return hasWarning; }
			set {
				if (hasWarning != value) {
					hasWarning = value;
					OnPropertyChanged("HasWarning");
				}
			}
		}
	}
}
