using System;
using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.ObjectModel
{
    /// <summary>
    /// Maps one tube position to the assays assigned to it; its properties are template data.
    /// </summary>
    [Serializable]
    public class AssayAssignment : ObjectModelBase
    {
        #region constructor

        public AssayAssignment()
        {
            AssociatedAssays = new ObservableCollection<Assay>();
            Acquisition = new AcquisitionInformation();
        }

        #endregion

        #region data properties

        [Template]
        public int TubePosition
        {
            get { return tubePosition; }
            set
            {
                // Setting an equal value raises no change notification.
                if (tubePosition == value)
                {
                    return;
                }
                tubePosition = value;

                OnPropertyChanged("TubePosition");
            }
        }
        private int tubePosition;

        [Template]
        public ObservableCollection<Assay> AssociatedAssays
        {
            get;
            // The collection instance is fixed after construction; callers change its contents,
            // never replace it.
            private set;
        }

        /// <summary>
        /// Gets or sets the acquisition settings (gain, acquisition type and mode) the assignment
        /// gives the acquisitions of its tube.
        /// </summary>
        [Template]
        public AcquisitionInformation Acquisition
        {
            get { return acquisition; }
            set
            {
                if (acquisition == value)
                {
                    return;
                }
                acquisition = value;

                OnPropertyChanged("Acquisition");
            }
        }
        private AcquisitionInformation acquisition;

        #endregion
    }
}
