/*
 * Represents one tube as a checkable, named entry for one genotype. The checked state is seeded at
 * construction from whether the genotype's Tubes already contains the tube. When IsChecked
 * changes, the local flag is set first, the controller is then told to apply the change to the
 * genotype, and finally a property change is raised. The display name comes from a localized
 * format using the sample name and tube position, and the enabled flag is fixed at construction.
 */
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.Common.DataTypes;
using Dalsario.HRMPlugin.Controller;
using Dalsario.HRMPlugin.ObjectModel;
using Dalsario.ObjectModel.Experiment;
using Dalsario.HRMPlugin.Resources;
using System;
using System.Globalization;

namespace Dalsario.HRMPlugin.ContainerObject
{
    public class TubeComboContainer : ContainerBase<Genotype, IHRMPluginAnalysisController>
    {
        #region Private Members
        private bool _isChecked;
        private Genotype _genotype;
        private Tube _tube;
        private bool _isEnabled;
        #endregion

        #region Constructor
        public TubeComboContainer(IHRMPluginAnalysisController controller, Genotype genotype, Tube tube, bool isEnabled)
            : base(genotype, controller)
        {
            _isEnabled = isEnabled;
            // Read once here; later changes to genotype.Tubes made elsewhere do not update this
            // flag.
            _isChecked = genotype.Tubes.Contains(tube);
            Genotype = genotype;
            Tube = tube;
        }
        #endregion

        #region Public Properties
        public Genotype Genotype
        {
            get { return _genotype; }
            private set { _genotype = value; }
        }

        public Tube Tube
        {
            get { return _tube; }
            private set { _tube = value; }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set 
            {
                // Setting the same value again makes no controller call and raises no
                // notification.
                if (_isChecked != value)
                {
                    _isChecked = value;
                    AnalysisController.SetTubeIsChecked(Genotype, Tube, value);
                    OnPropertyChanged(PropertyHelper.GetPropertyName<TubeComboContainer>(p => p.IsChecked));
                }
            }
        }

        public string ComboName
        {
            get
            {
                // A tube whose sample has no name is labelled by position alone; both formats are
                // trimmed of surrounding whitespace.
                if (string.IsNullOrEmpty(Tube.Sample.Name))
                {
                    return StringFormatter.Format(CultureInfo.CurrentUICulture, Labels.GenotypeTableView_TubesColetionToString_Format, Tube.Position).Trim();
                }
                return StringFormatter.Format(CultureInfo.CurrentUICulture, Labels.GenotypeTableView_TubesColetionToString_FormatWithSampleName, Tube.Sample.Name, Tube.Position).Trim();
            }
        }

        /// <summary>
        /// No setter, so the value given to the constructor holds for the container's whole life.
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
        }
        #endregion
    }
}
