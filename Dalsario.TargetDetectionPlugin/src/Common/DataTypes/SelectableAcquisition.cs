/*
 * Wraps an Acquisition with a selection flag for binding. Only IsSelected raises a change
 * notification, and only when its value actually changes. Assigning Acquisition raises none, so
 * bound views do not see that change.
 */
namespace Dalsario.TargetDetectionPlugin.Common.DataTypes
{
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Dalsario.ObjectModel.Experiment;
    
    public class SelectableAcquisition : ObjectModelBase
    {
        private bool isSelected;
        private Dalsario.ObjectModel.Experiment.Acquisition acquisition;

        public SelectableAcquisition(Acquisition acquisition)
        {
            this.Acquisition = acquisition;
        }

        public Acquisition Acquisition
        {
            get
            {
                return this.acquisition;
            }

            set
            {
                this.acquisition = value;
            }
        }

        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }

            set
            {
                // Setting the same value again is ignored and raises no notification.
                if (this.isSelected != value)
                {
                    this.isSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }
    }
}
