/*
 * Pairs an Assay with an IsSelected flag for a selectable list, and new containers start selected.
 * Setters raise a change notification only when the value actually changes, and Entities exposes
 * the current assay.
 */
using System.Collections.Generic;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.DataTypes;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.TargetDetectionPlugin.ContainerObject
{
    public class SelectableAssayContainer : ContainerBase
    {
        private Assay      AssayValue;
        private bool       IsSelectedValue;

        /// <summary>
        /// The fields are set directly, so no notifications are raised during construction, and
        /// IsSelected starts true.
        /// </summary>
        public SelectableAssayContainer(Assay assay)
        {

            AssayValue = assay;
            IsSelectedValue = true;
        }

        public Assay Assay {
            get { return AssayValue; }
            set
            {
                if (value != AssayValue)
                {
                    AssayValue = value;
                    OnPropertyChanged("Assay");
                }
            }
        }

        
        public bool IsSelected {
            get { return IsSelectedValue; }
            set
            {
                if (value != IsSelectedValue)
                {
                    IsSelectedValue = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        
        /// <summary>
        /// Reads the Assay property at call time, so a reassigned assay is the one returned, and a
        /// null assay gives a list holding null.
        /// </summary>
        public override IList<ObjectModelBase> Entities
        {
            get {
                var list = new List<ObjectModelBase>();
                list.Add(this.Assay);
               
                return list;
            }
        }

    }
}
