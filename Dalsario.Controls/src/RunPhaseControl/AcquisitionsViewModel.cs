/*
 * Drives a modal dialog in which the user picks the channels to acquire in one run phase, then
 * turns that choice into acquisition changes. ShowDialog stores the phase and the caller's
 * acquisitions, maps the phase to a private PhaseType, can pre-select channels that already have
 * an acquisition, and works out which channels may be chosen before the modal opens. While the
 * dialog is open, each IsSelected change reruns UpdateSelectableChannels through the
 * property-changed handler. That method applies the cycling or melt/HRM rules by setting each
 * wrapper's CanBeSelected, tooltip flag and restriction message. On OK, newly chosen channels
 * become new acquisitions with default gain settings, deselected ones are removed from the
 * caller's collection, and the handlers are detached.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Controls.Resources;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Resources;
using ConstantValues = Dalsario.Infrastructure.Resources.ConstantValues;
using Dalsario.Infrastructure.Utility;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;

namespace Dalsario.Controls.RunPhaseControl
{
	public partial class AcquisitionsViewModel : ModalDialogViewModelBase, IAcquisitionsViewModel
    {
        /// <summary>
        /// Private classification of the selected run phase. None is the default, and
        /// UpdateSelectableChannels has no case for it, so with None the channel wrappers keep
        /// whatever state they already have.
        /// </summary>
        private enum PhaseType
        {
            None,
            Cycling,
            Melt,
            HRM,
            Hybrid,
            HRMHybrid
        }

        /// <summary>
        /// Filled only by OnOkayCommand, with acquisitions for channels selected in this dialog
        /// that were not selected before.
        /// </summary>
        private readonly ObservableCollection<Acquisition> _newAcquisitions = new ObservableCollection<Acquisition>();
        public ObservableCollection<Acquisition> NewAcquisitions { get { return _newAcquisitions; } }

        /// <summary>
        /// Channel wrappers shown in the dialog; the selection rules find the HRM and Green hybrid
        /// entries by comparing names with ReservedChannelNames.
        /// </summary>
        private readonly ObservableCollection<SelectableChannel> _channels = new ObservableCollection<SelectableChannel>();
        public ObservableCollection<SelectableChannel> Channels { get { return _channels; } }

        /// <summary>
        /// The caller's own collection, held by reference: OnOkayCommand removes deselected
        /// acquisitions from it directly, so the caller sees the removals.
        /// </summary>
        private ObservableCollection<Acquisition> _originalAcquisitions;

        private string _acquisitionEditDialogHeaderText;

        public string AcquisitionEditDialogHeaderText
        {
            get
            {
                return _acquisitionEditDialogHeaderText;
            }
            set
            {
                if (_acquisitionEditDialogHeaderText != value)
                {
                    _acquisitionEditDialogHeaderText = value;
                    OnPropertyChanged("AcquisitionEditDialogHeaderText");
                }
            }
        }

        private IRunPhase _selectedRunPhase;

        private PhaseType _selectedPhaseType;

        private bool _includeOriginalAcquisitions;

        /// <summary>
        /// Order matters: the phase type must be known before the channel rules run, and the
        /// original acquisitions must be stored before UpdateSelectedAcquisitions iterates them.
        /// </summary>
        public MessageBoxResult ShowDialog(IRunPhase selectedRunPhase, ObservableCollection<Acquisition> originalAcquisitions, Boolean includeOriginalAcquisitions)
        {
            _selectedRunPhase = selectedRunPhase;
            _includeOriginalAcquisitions = includeOriginalAcquisitions;

            // First set the _selectedPhaseType so that
            // UI selects the correct dataset and applies correct restrictions in channels.
            UpdateSelectedPhaseType();
            _originalAcquisitions = originalAcquisitions;
            // Update the selected channels after _selectedPhaseType is set.
            if (_includeOriginalAcquisitions)
                UpdateSelectedAcquisitions();
            // Runs whether or not original acquisitions were included; if they were not,
            // WasPreviouslySelected flags are not set here, so OnOkayCommand treats every selected
            // channel as new.
            UpdateSelectableChannels();

            // Returns the result of the base class modal; DialogResult is set to OK only in
            // OnOkayCommand.
            return ShowModal();
        }

        /// <summary>
        /// Recomputes which channels may be selected, for the current phase type and the current
        /// selection. It is rerun after every IsSelected change, so it must derive everything from
        /// present state.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "XY: see DALSARIO-2961")]
        private void UpdateSelectableChannels()
        {
            // Null when no channel carries the reserved HRM name; every later use checks for that.
            var hrmChannel = Channels.Where(c => c.WrappedChannel.Name == ReservedChannelNames.HRM).ToList().FirstOrDefault();

            switch (_selectedPhaseType)
            {
                // In cycling the HRM channel is locked with a message. Other channels only lose
                // their tooltip; their CanBeSelected value is left as it is.
                case PhaseType.Cycling:
                    // disable HRM channel
                    if (hrmChannel != null)
                    {
                        hrmChannel.CanBeSelected = false;
                        hrmChannel.HasToolTip = true;
                        hrmChannel.SelectionRestrictionMessage = Dalsario.Controls.Resources.Errors.AcquisitionsViewModel_HRMNotSelectableInCycling;
                    }

                    // remove the tooltips of all non HRM channels
                    Channels.Where(c => c.WrappedChannel.Name != ReservedChannelNames.HRM).ForEach(c => c.HasToolTip = false);
                    return;
                case PhaseType.Melt:
                case PhaseType.HRM:
                case PhaseType.Hybrid:
                case PhaseType.HRMHybrid:
                    // The following is valid for all melt & hrm phases

                    // A single HRM channel must remain selected
                    if (!IsSingleHRMChannelSelected())
                        return;

                    // The controller is resolved from the Unity container on each recalculation
                    // and decides channel compatibility with the melt phase.
                    var channelController = Container.Resolve<IChannelController>();

                    // Green limit is needed to know whether HRM{Hybrid} + Green is allowed for given gain method
                    var meltPhase = _selectedRunPhase as Melt;
                    // Tri-state: it stays null unless the phase already defines a Green hybrid or
                    // HRM acquisition. Null is passed on to the controller unchanged.
                    bool? hasGreenLimit = null;
                    SelectableChannel greenHybridChannel = null;
                    var definedChannels = new List<Channel>(); //all channels defined in the measurement, that are subsequently used for melt/hrm measurement. Can be empty, if nothing in the experiment was defined, so that hr-melt will be done using default gain settings.
                    // The phase's existing acquisitions decide which channels count as defined.
                    // The list stays empty when the phase is not a Melt or has no acquisitions,
                    // and then every non-HRM channel is checked by the controller.
                    if (meltPhase != null && meltPhase.Acquisitions.Any())
                        definedChannels.AddRange(meltPhase.Acquisitions.Select(acquisition => acquisition.Channel));

                    if (definedChannels.Any(ch => (ch.Name == ReservedChannelNames.GreenHybrid || ch.Name == ReservedChannelNames.HRM)))
                    {
                        greenHybridChannel = Channels.Where(c => c.WrappedChannel.Name == ReservedChannelNames.GreenHybrid).ToList().FirstOrDefault();
                        // Example: with an HRM wrapper present, hasGreenLimit is that wrapper's
                        // IsSelected. Without one, it takes the Green hybrid wrapper's IsSelected,
                        // or null if neither wrapper exists.
                        hasGreenLimit = hrmChannel == null ? (greenHybridChannel != null ? greenHybridChannel.IsSelected : default(bool?)) : hrmChannel.IsSelected;
                    }
                    bool hrmChannelUnselected = hrmChannel != null && !hrmChannel.IsSelected;
                    // Example: HRM exists and is unselected, and no defined acquisition uses the
                    // HRM name, so both flags are true and the controller decides whether HRM is
                    // allowed.
                    bool channelsNotChosen = hrmChannelUnselected && definedChannels.All(ch => ch.Name != hrmChannel.WrappedChannel.Name); //whether any channel was defined in melt/hrm experiment phase, or the melt is realized using default gains

                    // HRM is open for the controller's check only when it is unselected and not
                    // already defined in the phase. Otherwise the branch below may reopen it
                    // together with Green hybrid.
                    if (hrmChannelUnselected && channelsNotChosen)
                    {
                        hrmChannel.CanBeSelected = channelController.IsChannelCompatibleForMeltPhase(hrmChannel.WrappedChannel, hasGreenLimit, null);
                        if (!hrmChannel.CanBeSelected)
                        {
                            hrmChannel.HasToolTip = true;
                            hrmChannel.SelectionRestrictionMessage = Dalsario.Controls.Resources.Errors.AcquisitionsViewModel_HRMIncompatibleInMelt;
                        }
                        else
                        {
                            hrmChannel.HasToolTip = false;
                        }
                    }
                    else if (greenHybridChannel != null && !greenHybridChannel.IsSelected && hrmChannel != null && !hrmChannel.IsSelected) //enable combination part Green/HRM/HRM-Hybrid channels
                    {
                        hrmChannel.CanBeSelected = true;
                        greenHybridChannel.CanBeSelected = true;
                    }
                    //in case nothing was defined in melt phase - default gains are used, valid for all channels, unless the combination when HRM/HRM-Hybrid with Green should be checked
                    //continue for all other channels, besides HRM
                    foreach (var selectableChannel in Channels.Where(c => c.WrappedChannel.Name != ReservedChannelNames.HRM))
                    {
                        selectableChannel.CanBeSelected = definedChannels.All(a => a.Name != selectableChannel.WrappedChannel.Name) ?
                                                              channelController.IsChannelCompatibleForMeltPhase(selectableChannel.WrappedChannel, hasGreenLimit, null) : selectableChannel.WasPreviouslySelected;
                        if (!selectableChannel.CanBeSelected)
                        {
                            selectableChannel.HasToolTip = true;
                            selectableChannel.SelectionRestrictionMessage = Dalsario.Controls.Resources.Errors.AcquisitionsViewModel_IncompatibleAcquisitionForMelt;
                            // The template's placeholders are filled with the melt type's
                            // DisplayAttribute name and the channel name; both channel
                            // placeholders receive the same name.
                            selectableChannel.SelectionRestrictionMessage = selectableChannel.SelectionRestrictionMessage.Replace("{meltType}", EnumHelper.GetAttributeOfType<System.ComponentModel.DataAnnotations.DisplayAttribute>(meltPhase.MeltType).Name)
                                                                                                                        .Replace("{channelNameMinus1}", selectableChannel.WrappedChannel.Name)
                                                                                                                        .Replace("{channelNameMinus2}", selectableChannel.WrappedChannel.Name);
                        }
                        else
                        {
                            selectableChannel.HasToolTip = false;
                        }
                    }

                    //if not all HRM channels were chosen, further channel selections will be tested here
                    FurtherHRMCompatibleChannelSelection(hrmChannel, greenHybridChannel);
                    return;
            }
        }

        /// <summary>
        /// This method checks the channel selection and validates further selection.
        /// HRM and HRM-Hybrid cannot be combined with Green
        /// </summary>
        private void FurtherHRMCompatibleChannelSelection(SelectableChannel hrmChannel, SelectableChannel greenMeltChannel)
        {
            // Enforces that HRM cannot be combined with other channels. It acts only when HRM or
            // Green hybrid is currently selectable; && binds tighter than ||, so each side checks
            // null before CanBeSelected.
            var channelIsSelected = false;
            if(hrmChannel != null && hrmChannel.CanBeSelected || greenMeltChannel != null && greenMeltChannel.CanBeSelected) // one of them can be chosen
            {
                var selectableChannels = Channels.Where(c => c.CanBeSelected); //all the channels that can be selected, now
                // The Where query is lazy, and the loops below change CanBeSelected, which is its
                // filter. Materializing the array fixes the set of channels handled in this pass.
                var selectableparChannels = selectableChannels as SelectableChannel[] ?? selectableChannels.ToArray(); // avoid multiple enumerations

                if (selectableparChannels.Any(c => c.IsSelected)) //at least 1 channel is already chosen - verify if all of the already chosen channels can be combined with HRM or HRM-hybrid channels
                    {
                        // True when HRM is absent or unselected. Example: Green selected and HRM
                        // unselected gives true, so the other channels stay open and HRM is locked
                        // below. HRM selected gives false, so every other selectable channel is
                        // locked.
                        channelIsSelected = hrmChannel == null || !hrmChannel.IsSelected; //further selection depends on HRM channel selection
                        foreach (var selectableChannel in selectableparChannels.Where(selectableChannel => selectableChannel.WrappedChannel.Name != ReservedChannelNames.HRM)) 
                        {
                            selectableChannel.CanBeSelected = channelIsSelected;
                            if (!selectableChannel.CanBeSelected)
                            {
                                selectableChannel.HasToolTip = true;
                                selectableChannel.SelectionRestrictionMessage = Dalsario.Controls.Resources.Errors.AcquisitionsViewModel_NotPossibleToCombineHRM;
                            }
                            else
                            {
                                selectableChannel.HasToolTip = false;
                            }
                        }

                        if (hrmChannel == null)
                            return;
                        // HRM stays selectable only while it is itself selected, so the user can
                        // deselect it, or when it is absent from the rule above.
                        hrmChannel.CanBeSelected = !channelIsSelected;
                        if (!hrmChannel.CanBeSelected)
                        {
                            hrmChannel.HasToolTip = true;
                            hrmChannel.SelectionRestrictionMessage = Dalsario.Controls.Resources.Errors.AcquisitionsViewModel_NotPossibleToCombineHRM;
                        }
                        else
                        {
                            hrmChannel.HasToolTip = false;
                        }
                    }
                    else
                    {
                        // With nothing selected, only channels that were selectable at the start
                        // of this pass are reopened; channels locked by earlier rules stay locked.
                        foreach (var selectableChannel in selectableparChannels)
                        {
                            selectableChannel.HasToolTip = false; //remove tooltip from all channels, because none of the channels is selected now
                            selectableChannel.CanBeSelected = true;
                        }
                    }
            }
        }

        /// <summary>
        /// Returns false only in HRM or HRM hybrid phases when one channel is selected and at least
        /// one other channel exists. The first selected channel in list order is kept, and all the
        /// others are locked with a message. Every other case returns true.
        /// </summary>
        private Boolean IsSingleHRMChannelSelected()
        {
            var areValid = true;
            if (_selectedPhaseType == PhaseType.HRM ||
                _selectedPhaseType == PhaseType.HRMHybrid)
            {
                var selectedChannel = Channels.FirstOrDefault(x => x.IsSelected);
                if (selectedChannel != null)
                {
                    foreach (var channel in Channels.Where(x => x != selectedChannel))
                    {
                        channel.CanBeSelected = false;
                        channel.HasToolTip = true;
                        channel.SelectionRestrictionMessage = Dalsario.Controls.Resources.Errors.AcquisitionsViewModel_HRMChannelAlreadySelected;
                        areValid = false;
                    }
                }
            }
            return areValid;
        }

        /// <summary>
        /// Cycling and Melt are checked separately, and the field is only assigned, never reset. A
        /// phase that matches neither, or a MeltType outside these cases, leaves the earlier value
        /// in place.
        /// </summary>
        private void UpdateSelectedPhaseType()
        {
            if (_selectedRunPhase is Cycling)
                _selectedPhaseType = PhaseType.Cycling;

            var melt = _selectedRunPhase as Melt;
            if (melt != null)
            {
                switch (melt.MeltType)
                {
                    case MeltType.Melt:
                        _selectedPhaseType = PhaseType.Melt;
                        break;
                    case MeltType.HRM:
                        _selectedPhaseType = PhaseType.HRM;
                        break;
                    case MeltType.HRMHybrid:
                        _selectedPhaseType = PhaseType.HRMHybrid;
                        break;
                    case MeltType.Hybrid:
                        _selectedPhaseType = PhaseType.Hybrid;
                        break;
                }
            }
        }

        /// <summary>
        /// Matches each original acquisition to a wrapper with Channel.Equals and marks it both
        /// selected and previously selected. Setting IsSelected raises PropertyChanged, which
        /// reruns the rules if the handler is already attached.
        /// </summary>
        private void UpdateSelectedAcquisitions()
        {
            foreach (var acquisition in _originalAcquisitions)
            {
                foreach (var c in _channels)
                {
                    if (acquisition.Channel.Equals(c.WrappedChannel))
                    {
                        c.IsSelected = true;
                        c.WasPreviouslySelected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Reacts only to IsSelected. The recalculation sets CanBeSelected, HasToolTip and messages
        /// but never IsSelected, so it does not retrigger itself.
        /// </summary>
        private void SelectableChannel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSelected")
            {
                UpdateSelectableChannels();
            }
        }

        /// <summary>
        /// OkayCommand executes OnOkayCommand, and its can-execute check always returns true.
        /// </summary>
        private void CreateLocalCommands()
        {
            OkayCommand = new RalsatraParameterCommand<MessageBoxResult>(this, OnOkayCommand, OnOkayCommandCanExecute);
        }

        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
        }

        #region Command properties
        public RalsatraParameterCommand<MessageBoxResult> OkayCommand { get; private set; }
        #endregion Command properties

        /// <summary>
        /// Command for closing window automatically if the cancel button is pressed.
        /// </summary>
        /// <param name="result">The result of the dialog.</param>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            // Cancel detaches the handlers so later changes to the wrappers cause no
            // recalculation. No acquisitions are added or removed.
            _channels.ForEach(c => c.PropertyChanged -= SelectableChannel_PropertyChanged);
            Close();
        }

        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            return true;
        }

        /// <summary>
        /// Each channel falls into one of three cases. Newly selected channels create an
        /// acquisition, deselected channels that had one are queued for removal, and unchanged
        /// channels are left alone.
        /// </summary>
        private void OnOkayCommand(MessageBoxResult result)
        {
            List<Acquisition> acquisitionsToRemove = new List<Acquisition>();

            foreach (var selectableChannel in _channels)
            {
                if (selectableChannel.IsSelected && !selectableChannel.WasPreviouslySelected)
                {
                    // The acquisition gets a new Channel built from the wrapped channel, not the
                    // wrapper's instance itself.
                    Acquisition acquisition = new Acquisition { Channel = new Channel(selectableChannel.WrappedChannel) };

                    if (_selectedRunPhase is Melt)
                    {
                        // Melt phases get melt gain settings with the default gain method and
                        // maximum fluorescence. The origin follows MeltType, and a MeltType
                        // outside the switch leaves the origin unset.
                        var meltGainSettings = new MeltGainSettings();
                        switch ((_selectedRunPhase as Melt).MeltType)
                        {
                            case MeltType.Melt:
                                acquisition.AcquisitionOrigin = Dalsario.ObjectModel.Enums.AcquisitionOrigin.Melt;
                                break;
                            case MeltType.HRM:
                                acquisition.AcquisitionOrigin = Dalsario.ObjectModel.Enums.AcquisitionOrigin.HRM;
                                break;
                            case MeltType.Hybrid:
                                acquisition.AcquisitionOrigin = Dalsario.ObjectModel.Enums.AcquisitionOrigin.Hybrid;
                                break;
                            case MeltType.HRMHybrid:
                                acquisition.AcquisitionOrigin = Dalsario.ObjectModel.Enums.AcquisitionOrigin.HrmHybrid;
                                break;
                        }
                        meltGainSettings.GainMethod = ConstantValues.DefaultGainMethod;
                        meltGainSettings.MaxFluorescence = ConstantValues.MeltGainSettingsDefaultMaxFluorescence;
                        acquisition.GainSettings = meltGainSettings;
                    }
                    else
                    {
                        // Any phase that is not a Melt is treated as cycling and gets auto-gain
                        // defaults for the fluorescence and gain limits.
                        acquisition.AcquisitionOrigin = Dalsario.ObjectModel.Enums.AcquisitionOrigin.Cycling;
                        var autoGainSettings = new AutoGainSettings();
                        autoGainSettings.GainMethod = ConstantValues.DefaultGainMethod;
                        autoGainSettings.MinFluorescence = ConstantValues.AutoGainSettingsDefaultMinFluorescence;
                        autoGainSettings.MaxFluorescence = ConstantValues.AutoGainSettingsDefaultMaxFluorescence;
                        autoGainSettings.MinGain = ConstantValues.AutoGainSettingsDefaultMinGain;
                        autoGainSettings.MaxGain = ConstantValues.AutoGainSettingsDefaultMaxGain;
                        acquisition.GainSettings = autoGainSettings;
                    }

                    _newAcquisitions.Add(acquisition);
                }
                else if (!selectableChannel.IsSelected && selectableChannel.WasPreviouslySelected)
                {
                    // Several original acquisitions can match one channel, and all of them are
                    // queued for removal.
                    foreach (var a in _originalAcquisitions)
                    {
                        if (a.Channel.Equals(selectableChannel.WrappedChannel))
                        {
                            acquisitionsToRemove.Add(a);
                        }
                    }
                }

                // Detached for every channel, whatever its case, so the closed dialog no longer
                // reacts to selection changes.
                selectableChannel.PropertyChanged -= SelectableChannel_PropertyChanged;
            }

            // Removal waits until after the loop because _originalAcquisitions is enumerated
            // inside it, and changing it there would break that enumeration.
            foreach (var a in acquisitionsToRemove)
            {
                _originalAcquisitions.Remove(a);
            }

            // DialogResult is set before OnDialogClosed so the result is in place when the close
            // is handled.
            DialogResult = MessageBoxResult.OK;
            OnDialogClosed();
        }

        private Boolean OnOkayCommandCanExecute(MessageBoxResult result)
        {
            return true;
        }

        /// <summary>
        /// Wraps a Channel with the selection state the dialog binds to. IsSelected changes drive
        /// the view model's recalculation, and WasPreviouslySelected drives the add/remove decision
        /// on OK.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "ZW SelectableChannel is a wrapper for Channel and need to be accessed also outside of this assembly.")]
        public class SelectableChannel : ObjectModelBase
        {
            private Boolean _isSelected;
            /// <summary>
            /// Raises PropertyChanged only on a real change; this name is the one the view model's
            /// handler listens for.
            /// </summary>
            public Boolean IsSelected
            {
                get
                {
                    return _isSelected;
                }
                set
                {
                    if (_isSelected != value)
                    {
                        _isSelected = value;
                        OnPropertyChanged("IsSelected");
                    }
                }
            }

            private Boolean _wasPreviouslySelected;
            /// <summary>
            /// True when the channel already had an acquisition as the dialog opened. A previously
            /// selected channel that ends unselected is removed on OK, and an unselected one that
            /// ends selected is added.
            /// </summary>
            public Boolean WasPreviouslySelected
            {
                get
                {
                    return _wasPreviouslySelected;
                }
                set
                {
                    if (_wasPreviouslySelected != value)
                    {
                        _wasPreviouslySelected = value;
                        OnPropertyChanged("WasPreviouslySelected");
                    }
                }
            }

            private Channel _wrappedChannel;
            public Channel WrappedChannel
            {
                get
                {
                    return _wrappedChannel;
                }
                set
                {
                    if (_wrappedChannel != value)
                    {
                        _wrappedChannel = value;
                        OnPropertyChanged("WrappedChannel");
                    }
                }
            }

            private Boolean _canBeSelected;
            /// <summary>
            /// Unlike the other setters, this one raises PropertyChanged on every assignment, even
            /// when the value does not change.
            /// </summary>
            public Boolean CanBeSelected
            {
                get
                {
                    return _canBeSelected;
                }
                set
                {
                    _canBeSelected = value;
                    OnPropertyChanged("CanBeSelected");
                }
            }

            private bool _hasToolTip;
            public bool HasToolTip
            {
                get
                {
                    return _hasToolTip;
                }
                set
                {
                    if (_hasToolTip != value)
                    {
                        _hasToolTip = value;
                        OnPropertyChanged("HasToolTip");
                    }
                }
            }

            private String _selectionRestictionMessage;
            public String SelectionRestrictionMessage
            {
                get
                {
                    return _selectionRestictionMessage;
                }
                set
                {
                    if (_selectionRestictionMessage != value)
                    {
                        _selectionRestictionMessage = value;
                        OnPropertyChanged("SelectionRestrictionMessage");
                    }
                }
            }


            /// <summary>
            /// Writes fields directly, so no PropertyChanged is raised. A new wrapper starts
            /// unselected, selectable and with an empty restriction message.
            /// </summary>
            public SelectableChannel(Channel channel)
            {
                _wrappedChannel = channel;
                _canBeSelected = true;
                _selectionRestictionMessage = String.Empty;
            }
        }
    }
}
