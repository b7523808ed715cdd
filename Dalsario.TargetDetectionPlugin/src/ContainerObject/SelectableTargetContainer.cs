/*
 * Wraps an optional SelectableTarget with an enabled flag for binding. IsSelected forwards to the
 * wrapped target: it reads false and ignores writes while no target is set. Setters notify only on
 * a real change. Replacing UseableTarget raises only its own notification, not one for IsSelected.
 */
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.AnalysisLibrary.DataTypes;

namespace Dalsario.TargetDetectionPlugin.ContainerObject
{
    public class SelectableTargetContainer : ObjectModelBase
    {
        #region Members

        private SelectableTarget _selectableTarget;
        private bool _isEnabled;

        #endregion
        #region Public Properties

        public SelectableTarget UseableTarget
        {
            get { return _selectableTarget; }
            set
            {
                if (_selectableTarget != value)
                {
                    _selectableTarget = value;
                    OnPropertyChanged("UseableTarget");
                }
            }
        }

        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                if (value != _isEnabled)
                {
                    _isEnabled = value;
                    OnPropertyChanged("IsEnabled");
                }
            }
        }

        public bool IsSelected
        {
            get
            {
                // With no target set, selection is reported as false.
                if (UseableTarget == null)
                    return false;

                return UseableTarget.IsSelected;
            }
            set
            {
                // Writes are dropped when there is no target or when the value is unchanged;
                // otherwise the target is updated and this container raises the notification.
                if (UseableTarget != null && UseableTarget.IsSelected != value)
                {
                    UseableTarget.IsSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        #endregion
    }
}
