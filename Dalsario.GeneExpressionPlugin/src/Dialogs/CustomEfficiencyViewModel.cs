/*
 * Lets the user edit one efficiency percentage per Target in a modal dialog, converting to and
 * from the efficiency factors that callers pass in and read back. A caller fills Efficiencies with
 * SetEfficiencies, shows the dialog with ShowModalDialog, and reads the results with
 * GetEditedEfficiencies. While the dialog is prepared, a change to any container's
 * EfficiencyPercentage triggers revalidation, a refresh of command availability and a change
 * notice for AnyEfficiencyInvalid. In same-efficiency mode, DefaultEfficiencyPercentage is copied
 * into every container and validated on the view model itself. Otherwise each container is
 * validated on its own, and a value counts as valid only when it is present and between 0 and 200
 * inclusive.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.GeneExpressionPlugin.ContainerObject;
using static Dalsario.GeneExpressionPlugin.Resources.Errors;
using Dalsario.Infrastructure.Utility;
using Dalsario.ObjectModel.Experiment;
using MessageKeys = Dalsario.GeneExpressionPlugin.Resources.Messages.MessageKeys;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    public class CustomEfficiencyViewModel : ModalDialogViewModelBase, ICustomEfficiencyViewModel
    {
        /// <summary>
        /// Used only as the scale factor between factors and percentages. The accepted range in
        /// validation is 0 to 200.
        /// </summary>
        private const int MAXEFFICIENCYPERCENT = 100;

        private bool _useSameEfficiencyForAllTargets;       //< Value whether user wants to use the same efficiency for all targets. Does not automatically mean that default Efficiency is valid.

        private double? _defaultEfficiency;                 //< The default Efficiency Percent for all targets.

        public CustomEfficiencyViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container, dispatcher, componentDispatcher)
        {
            // Efficiencies starts empty and is filled only by SetEfficiencies.
            CreateLocalCommands();
            this.DisplayName = Dalsario.GeneExpressionPlugin.Resources.Labels.CustomEfficiencyView_DlgTitle;
            Efficiencies = new ObservableCollection<TargetEfficiencyContainer>();
        }


        protected override void OnPrepare()
        {
            base.OnPrepare();
            // Validation runs before handlers are attached. Only containers present at this point
            // get the OnEfficiencyChanged handler, so containers added afterwards by
            // SetEfficiencies are not watched.
            ValidateEfficiencies();
            Efficiencies.ForEach(x => x.PropertyChanged +=OnEfficiencyChanged);
        }

        protected override void OnRelease()
        {
            // Detaches the handlers attached in OnPrepare so the containers no longer call back
            // into this view model.
            Efficiencies.ForEach(x =>x.PropertyChanged -=OnEfficiencyChanged);
            base.OnRelease();
        }

        /// <summary>
        /// NumberStyles.None accepts digits only, with no sign, decimal point or surrounding
        /// whitespace.
        /// </summary>
        public NumberStyles NumberStyle { get { return NumberStyles.None; } }


        protected override bool IsValidationActive()
        {
            return true;
        }

        public bool AnyEfficiencyInvalid
        {
            get
            {
                // True if any container fails validation, or if the view model itself carries an
                // error, which is where an invalid default efficiency is recorded.
                return Efficiencies.Any(x => !x.IsValid()) || !IsValid();
            }
        }

        public ObservableCollection<TargetEfficiencyContainer> Efficiencies { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the same efficiency is used for all targets.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [use same efficiency for all targets]; otherwise, <c>false</c>.
        /// </value>
        public bool UseSameEfficiencyForAllTargets
        {
            get { return _useSameEfficiencyForAllTargets; }
            set
            {
                if (_useSameEfficiencyForAllTargets != value)
                {

                    // Stays true, so the change goes ahead, unless a warning is shown and the user
                    // answers with anything other than OK.
                    var discardResult = true;
                    //if a target has a valid efficiency and it is going to be discarded, show warning message to the user
                    if (value)
                    {

                        // The warning appears only when switching the mode on while at least one
                        // target already holds a value. Switching it off never asks.
                        if (Efficiencies.Any(x => x.EfficiencyPercentage.HasValue))
                        {
                            IWarningDialogViewModel warnDialog = this.Container.Resolve<IWarningDialogViewModel>();
                            discardResult = MessageBoxResult.OK == warnDialog.ShowWarning(new RalsatraMessage(MessageKeys.GeneExpressionExpander_DiscardEfficiencies),
                                                               Dalsario.Infrastructure.Resources.Labels.Warning);
                        }
                    }

                    //discard the efficiencies if this is set by the user
                    if (discardResult)
                    {
                        // The flag is set before the values are reset so that
                        // SetSameEfficiencyForAllTargets validates according to the new mode. In
                        // both directions every container ends up null, because the default is
                        // reset to null and then copied into all of them. The explicit call is
                        // needed because the setter does nothing when the default is already null.
                        _useSameEfficiencyForAllTargets = value;
                        DefaultEfficiencyPercentage = null;
                        SetSameEfficiencyForAllTargets();
                        OnPropertyChanged("UseSameEfficiencyForAllTargets");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the default efficiency.
        /// </summary>
        /// <value>
        /// The default efficiency.
        /// </value>
        public double? DefaultEfficiencyPercentage
        {
            get { return _defaultEfficiency; }
            set
            {
                // Does nothing when the value is unchanged, so no copy to the targets and no
                // revalidation take place.
                if (_defaultEfficiency != value)
                {
                    _defaultEfficiency = value;
                    OnPropertyChanged("DefaultEfficiencyPercentage");
                    SetSameEfficiencyForAllTargets();
                }
            }
        }

        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            // Closes for every result. Whether closing is allowed is decided in
            // OnCloseCommandCanExecute.
            this.Close();
        }

        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            //Close should always be allowed if user cancels!
            if (result == MessageBoxResult.Cancel)
                return true;
            // Any result other than Cancel is allowed only when no container and no default
            // efficiency is invalid.
            return (!this.AnyEfficiencyInvalid);
        }

        /// <summary>
        /// Levels the efficiencies for all targets.
        /// </summary>
        private void SetSameEfficiencyForAllTargets()
        {
            foreach (var container in this.Efficiencies)
            {
                // Copies the default, including null, into every container. While the dialog is
                // prepared, each assignment that changes a value also raises OnEfficiencyChanged.
                container.EfficiencyPercentage = this.DefaultEfficiencyPercentage;
            }

            // Old errors from both modes are removed first, so that only the check for the current
            // mode leaves errors behind.
            ClearValidationErrors();

            if (UseSameEfficiencyForAllTargets)
            {
                ValidateDefaultEfficiency();
            }
            else
            {
                ValidateEfficiencies();
            }

            // Reevaluate CanExecuteState
            ReevaluateCommandsCanExecute();

            // Notify AnyEfficiencyInvalid has changed
            OnPropertyChanged(PropertyHelper<CustomEfficiencyViewModel>.GetProperty(x => x.AnyEfficiencyInvalid).Name);
        }

        public Dictionary<Target, double?> GetEditedEfficiencies()
        {
            var dict = new Dictionary<Target, double?>();

            // Converts a percentage p to the factor p/100 + 1, rounded to 10 decimals. For
            // example, 95 becomes 1.95 and null stays null. Dictionary.Add throws if two
            // containers share the same Target.
            Efficiencies.ForEach(x => dict.Add(x.Target, x.EfficiencyPercentage.HasValue ? Math.Round(x.EfficiencyPercentage.Value/100 + 1, 10) : (double?) null));

            return dict;
        }

        public void SetEfficiencies(Dictionary<Target,double?> list)
        {
            foreach (var item in list)
            {
                // The inverse of GetEditedEfficiencies: a factor f becomes 100 × round(f − 1, 10),
                // so 1.95 becomes 95. Containers are appended, so calling this twice keeps the
                // earlier entries.
                Efficiencies.Add(new TargetEfficiencyContainer(item.Key)
                                    {
                                        EfficiencyPercentage =
                                            item.Value.HasValue ? MAXEFFICIENCYPERCENT*Math.Round(item.Value.Value - 1, 10) : (double?) null
                                    });
            }
            //if "use same efficiency for all targets" is turned on, set the Efficiency in custom efficiency dialog
            if (UseSameEfficiencyForAllTargets && list.Any())
            {
                // In same-efficiency mode, the first non-null factor becomes the default, which
                // then overwrites every container through the DefaultEfficiencyPercentage setter.
                // If every value is null, the default is left unchanged.
                if (list.Any(x => x.Value.HasValue))
                {
                    var value = list.First(x => x.Value.HasValue).Value;
                    if (value.HasValue)    //< the value should always have a value here but validate for safety
                    {
                        DefaultEfficiencyPercentage = MAXEFFICIENCYPERCENT*Math.Round(value.Value - 1, 10);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the validation errors.
        /// </summary>
        private void ClearValidationErrors()
        {
            // Clears the error held on the view model, which is where an invalid default is
            // recorded, as well as the error on every container.
            SetExternalValidationResult(this, null);
            foreach (var container in this.Efficiencies)
            {
                container.SetExternalValidationResult(this, null);
            }
        }

        private void ValidateDefaultEfficiency()
        {
            ClearValidationErrors();
            if (UseSameEfficiencyForAllTargets)
            {
                // The default is invalid when it is null, below 0 or above 200. For example, 150
                // passes and 201 fails. The error is attached to the view model under the
                // DefaultEfficiencyPercentage property, so AnyEfficiencyInvalid picks it up
                // through IsValid.
                if (!DefaultEfficiencyPercentage.HasValue || DefaultEfficiencyPercentage.Value < 0 ||
                    DefaultEfficiencyPercentage.Value > 200)
                {
                    var results = new ValidationResults();
                    results.AddResult(new ValidationResult(new RalsatraMessage(Dalsario.GeneExpressionPlugin.Resources.Errors.MessageKeys.CustomEfficiency_InvalidEfficiency), this, PropertyHelper.GetPropertyName<CustomEfficiencyViewModel>(x => x.DefaultEfficiencyPercentage), null, null, null));
                    this.SetExternalValidationResult(this, results);
                }
            }
        }

        private void ValidateEfficiencies()
        {
            foreach (var container in this.Efficiencies)
            {
                var results = new ValidationResults();
                // Uses the same 0 to 200 rule as the default check, but attaches the error to the
                // container's EfficiencyPercentage property. A valid container has its error
                // cleared explicitly, so earlier errors do not linger.
                if (!container.EfficiencyPercentage.HasValue || container.EfficiencyPercentage.Value < 0 || container.EfficiencyPercentage.Value > 200)
                {
                    results.AddResult(new ValidationResult(new RalsatraMessage(Dalsario.GeneExpressionPlugin.Resources.Errors.MessageKeys.CustomEfficiency_InvalidEfficiency), container, PropertyHelper<TargetEfficiencyContainer>.GetProperty(x => x.EfficiencyPercentage).Name, null, null, null));
                }
                if (results.Count > 0)
                {
                    container.SetExternalValidationResult(this, results);
                }
                else
                {
                    container.SetExternalValidationResult(this, null);
                }
            }
        }

        private void OnEfficiencyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Changes to other container properties are ignored.
            if (e.PropertyName != PropertyHelper<TargetEfficiencyContainer>.GetProperty(x => x.EfficiencyPercentage).Name)
                return;

            // In same-efficiency mode, the containers only mirror the default, and
            // SetSameEfficiencyForAllTargets has already validated that default, so the
            // per-container check is skipped.
            if (!UseSameEfficiencyForAllTargets)
            {
                ValidateEfficiencies();
            }

            // Reevaluate CanExecute State
            ReevaluateCommandsCanExecute();

            // Notify AnyEfficiencyInvalid has changed
            OnPropertyChanged(PropertyHelper<CustomEfficiencyViewModel>.GetProperty(x => x.AnyEfficiencyInvalid).Name);
        }

        public MessageBoxResult ShowModalDialog()
        {
            // Returns the result from the dialog. Closing with anything other than Cancel requires
            // all efficiencies to be valid.
            return this.ShowModal();
        }

        /// <summary>
        /// Create all private and public commands for the viewmodel.
        /// </summary>
        private void CreateLocalCommands()
        {
        }

    }
}
