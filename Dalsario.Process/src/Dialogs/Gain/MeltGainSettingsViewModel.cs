/*
 * Holds an editable copy of melt gain settings for a modal dialog. Initialize sets the header
 * text, then either deep-clones the acquisition's MeltGainSettings or resets an existing copy to
 * the defaults, and can force auto gain. MaxFluorescence, AutoGainOnAllTubes and
 * SelectedGainMethod all read and write through the MeltGainSettings property, which creates
 * default settings on first access. Closing with OK is allowed only when the gain method is None
 * or validation finds no errors. ForceAutogainOnAllTubes must be set before Initialize to take
 * effect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Infrastructure.Resources;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.Process.Resources;
using ConstantValues = Dalsario.Process.Resources.ConstantValues;
using Labels = Dalsario.Process.Resources.Labels;
using System.Windows;

namespace Dalsario.Process.Dialogs.Gain
{
    public class MeltGainSettingsViewModel : ModalDialogViewModelBase, IMeltGainSettingsViewModel
    {

        private readonly Dictionary<string, string> _validationErrors;
        private string _acquisitionName;
        private string _headerText;
        private bool _autoGainOnAllTubes = true;
        private MeltGainSettings _meltGainSettings;
        private bool _forceAutogainOnAllTubes;
        private bool _isEditable;

        public MeltGainSettingsViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container, dispatcher, componentDispatcher)
        {
            _validationErrors = new Dictionary<string, string>();
            DisplayName = "MeltGainSettingsView";
            _isEditable = true;
        }       

        /// <summary>
        /// Plain flag with no change notification, read only inside Initialize.
        /// </summary>
        public bool ForceAutogainOnAllTubes
        {
            get { return _forceAutogainOnAllTubes; }
            set { _forceAutogainOnAllTubes = value; }
        }
        
        /// <summary>
        /// Reading this can create default settings through the MeltGainSettings getter.
        /// </summary>
        public GainMethod SelectedGainMethod
        {
            get { return MeltGainSettings.GainMethod; }
        }

        public MeltGainSettings MeltGainSettings
        {
            get
            {
                if (_meltGainSettings == null)
                {
                    _meltGainSettings = new MeltGainSettings();
                    _meltGainSettings.GainMethod = ConstantValues.DefaultGainMethod;
                    // This goes through the MaxFluorescence setter, which reads MeltGainSettings
                    // again; the field is already assigned here, so there is no recursion. The
                    // setter also raises a change notification and re-evaluates commands.
                    MaxFluorescence = ConstantValues.MeltGainSettingsDefaultMaxFluorescence;
                }
                return _meltGainSettings;
            }
        }

        /// <summary>
        /// The attribute links this property to a range rule on MeltGainSettings.MaxFluorescence;
        /// validation reports an entry when the value is out of range.
        /// </summary>
        [PropertyValidator(PropertyValidatorType.Range, typeof(MeltGainSettings), "MaxFluorescence")]
        public double? MaxFluorescence
        {
            get { return MeltGainSettings.MaxFluorescence; }
            set
            {
                MeltGainSettings.MaxFluorescence = value;
                OnPropertyChanged("MaxFluorescence");
                // Re-evaluating lets the OK close command pick up the new value, since its
                // CanExecute runs validation.
                ReevaluateCommandsCanExecute();
            }
        }

        public bool AutoGainOnAllTubes
        {
            get
            {
                // The field is refreshed from the model on every read, so the comparison in the
                // setter tests current state and not the initial true.
                _autoGainOnAllTubes = (MeltGainSettings.GainMethod == GainMethod.AutoGain);
                return _autoGainOnAllTubes;
            }
            set
            {
                if (_autoGainOnAllTubes != value)
                {
                    _autoGainOnAllTubes = value;
                    // Unchecking maps to GainMethod.None, which also turns off validation on OK.
                    MeltGainSettings.GainMethod = _autoGainOnAllTubes ? GainMethod.AutoGain : GainMethod.None;
                    OnPropertyChanged("AutoGainOnAllTubes");
                }
            }
        }

        public string AcquisitionName
        {
            get { return _acquisitionName; }
            set
            {
                if (_acquisitionName != value)
                {
                    _acquisitionName = value;
                    OnPropertyChanged("AcquisitionName");
                }
            }
        }

        public string HeaderText
        {
            get { return _headerText; }
            set
            {
                if (_headerText != value)
                {
                    _headerText = value;
                    OnPropertyChanged("HeaderText");
                }
            }
        }

        public bool IsEditable
        {
            get { return _isEditable; }
            set
            {
                if (value != _isEditable)
                {
                    _isEditable = value;
                    OnPropertyChanged("IsEditable");
                }
            }
        }


        /// <summary>
        /// A value such as " -12.5 " or "12.5-" parses, but "1,000" (thousands separator) and "1e3"
        /// (exponent) are rejected.
        /// </summary>
        public NumberStyles MeltGainSettingsNumberStyle
        {
            get { return NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite; }
        }
        
        public void Initialize(Acquisition acquisition, IRunPhase runPhase)
        {
            // Errors left from an earlier use of the same instance are discarded.
            _validationErrors.Clear();
            AcquisitionName = acquisition.Name;
            // An unnamed acquisition gets a header built from its channel name and the run phase's
            // runtime type name.
            if(String.IsNullOrEmpty(AcquisitionName))
            {
                var stepName = runPhase.GetType().Name;
                HeaderText = StringFormatter.Format(CultureInfo.CurrentUICulture, Labels.GainSettings_HeaderText_Format, acquisition.Channel.Name, stepName, Labels.GainSettings_GainSettings_lbl);
            }
            else
            {
                HeaderText = StringFormatter.Format(CultureInfo.CurrentUICulture, Labels.GainSettings_HeaderText_Format_1, AcquisitionName, Labels.GainSettings_GainSettings_lbl);
            }


            if (acquisition.GainSettings is MeltGainSettings)
            {
                // Edits act on a copy, so the acquisition's own settings object is not changed by
                // this class.
                _meltGainSettings = (acquisition.GainSettings as MeltGainSettings).DeepClone();
            }
            else
            {
                // If no copy exists yet, nothing is created here; the MeltGainSettings getter
                // creates defaults on first access.
                if (_meltGainSettings != null)
                {
                    _meltGainSettings.GainMethod = ConstantValues.DefaultGainMethod;
                    _meltGainSettings.MaxFluorescence = ConstantValues.MeltGainSettingsDefaultMaxFluorescence;

                }
            }
            // Forcing overrides both the cloned values and the reset values.
            if (ForceAutogainOnAllTubes && _meltGainSettings != null)
            {
                    _meltGainSettings.GainMethod = GainMethod.AutoGain;
            }

            // Both notifications are raised because the settings object may have been replaced and
            // the checkbox state derives from it.
            OnPropertyChanged("MeltGainSettings");
            OnPropertyChanged("AutoGainOnAllTubes");
        }

        public MessageBoxResult ShowDialog()
        {
            return ShowModal();
        }

        public AbstractGainSettings GetGainSettings()
        {
            // This returns the field directly and so skips the lazy creation in the
            // MeltGainSettings getter.
            return _meltGainSettings;
        }

        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            // The dialog closes the same way for every result.
            Close();
        }

        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            // Cancel or any other non-OK result, or a gain method of None, closes without
            // validation. For example, OK with AutoGain and an out-of-range MaxFluorescence keeps
            // the dialog open.
            if (result != MessageBoxResult.OK || SelectedGainMethod == GainMethod.None)
            {
                return true;
            }
            return Validate().Count == 0;
        }      

        protected override bool IsValidationActive()
        {
            return true;
        }
    }
}
