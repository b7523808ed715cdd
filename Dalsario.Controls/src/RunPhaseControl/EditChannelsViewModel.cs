namespace Dalsario.Controls.RunPhaseControl
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;

    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.ObjectBuilder2;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.Controls.Resources;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.Infrastructure.Resources;
    using ConstantValues = Dalsario.Infrastructure.Resources.ConstantValues;
    using Labels = Dalsario.Controls.Resources.Labels;
    using Dalsario.ObjectModel.Cycler;
    using Xceed.Wpf.Toolkit;

    /// <summary>
    /// This class implements the IEditChannelsViewModel interface.
    /// </summary>
    public partial class EditChannelsViewModel : ModalDialogViewModelBase, IEditChannelsViewModel
    {
        private ObservableCollection<SystemChannel> systemChannels;

        private ObservableCollection<SelectableCustomChannel> customChannels;

        private ObservableCollection<Channel> availableExperimentChannels;

        private ObservableCollection<Emitter> emitters;

        private ObservableCollection<Detector> detectors;

        private IChannelController channelControllerService;

        private bool isCustomChannelConfigurationValid;

        private bool isEditable;

        private bool areExperimentChannelsAvailable;

        private ObservableCollection<CustomChannel> addedCustomChannels = new ObservableCollection<CustomChannel>();
        private ObservableCollection<CustomChannel> removedCustomChannels = new ObservableCollection<CustomChannel>();

        private ObservableCollection<Channel> removedExperimentChannels = new ObservableCollection<Channel>();
        private ObservableCollection<Channel> movedExperimentChannels = new ObservableCollection<Channel>();

        private ObservableCollection<int> idsOfCustomChannelsToUpdate = new ObservableCollection<int>();

        /// <summary>
        /// Gets the collection definition of the available system channels.
        /// </summary>
        /// <value>
        /// The <see cref="ObservableCollection{SystemChannel}"/> of all available system channels.
        /// </value>
        public ObservableCollection<SystemChannel> SystemChannels
        {
            get { return systemChannels; }
        }

        /// <summary>
        /// Gets the collection of available custom channels.
        /// </summary>
        /// <value>
        /// The <see cref="ObservableCollection{SelectableCustomChannel}"/> of all available custom channels.
        /// </value>
        public ObservableCollection<SelectableCustomChannel> CustomChannels
        {
            get { return customChannels; }
        }

        /// <summary>
        /// Gets the collection of available channels provided by the selected experiment.
        /// </summary>
        /// <value>
        /// The <see cref="ObservableCollection{Channel}"/> of available experiment channels. 
        /// </value>
        public ObservableCollection<Channel> ExperimentChannels
        {
            get
            {
                return availableExperimentChannels;
            }            
        }

        /// <summary>
        /// Gets or sets a value indicating whether all available choices are enabled or not.
        /// </summary>
        /// <value>
        /// Indicates whether choices will be enabled.
        /// </value>
        public bool AreExperimentChannelsAvailable
        {
            get { return areExperimentChannelsAvailable; }
            private set
            {
                if (areExperimentChannelsAvailable != value)
                {
                    areExperimentChannelsAvailable = value;
                    OnPropertyChanged("AreExperimentChannelsAvailable");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether this dialog allows the user to change the channel configuration or not.
        /// </summary>
        /// <value>
        /// Indicates whether the dialog holds editable elements.
        /// </value>
        public bool IsEditable
        {
            get { return isEditable; }
            private set
            {
                if (isEditable != value)
                {
                    isEditable = value;
                    ReevaluateCommandsCanExecute();
                    OnPropertyChanged("IsEditable");
                }
            }
        }

        /// <summary>
        /// Gets the collection of all available emitters.
        /// </summary>
        /// <value>
        /// The <see cref="ObservableCollection{Emitter}"/> collection.
        /// </value>
        public ObservableCollection<Emitter> Emitters
        {
            get { return emitters; }
        }

        /// <summary>
        /// Gets the collection of all available detectors.
        /// </summary>
        /// <value>
        /// The <see cref="ObservableCollection{Detector}"/> collection.
        /// </value>
        public ObservableCollection<Detector> Detectors
        {
            get { return detectors; }
        }

        /// <summary>
        /// Gets the collection of newly added custom channels.
        /// </summary>
        /// <value>
        /// The <see cref="ObservableCollection{CustomChannel}"/> of newly added channels.
        /// </value>
        public ObservableCollection<CustomChannel> AddedCustomChannels
        {
            get
            {
                return addedCustomChannels;
            }

            private set
            {
                addedCustomChannels = value;
            }
        }

        /// <summary>
        /// Gets the collection of removed custom channels.
        /// </summary>
        /// <value>
        /// The <see cref="ObservableCollection{CustomChannel}"/> of removed channels.
        /// </value>
        public ObservableCollection<CustomChannel> RemovedCustomChannels
        {
            get
            {
                return removedCustomChannels;
            }

            private set
            {
                removedCustomChannels = value;
            }
        }

        /// <summary>
        /// Gets the collection of removed experiment channels.
        /// </summary>
        /// <value>
        /// The <see cref="ObservableCollection{Channel}"/> of removed channels.
        /// </value>
        public ObservableCollection<Channel> RemovedExperimentChannels
        {
            get
            {
                return removedExperimentChannels;
            }

            private set
            {
                removedExperimentChannels = value;
            }
        }

        /// <summary>
        /// Gets the collection of moved experiment channels.
        /// </summary>
        /// <value>
        /// The <see cref="ObservableCollection{Channel}"/> of moved channels.
        /// </value>
        public ObservableCollection<Channel> MovedExperimentChannels
        {
            get
            {
                return movedExperimentChannels;
            }

            private set
            {
                movedExperimentChannels = value;
            }
        }

        /// <summary>
        /// Gets the collection of custom channels to update.
        /// </summary>
        /// <value>
        /// The <see cref="ObservableCollection{int}"/> list of custom channels to update.
        /// </value>
        public ObservableCollection<int> IdsOfCustomChannelsToUpdate
        {
            get
            {
                return idsOfCustomChannelsToUpdate;
            }

            private set
            {
                idsOfCustomChannelsToUpdate = value;
            }
        }

        /// <summary>
        /// Gets the set of available colors to be used by the <see cref="ColorItem" />.
        /// </summary>
        /// <value>
        /// The <see cref="ObservableCollection{ColorItem}"/> of the <see cref="ColorItem"/>.
        /// </value>
        public ObservableCollection<ColorItem> AvailableColors
        {
            get { return ConstantValues.AvailableColorsForColorPicker; }
        }

        /// <summary>
        /// Gets the <see cref="ObservableCollection{ColorItem}"/> containing all  standard colors supported by the color picker control.
        /// </summary>
        /// <value>
        /// The <see cref="ObservableCollection{ColorItem}"/> of standard colors to be used by the color picker control.
        /// </value>
        public ObservableCollection<ColorItem> StandardColors
        {
            get { return ConstantValues.StandardColorsForColorPicker; }
        }

        /// <summary>
        /// Handles the close command execution action.
        /// This overrides the ModalDialogViewModelBase implementation because of little different handling.
        /// </summary>
        /// <param name="result">parameter of close command.</param>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            // Closing without OK undoes every experiment channel that was moved in this session.
            // MoveExperimentChannelToCustomChannel persists the new custom channel at once, so the
            // controller already holds it and it has to be removed again here.
            foreach (Channel item in MovedExperimentChannels)
            {
                // The match is by Id. MoveExperimentChannelToCustomChannel copied the new custom
                // channel's Id onto the experiment channel, and that Id is the only link between
                // the two objects.
                CustomChannel customChannel = channelControllerService.GetCustomChannels().FirstOrDefault(cuctomChannel => cuctomChannel.Id == item.Id);

                if (customChannel != null)
                {
                    channelControllerService.RemoveCustomChannel(customChannel);
                }
            }

            // Only moved channels are rolled back here. User-added and user-removed custom
            // channels never reach the controller before OnOkayCommand, so closing just discards
            // them.
            Close();
        }

        /// <summary>
        /// Decides whether the close command can execute in the current state or not.
        /// This implementation will always return true, the overriden close command execution method itself does more sophisticated things.
        /// </summary>
        /// <param name="result">parameter of close command.</param>
        /// <returns>Current return value of the can execute method.</returns>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            // Closing is always allowed, even while the configuration is invalid or the dialog is
            // read-only, so the user can always leave.
            return true;
        }

        /// <summary>
        /// Validates the custom channels.
        /// </summary>
        private void ValidateCustomChannels()
        {
            // In design mode there is no controller and no data, so validation is skipped.
            if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                return;
            }

            // The flag starts true and is ANDed with each channel's result. With no custom
            // channels it stays true and OK is enabled.
            isCustomChannelConfigurationValid = true;
            for (int i = 0; i < customChannels.Count; i++)
            {
                // The handler is detached while the external result is set, because setting it can
                // raise PropertyChanged. That would re-enter this method and recurse without end.
                CustomChannel currentCustomChannel = customChannels[i].WrappedCustomChannel;

                // unregister from property changed event to avoid invoking of ValidateCustomChannels within the next line. 
                currentCustomChannel.PropertyChanged -= CustomChannelPropertyChanged;

                // do validation with ignoring of view model validation result
                currentCustomChannel.SetExternalValidationResult(this, null);

                // Results are rebuilt from scratch on every pass. A channel that was fixed loses
                // its old errors, because the external result was cleared to null first.
                ValidationResults validationResultsForViewModel = new ValidationResults();
                this.ValidateCustomChannelName(currentCustomChannel, validationResultsForViewModel, i);
                this.ValidateCustomChannelEmitter(currentCustomChannel, validationResultsForViewModel);
                this.ValidateCustomChannelDetector(currentCustomChannel, validationResultsForViewModel);

                // push validation result of the view model
                if (validationResultsForViewModel.Any())
                {
                    // The view model result is pushed only when there is at least one error. A
                    // valid channel keeps the null result set above.
                    currentCustomChannel.SetExternalValidationResult(this, validationResultsForViewModel);
                }

                // register property changed event again
                currentCustomChannel.PropertyChanged += CustomChannelPropertyChanged;

                // as view model we need have a look on class and channel validation results
                isCustomChannelConfigurationValid &= validationResultsForViewModel.IsValid;
            }

            // This runs after every channel is checked, so OK's enabled state reflects the whole
            // list and not only the last channel.
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Validates the custom channel name.
        /// </summary>
        /// <param name="customChannel">The custom channel.</param>
        /// <param name="validationResults">The <see cref="ValidationResults"/>.</param>
        /// <param name="index">The index.</param>
        private void ValidateCustomChannelName(CustomChannel customChannel, ValidationResults validationResults, int index)
        {
            if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                return;
            }

            // Check if name is empty
            if (customChannel.Name.Length == 0)
            {
                ValidationResult nullValidationResult =
                    new ValidationResult(Errors.EditChannelViewModel_EmptyChannelNameValidationError, null, @"Name", null, null);
                validationResults.AddResult(nullValidationResult);
            }
            else
            {
                for (int i = 0; i < customChannels.Count; i++)
                {
                    // The channel's own position is skipped, so it never counts as a duplicate of
                    // itself. Two list entries with the same name both get flagged, because each
                    // one sees the other.
                    if (index != i)
                    {
                        CustomChannel customChannelToCheck = customChannels[i].WrappedCustomChannel;

                        // String.Equals without a comparison argument is ordinal and
                        // case-sensitive. "Cy5" and "cy5" are therefore not duplicates.
                        if (customChannel.Name.Equals(customChannelToCheck.Name) == true)
                        {
                            ValidationResult uniqueValidationResult =
                                new ValidationResult(Errors.EditChannelViewModel_DuplicateChannelNameValidationError, null, @"Name", null, null);

                            // Add only one result!
                            if (validationResults.Any(item => item != null && item.Key.Equals(uniqueValidationResult.Key)) == false)
                            {
                                validationResults.AddResult(uniqueValidationResult);
                            }
                        }
                    }
                }

                foreach (SystemChannel systemChannel in systemChannels)
                {
                    if (customChannel.Name.Equals(systemChannel.Name) == true)
                    {
                        ValidationResult uniqueValidationResult =
                            new ValidationResult(Errors.EditChannelViewModel_DuplicateChannelNameValidationError, null, @"Name", null, null);

                        // Add only one result!
                        if (validationResults.Any(item => item != null && item.Key.Equals(uniqueValidationResult.Key)) == false)
                        {
                            validationResults.AddResult(uniqueValidationResult);
                        }
                    }
                }

                // Experiment channel names count as taken only while any remain. Once the last one
                // is moved or removed, its name becomes free for custom channels.
                if (AreExperimentChannelsAvailable == true)
                {
                    foreach (Channel experimentChannel in availableExperimentChannels)
                    {
                        if (customChannel.Name.Equals(experimentChannel.Name) == true)
                        {
                            ValidationResult uniqueValidationResult =
                                new ValidationResult(Errors.EditChannelViewModel_DuplicateChannelNameValidationError, null, @"Name", null, null);

                            // Add only one result!
                            if (validationResults.Any(item => item != null && item.Key.Equals(uniqueValidationResult.Key)) == false)
                            {
                                validationResults.AddResult(uniqueValidationResult);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates the custom channel emitter.
        /// </summary>
        /// <param name="customChannel">The custom channel.</param>
        /// <param name="validationResults">The <see cref="ValidationResults"/>.</param>
        private void ValidateCustomChannelEmitter(CustomChannel customChannel, ValidationResults validationResults)
        {
            // Emitter.None means nothing has been picked yet. A channel without a real emitter
            // makes the configuration invalid.
            if (customChannel.EmitterId == Emitter.None)
            {
                ValidationResult nullValidationResult =
                    new ValidationResult(Errors.EditChannelViewModel_NoneChannelEmitterValidationError, null, @"Emitter", null, null);
                validationResults.AddResult(nullValidationResult);
            }
        }

        /// <summary>
        /// Validates the custom channel detector.
        /// </summary>
        /// <param name="customChannel">The custom channel.</param>
        /// <param name="validationResults">The <see cref="ValidationResults"/>.</param>
        private void ValidateCustomChannelDetector(CustomChannel customChannel, ValidationResults validationResults)
        {
            // Detector.None means nothing has been picked yet. A channel without a real detector
            // makes the configuration invalid.
            if (customChannel.DetectorId == Detector.None)
            {
                ValidationResult nullValidationResult =
                    new ValidationResult(Errors.EditChannelViewModel_NoneChannelDetectorValidationError, null, @"Detector", null, null);
                validationResults.AddResult(nullValidationResult);
            }
        }

        private void UpdateTheCollectionsAndMakeRegistration()
        {
            // In design mode no controller is available, so the collections stay empty.
            if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                return;
            }

            // update emitters collection
            var supportedEmitters = channelControllerService.GetSupportedEmitter();
            // The sort is ordinal on the enum names, so the order is by character code and not
            // culture-aware. Uppercase names sort before lowercase ones.
            Array.Sort(supportedEmitters, (emitter, emitter1) => String.Compare(emitter.ToString(), emitter1.ToString(), StringComparison.Ordinal));
            foreach (Emitter item in supportedEmitters)
            {
                // Items are added into the existing collections rather than replacing them, so
                // emitters, detectors and customChannels must already be created before this runs.
                emitters.Add(item);
            }

            var supportedDetectors = channelControllerService.GetSupportedDetectors();

            // update detectors collection
            {
                // Detectors are listed in three groups: first those whose name contains neither
                // "HEX" nor "ROX", then "HEX" ones, then "ROX" ones. Each group is sorted
                // ordinally. A name containing both substrings would appear in both of the last
                // two groups.
                var detectorsToAdd = supportedDetectors.Where(item => !(item.ToString().Contains("HEX") || item.ToString().Contains("ROX"))).ToArray();
                Array.Sort(detectorsToAdd, (detector, detector1) => String.Compare(detector.ToString(), detector1.ToString(), StringComparison.Ordinal));
                detectorsToAdd.ForEach(item => detectors.Add(item));
            }

            // add hex detectors
            {
                var detectorsToAdd = supportedDetectors.Where(item => item.ToString().Contains("HEX")).ToArray();
                Array.Sort(detectorsToAdd, (detector, detector1) => String.Compare(detector.ToString(), detector1.ToString(), StringComparison.Ordinal));
                detectorsToAdd.ForEach(item => detectors.Add(item));
            }

            // Add rox detectors
            {
                var detectorsToAdd = supportedDetectors.Where(item => item.ToString().Contains("ROX")).ToArray();
                Array.Sort(detectorsToAdd, (detector, detector1) => String.Compare(detector.ToString(), detector1.ToString(), StringComparison.Ordinal));
                detectorsToAdd.ForEach(item => detectors.Add(item));
            }

            // systemChannels is replaced by reference. Only the getter exposes it and no change
            // notification is raised, so a binding that read it earlier keeps the old collection.
            systemChannels = channelControllerService.GetSystemChannels();

            foreach (CustomChannel item in channelControllerService.GetCustomChannels())
            {
                // Each persisted channel gets the validation handler before it is wrapped. Any
                // edit to it then revalidates the whole list.
                item.PropertyChanged += CustomChannelPropertyChanged;
                customChannels.Add(new SelectableCustomChannel(item));
            }

            availableExperimentChannels = channelControllerService.GetExperimentChannels();
            // This drives the experiment channel section and whether experiment names count in the
            // duplicate check.
            AreExperimentChannelsAvailable = availableExperimentChannels.Any();

            if (AreExperimentChannelsAvailable)
            {
                // The collection is watched only while it has items.
                // ExperimentChannelCollectionChanged detaches the handler once the collection is
                // empty, so the flag then stays false.
                availableExperimentChannels.CollectionChanged += ExperimentChannelCollectionChanged;
            }
        }

        /// <summary>
        /// Shows the Edit Channels Dialog.
        /// </summary>
        /// <param name="isEditableDialog">Flag indicating if dialog can be edited</param>
        /// <returns>
        /// The <see cref="MessageBoxResult"/> type.
        /// </returns>
        public MessageBoxResult ShowDialog(bool isEditableDialog)
        {
            // Set before showing so the OK command's CanExecute is correct when the dialog opens.
            IsEditable = isEditableDialog;
            return ShowModal();
        }

        /// <summary>
        /// Adds the custom channel to the list.
        /// </summary>
        /// <param name="args">The args.</param>
        private void AddCustomChannel(EmptyCommandArgument args)
        {
            // The new channel starts unnamed and without emitter or detector. The validation below
            // marks it invalid at once, which disables OK until it is filled in.
            SelectableCustomChannel selectableCustomChannel = new SelectableCustomChannel(new CustomChannel());
            selectableCustomChannel.WrappedCustomChannel.IsCustomChannel = true;
            // Here the handler is attached to the wrapper. The wrapped channel gets its own
            // handler on the next validation pass, which reattaches it for every channel.
            selectableCustomChannel.PropertyChanged += CustomChannelPropertyChanged;
            customChannels.Add(selectableCustomChannel);
            this.ValidateCustomChannels();
        }

        /// <summary>
        /// Removes the selected custom channel from the list if user confirms.
        /// </summary>
        /// <param name="customChannelToRemove">The <see cref="CustomChannel"/> to remove.</param>
        private void RemoveCustomChannel(SelectableCustomChannel customChannelToRemove)
        {
            if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                return;
            }

            // Setup confirmation message
            string header = StringFormatter.Format(CultureInfo.CurrentUICulture, Labels.EditChannelsView_RemoveCustomChannelConfirmation_lbl);

            // The wording depends on whether the controller reports the channel as used. The name
            // is passed as both format arguments.
            string content = channelControllerService.GetUsedChannels().Contains(customChannelToRemove.WrappedCustomChannel) ?
                    StringFormatter.Format(CultureInfo.CurrentUICulture, Messages.EditChannelViewModel_RemoveUsedChannelConfirmationMessage, customChannelToRemove.WrappedCustomChannel.Name, customChannelToRemove.WrappedCustomChannel.Name) :
                    StringFormatter.Format(CultureInfo.CurrentUICulture, Messages.EditChannelViewModel_RemoveChannelConfirmationMessage, customChannelToRemove.WrappedCustomChannel.Name, customChannelToRemove.WrappedCustomChannel.Name);

            IConfirmationDialogViewModel confirmationDialog =
                Container.Resolve<IConfirmationDialogViewModel>();
            MessageBoxResult result = confirmationDialog.ShowConfirmation(RalsatraMessage.CreateMessageWrapperForFixedValue(content), header);

            // Any result other than OK leaves the list untouched. Removal only takes effect in the
            // controller when OnOkayCommand runs.
            if (result == MessageBoxResult.OK)
            {
                // clean up overview
                SelectableCustomChannel toDeleteCustomChannel = customChannels.First(item => item.WrappedCustomChannel.Equals(customChannelToRemove.WrappedCustomChannel));
                customChannels.Remove(toDeleteCustomChannel);

                customChannelToRemove.PropertyChanged -= this.CustomChannelPropertyChanged;
                // Revalidation is needed because removing a channel can clear another channel's
                // duplicate-name error.
                this.ValidateCustomChannels();
            }
        }

        private void MoveExperimentChannelToCustomChannel(Channel experimentChannelToMove)
        {
            if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                return;
            }

            // The channel is removed from the experiment list first, so its name no longer counts
            // against the new custom channel of the same name.
            availableExperimentChannels.Remove(experimentChannelToMove);
            
            var channelToAdd = new CustomChannel
            {
                Name = experimentChannelToMove.Name,
                Color = experimentChannelToMove.Color,
                DefaultGain = experimentChannelToMove.DefaultGain,
                DetectorId = experimentChannelToMove.DetectorId,
                Dyes = experimentChannelToMove.Dyes,
                EmitterId = experimentChannelToMove.EmitterId,
                IsCustomChannel = true
            };

            var preparedChannelToAdd = new SelectableCustomChannel(channelToAdd);
            var defaultChannelGainService = Container.Resolve<IDefaultChannelGainService>();
            // The copied gain is replaced by the value from the default gain service, computed
            // from the new channel's settings.
            preparedChannelToAdd.WrappedCustomChannel.DefaultGain = defaultChannelGainService.GetDefaultGainValue(preparedChannelToAdd.WrappedCustomChannel);

            // Unlike channels added with the add command, a moved channel is persisted right away.
            // OnOkayCommand therefore sees it as already persisted and not as new, and closing
            // without OK must remove it again.
            channelControllerService.AddCustomChannel(preparedChannelToAdd.WrappedCustomChannel);

            // The experiment channel takes over the Id the controller gave the custom channel.
            // OnCloseCommandExecute relies on this Id to find and roll back the move.
            experimentChannelToMove.Id = preparedChannelToAdd.WrappedCustomChannel.Id;

            MovedExperimentChannels.Add(experimentChannelToMove);

            preparedChannelToAdd.PropertyChanged += this.CustomChannelPropertyChanged;

            customChannels.Add(preparedChannelToAdd);

            this.ValidateCustomChannels();
        }

        private void RemoveExperimentChannel(Channel experimentChannelToRemove)
        {
            if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                return;
            }

            IConfirmationDialogViewModel confirmationDialog =
                Container.Resolve<IConfirmationDialogViewModel>();

            // Setup confirmation message
            string header = StringFormatter.Format(CultureInfo.CurrentUICulture, Labels.EditChannelsView_RemoveExperimentChannelConfirmation_lbl);

            string content =
                    StringFormatter.Format(CultureInfo.CurrentUICulture, Messages.EditChannelViewModel_RemoveUsedChannelConfirmationMessage, experimentChannelToRemove.Name, experimentChannelToRemove.Name);

            MessageBoxResult result = confirmationDialog.ShowConfirmation(RalsatraMessage.CreateMessageWrapperForFixedValue(content), header);

            if (result == MessageBoxResult.OK)
            {
                // The removal is recorded for the caller to read after the dialog closes.
                RemovedExperimentChannels.Add(experimentChannelToRemove);
                // A removed channel should not stay in MovedExperimentChannels as well, so it is
                // dropped from that list.
                if (MovedExperimentChannels.Contains(experimentChannelToRemove))
                {
                    MovedExperimentChannels.Remove(experimentChannelToRemove);
                }

                availableExperimentChannels.Remove(experimentChannelToRemove);
            }

            // This runs even when the user cancels. After a confirmed removal, the experiment name
            // no longer blocks custom channels that share it.
            this.ValidateCustomChannels();
        }

        /// <summary>
        /// Handles the Accept command.
        /// This will save the current channel configuration and close the dialog.
        /// </summary>
        /// <param name="result">The result.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "DT: Synchronization needs to be kept together for a better overview.")]
        private void OnOkayCommand(MessageBoxResult result)
        {
            if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                return;
            }

            var persistedCustomChannels = channelControllerService.GetCustomChannels();

            // New means present in the dialog's list but not contained in the controller's list.
            // That covers entries added with the add command and also edited entries that no
            // longer compare equal to their persisted version.
            List<SelectableCustomChannel> newCustomChannels =
                this.CustomChannels.Where(item => !persistedCustomChannels.Contains(item.WrappedCustomChannel)).ToList();

            List<int> idList = new List<int>();
            newCustomChannels.ForEach(item => idList.Add(item.WrappedCustomChannel.Id));

            // A persisted channel whose Id also appears among the new entries has been changed
            // rather than added. Those Ids trigger the extra confirmation.
            List<CustomChannel> changedCustomChannels = persistedCustomChannels.Where(item => idList.Contains(item.Id)).ToList();
            changedCustomChannels.ForEach(item => IdsOfCustomChannelsToUpdate.Add(item.Id));

            // With nothing to update, no confirmation is asked and saving goes straight ahead.
            bool channelsConfirmedForChanges = true;
            if (IdsOfCustomChannelsToUpdate.Any())
            {
                // Setup confirmation message
                string header = StringFormatter.Format(CultureInfo.CurrentUICulture, Labels.EditChannelsView_EditionOfCustomChannelConfirmation_lbl);

                string content =
                        StringFormatter.Format(CultureInfo.CurrentUICulture, Messages.EditChannelViewModel_EditUsedChannelConfirmationMessage);

                IConfirmationDialogViewModel confirmationDialog =
                    Container.Resolve<IConfirmationDialogViewModel>();
                MessageBoxResult confirmationResult = confirmationDialog.ShowConfirmation(RalsatraMessage.CreateMessageWrapperForFixedValue(content), header);

                channelsConfirmedForChanges = (confirmationResult == MessageBoxResult.OK);
            }

            // If the user declines, nothing is saved and the dialog stays open. DialogResult is
            // left unset.
            if (channelsConfirmedForChanges)
            {
                var defaultChannelGainService = Container.Resolve<IDefaultChannelGainService>();
                foreach (SelectableCustomChannel persitableChannel in newCustomChannels)
                {
                    // The clone is taken before the gain is replaced and before the controller
                    // stores the channel. AddedCustomChannels therefore keeps the values the user
                    // entered.
                    this.AddedCustomChannels.Add((CustomChannel)persitableChannel.WrappedCustomChannel.DeepClone());
                    // Every saved new channel gets the service's default gain, replacing whatever
                    // gain it had.
                    persitableChannel.WrappedCustomChannel.DefaultGain = defaultChannelGainService.GetDefaultGainValue(persitableChannel.WrappedCustomChannel);
                    channelControllerService.AddCustomChannel(persitableChannel.WrappedCustomChannel);
                }

                // The list is read again after the adds, so channels added just now count as
                // persisted. Only channels that the controller holds and the dialog's list lacks
                // are removed.
                persistedCustomChannels = channelControllerService.GetCustomChannels();
                ObservableCollection<CustomChannel> wrappedCustomChannels = new ObservableCollection<CustomChannel>();
                this.CustomChannels.ForEach(item => wrappedCustomChannels.Add(item.WrappedCustomChannel));

                IEnumerable<CustomChannel> removedChannels = persistedCustomChannels.Where(item => !wrappedCustomChannels.Contains(item));
                foreach (var customChannel in removedChannels)
                {
                    RemovedCustomChannels.Add(customChannel);
                    channelControllerService.RemoveCustomChannel(customChannel);
                }

                // DialogResult is set before OnDialogClosed so that whoever handles the close sees
                // OK.
                DialogResult = MessageBoxResult.OK;
                OnDialogClosed();
            }
        }

        /// <summary>
        /// Invoked when an item in the experiment channel collection is added or removed
        /// </summary>
        /// <param name="sender">The collection changed</param>
        /// <param name="eventArgs">information about the changes made in the collection</param>
        private void ExperimentChannelCollectionChanged(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            // The flag is recomputed on every add or remove, so moving or removing the last
            // experiment channel hides that section.
            this.AreExperimentChannelsAvailable = this.availableExperimentChannels.Any();

            if (!this.AreExperimentChannelsAvailable)
            {
                this.availableExperimentChannels.CollectionChanged -= this.ExperimentChannelCollectionChanged;
            }
        }

        /// <summary>
        /// Invoked when a property of the custom channel changed
        /// </summary>
        /// <param name="sender">The custom channel that has been changed.</param>
        /// <param name="eventArgs">The changes on the custom channel.</param>
        private void CustomChannelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Any property change on any custom channel revalidates all of them, since a new name
            // can create or clear a duplicate elsewhere in the list.
            this.ValidateCustomChannels();
        }

        #region Event Handler

        /// <summary>
        /// Creates the local commands for editing channels.
        /// </summary>
        private void CreateLocalCommands()
        {
            // OK is the only command with a CanExecute check. The other commands are always
            // enabled, and IsEditable does not affect them.
            OkayCommand = new RalsatraParameterCommand<MessageBoxResult>(this, OnOkayCommand, OnOkayCommandCanExecute);
            AddCustomChannelCommand = new RalsatraCommand(this, AddCustomChannel);
            RemoveCustomChannelCommand = new RalsatraParameterCommand<SelectableCustomChannel>(this, RemoveCustomChannel);
            MoveExperimentChannelToCustomChannelCommand = new RalsatraParameterCommand<Channel>(this, MoveExperimentChannelToCustomChannel);
            RemoveExperimentChannelCommand = new RalsatraParameterCommand<Channel>(this, RemoveExperimentChannel);
        }
        #endregion Event Handler

        #region Commands

        /// <summary>
        /// Holds the okay command of the dialog.
        /// </summary>
        public RalsatraParameterCommand<MessageBoxResult> OkayCommand { get; private set; }

        /// <summary>
        /// Gets or sets the removes the custom channel command.
        /// This will remove a custom channel from the list.
        /// </summary>
        /// <value>
        /// The remove custom channel command.
        /// </value>
        public ICommand RemoveCustomChannelCommand { get; private set; }

        /// <summary>
        /// Gets or sets the command that moves an experiment channel to the custom channel list
        /// </summary>
        /// <value>
        /// Command Used to move an Experiment Channel to the Custom Channel list
        /// </value>
        public ICommand MoveExperimentChannelToCustomChannelCommand { get; private set; }

        /// <summary>
        /// Gets or sets the command that removes an experiment channel from the list
        /// </summary>
        /// <value>
        /// Command Used to remove an experiment channel to the Channel list.
        /// </value>
        public ICommand RemoveExperimentChannelCommand { get; private set; }

        /// <summary>
        /// Gets or sets the add custom channel command.
        /// This will add a new empty custom channel.
        /// </summary>
        /// <value>
        /// The add custom channel command.
        /// </value>
        public ICommand AddCustomChannelCommand { get; private set; }
        #endregion Commands

        #region internal comand execution check methods

        /// <summary>
        /// Decides whether the dialog can be accepted or not (it cannot if there is an empty name
        /// or a duplicate name).
        /// </summary>
        /// <param name="result">result param.None</param>
        /// <returns>Indicating if the command can execute.</returns>
        private bool OnOkayCommandCanExecute(MessageBoxResult result)
        {
            // OK needs both an editable dialog and a fully valid custom channel list. A read-only
            // dialog can only be closed.
            return IsEditable && isCustomChannelConfigurationValid;
        }
        #endregion

        /// <summary>
        /// Reevaluate if the okay command can be executed.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            // The base class does not know about OkayCommand, so its CanExecute has to be raised
            // here. It is raised after every validation pass and every IsEditable change.
            OkayCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Defines the ViewModelWrapper for the Channel Model.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "DT SelectableChannel is a wrapper for Channel and need to be accessed also outside of this assembly.")]
        [ExcludeFromCodeCoverage]
        public class SelectableCustomChannel : ObjectModelBase
        {
            /// <summary>
            /// The wrapped <see cref="Channel"/>
            /// </summary>
            private CustomChannel wrappedCustomChannel;

            /// <summary>
            /// Initializes a new instance of the <see cref="SelectableCustomChannel"/> class.
            /// </summary>
            /// <param name="channel">Channel this view model wrapps.</param>
            public SelectableCustomChannel(CustomChannel channel)
            {
                wrappedCustomChannel = channel;
            }

            /// <summary>
            /// Gets or sets the wrapped channel.
            /// </summary>
            /// <value>
            /// The copy of wrapped <see cref="Channel"/>.
            /// </value>
            public CustomChannel WrappedCustomChannel
            {
                get
                {
                    return wrappedCustomChannel;
                }

                set
                {
                    // The comparison is by reference, so assigning a different object that
                    // compares equal still raises the notification.
                    if (wrappedCustomChannel != value)
                    {
                        wrappedCustomChannel = value;
                        OnPropertyChanged("WrappedCustomChannel");
                    }
                }
            }
        }
    }
}
