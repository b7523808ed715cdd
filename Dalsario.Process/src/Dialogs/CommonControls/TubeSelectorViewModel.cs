namespace Dalsario.Process.Dialogs.CommonControls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel;

    using Ralsatra.ApplicationFramework.Foundation.Events;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Experiment;

    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Composite.Events;
    using Dalsario.Infrastructure.Events.Process;
    using Microsoft.Practices.EnterpriseLibrary.Common.Utility;

#pragma warning restore 1591

    /// <summary>
    /// Implementation of the view model to select tubes in experiments.
    /// </summary>
    public class TubeSelectorViewModel : ViewModelBase, ITubeSelectorViewModel
    {
        /// <summary>
        /// List of tube rows shown on the screen.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<Tube> tubeListRows;

        /// <summary>
        /// The event aggregator used to send events.
        /// </summary>
        private IEventAggregator eventAggregator;

        /// <summary>
        /// The command to select all tubes.
        /// </summary>
        private RalsatraCommand selectAllTubesCommand;

        /// <summary>
        /// The command to deselect all tubes.
        /// </summary>
        private RalsatraCommand deselectAllTubesCommand;

        /// <inheritdoc />
        public TubeSelectorViewModel(
            IUnityContainer container,
            IEventAggregator eventAggregator)
            : base(container)
        {
            this.EventAggregator = eventAggregator;
            this.CreateLocalCommands();
            this.DisplayName = "Tube Selector";
        }

        /// <inheritdoc />
        protected override void OnActivate()
        {
            base.OnActivate();

            // Enforces the analysis validation handling again. This is necessary in 
            // case that the user returns to a screen that contains a tube selector 
            // after the user has taken a look at Raw Data screen earlier. The window 
            // will no longer met the visibility criteria of the analysis validation 
            // handler. As a result, there would be no reevaluation of the validation 
            // status of the analysis view model.
            this.OnPropertyChanged("IsAnalysisValid");

            // Updates selection of data rows
            foreach (Tube tube in this.FilteredTubeListRows)
            {
                // Listeners attached here must match those removed in OnDeactivate; the set is
                // computed from FilteredTubeListRows both times, so a change to TubeListRows or to
                // a tube's sample type while active leaves handlers on tubes that are no longer in
                // the set.
                tube.PropertyChanged += this.Tube_PropertyChanged;
            }

            // The started and finished events are handled here as well as in this class, so each
            // bulk change removes the listeners and the finished handler adds them back exactly
            // once.
            this.EventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Subscribe(this.DeregistrateSingleTubeSelectionListener);
            this.EventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Subscribe(this.OnTubeSelectionFinished);

            // The tube states may have changed while the screen was inactive and no listeners were
            // attached, so the button states are refreshed on every activation.
            this.ReevaluateCommandsCanExecute();
        }

        /// <inheritdoc />
        protected override void OnDeactivate()
        {
            // Unsubscribing mirrors the subscriptions in OnActivate, so a deactivated selector no
            // longer reacts to selection events from other screens.
            this.EventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Unsubscribe(this.OnTubeSelectionFinished);
            this.EventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Unsubscribe(this.DeregistrateSingleTubeSelectionListener);

            foreach (Tube tube in this.FilteredTubeListRows)
            {
                tube.PropertyChanged -= this.Tube_PropertyChanged;
            }

            base.OnDeactivate();
        }

        /// <inheritdoc />
        public bool IsAnalysisValid
        {
            // Always valid, so this selector never blocks the analysis validation raised in
            // OnActivate.
            get { return true; }
        }

        /// <inheritdoc />
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "RC: No need to change.")]
        public System.Collections.ObjectModel.ObservableCollection<Tube> TubeListRows
        {
            get
            {
                return this.tubeListRows;
            }
            
            set
            {
                // Reference comparison only: assigning the same collection again raises no change
                // notification, even if its content changed.
                if (this.tubeListRows != value)
                {
                    this.tubeListRows = value;
                    this.OnPropertyChanged("TubeListRows");
                }
            }
        }

        /// <summary>
        /// Gets the subset of TubeListRows that should show up on the panel.
        /// This should be everything but tubes with type NTC.
        /// </summary>
        public IEnumerable<Tube> FilteredTubeListRows
        {
            // The filter is evaluated again on every enumeration, so it always reflects the
            // current collection and sample types; it throws if TubeListRows is null or a tube has
            // no Sample.
            get { return this.TubeListRows.Where(t => t.Sample.SampleType != SampleType.NonTemplateControl); }
        }

        /// <inheritdoc />
        private IEventAggregator EventAggregator
        {
            get { return this.eventAggregator; }
            set { this.eventAggregator = value; }
        }

        /// <inheritdoc />
        public void ToggleSelectingRange(Tube startRow, Tube endRow)
        {
            // A click on a single tube takes the simple toggle path instead of the range loop.
            if (startRow == endRow)
            {
                ToggleSelecting(startRow);

                // Update command button states
                this.SelectAllTubesCommand.RaiseCanExecuteChanged();
                this.DeselectAllTubesCommand.RaiseCanExecuteChanged();
            }
            else
            {
                // IndexOf returns -1 for a row that is not in TubeListRows; Skip treats a negative
                // count as zero, so the range then starts at the first row.
                int start = this.tubeListRows.IndexOf(startRow);
                int end = this.tubeListRows.IndexOf(endRow);

                // The user may click the later row first; swapping keeps start no greater than end
                // so Take gets a positive count.
                if (end < start)
                {
                    var temp = end;
                    end = start;
                    start = temp;
                }

                // The whole range follows the state the first clicked tube had before the click,
                // so a range starting on a selected tube clears every tube in it.
                var shouldSelect = !startRow.IsSelected;

                // Indices are positions in TubeListRows; NTC tubes lying between the two
                // clicked rows are left out, as the panel does not show them.
                // Example: start 2, end 5 takes 5 - 2 + 1 = 4 rows, both ends included.
                var selection = this.tubeListRows.Skip(start).Take(end - start + 1)
                    .Where(t => t.Sample.SampleType != SampleType.NonTemplateControl);
                // Publishing the start event unhooks the per-tube listeners before the loop, so
                // the commands are not reevaluated once for every changed tube; the finished event
                // after the loop hooks them again and reevaluates once.
                this.EventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Publish(EmptyEventArgument.Empty);
                foreach (var item in selection)
                {
                    item.IsSelected = shouldSelect;
                }
                this.EventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Publish(EmptyEventArgument.Empty);
                
                // Update command button states
                this.SelectAllTubesCommand.RaiseCanExecuteChanged();
                this.DeselectAllTubesCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Toggles the IsSelected property of a row.
        /// </summary>
        /// <param name="row">
        /// The target row.
        /// </param>
        private void ToggleSelecting(Tube row)
        {
            // The toggle is also wrapped in the started and finished events so the listener cycle
            // stays balanced with the range and bulk paths.
            this.EventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Publish(EmptyEventArgument.Empty);
            row.IsSelected = !row.IsSelected;
            this.EventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Publish(EmptyEventArgument.Empty);
        }

        /// <summary>
        /// Reevaluates all can execute statements of all commands managed
        /// by this view model and its base class.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            this.SelectAllTubesCommand.RaiseCanExecuteChanged();
            this.DeselectAllTubesCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Call back function his method is used by the EventAggregator to signal the finish 
        /// of a tube selection. 
        /// It will trigger the reevaluation of the commands. 
        /// </summary>
        /// <param name="obj"> event data of the event </param>
        private void OnTubeSelectionFinished(EmptyEventArgument obj)
        {
            this.ReevaluateCommandsCanExecute();
            // Listeners are re-attached after the reevaluation, so the reevaluation itself
            // triggers no handler calls.
            this.RegistrateSingleTubeSelectionListener();
        }

        /// <summary>
        /// Registrates a listener on each IsSelected property of each tube.
        /// As soon as the state of any property changes we unregistrate the 
        /// listeners; we do not need to listen again until the selection of 
        /// the single tubes has been finished.
        /// </summary>
        private void RegistrateSingleTubeSelectionListener()
        {
            // Each call adds one more handler per tube; it relies on a matching deregistration
            // having run first, otherwise a tube change reevaluates the commands more than once.
            foreach (var tube in this.FilteredTubeListRows)
            {
                tube.PropertyChanged += this.Tube_PropertyChanged;
            }
        }

        /// <summary>
        /// This is the callback for property changed listeners registrated on
        /// all tubes.
        /// It evaluates the name of the changed property. Any changes are handled only 
        /// if the IsSelected property has changed.
        /// </summary>
        /// <param name="sender"> the item which has been changed </param>
        /// <param name="e"> the property change event arguments </param>
        private void Tube_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to any other tube property are ignored because only IsSelected feeds the
            // command states.
            if (e.PropertyName.Equals("IsSelected"))
            {
                this.ReevaluateCommandsCanExecute();
            }
        }

        /// <summary>
        /// This method deregistrates the listeners on an IsSelected property of each tube.
        /// As soon as the state of any property changes we unregistrate the listeners;
        /// we do not need to listen again until the selection of the single tubes has been 
        /// finished.
        /// </summary>
        /// <param name="obj"> event data of the event </param>
        private void DeregistrateSingleTubeSelectionListener(EmptyEventArgument obj)
        {
            foreach (var tube in this.FilteredTubeListRows)
            {
                tube.PropertyChanged -= this.Tube_PropertyChanged;
            }
        }

        /// <summary>
        /// Gets a command to select all tubes.
        /// </summary>
        public RalsatraCommand SelectAllTubesCommand
        {
            get
            {
                return this.selectAllTubesCommand;
            }

            private set
            {
                this.selectAllTubesCommand = value;
            }
        }

        /// <summary>
        /// Gets a command to deselect all tubes.
        /// </summary>
        public RalsatraCommand DeselectAllTubesCommand
        {
            get
            {
                return this.deselectAllTubesCommand;
            }

            private set
            {
                this.deselectAllTubesCommand = value;
            }
        }

        /// <summary>
        /// Create the commands of this view model and initializes it with the corresponding
        /// methods and scopes.
        /// </summary>
        private void CreateLocalCommands()
        {
            this.SelectAllTubesCommand = new RalsatraCommand(this, this.OnSelectAllTubesCommand, this.OnCanSelectAllTubesCommand);
            this.DeselectAllTubesCommand = new RalsatraCommand(this, this.OnDeselectAllTubesCommand, this.OnCanDeselectAllTubesCommand);
        }

        /// <summary>
        /// It will be called when user interaction occurs. 
        ///  First we send a signal that the tube selection will start.
        ///  This will deactivate the single tube selection listener and 
        ///  prevent intermediate updates. 
        ///  Then we loop over all tubes and deselect them. After the deselection is 
        ///  done we send the signal that the tube selection is finished.
        ///  This will trigger the reevaluation of all commands.
        /// </summary>
        /// <param name="obj"> Command Argument </param>
        private void OnDeselectAllTubesCommand(EmptyCommandArgument obj)
        {
            this.EventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Publish(EmptyEventArgument.Empty);

            // ForEach comes from NHibernate.Linq and runs the assignment on every visible tube;
            // hidden NTC tubes keep their selection.
            this.FilteredTubeListRows.ForEach(t => t.IsSelected = false);

            this.EventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Publish(EmptyEventArgument.Empty);

            // Update command button states
            this.SelectAllTubesCommand.RaiseCanExecuteChanged();
            this.DeselectAllTubesCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// This method is used as criterion whether the deselect all command can be executed or not. 
        /// The deselect all command shall only be executed if at least one tube is selected.
        /// </summary>
        /// <param name="arg"> Command Argument </param>
        /// <returns> boolean wether the command can be executed or not </returns>
        private bool OnCanDeselectAllTubesCommand(EmptyCommandArgument arg)
        {
            // With no visible tubes this returns false, so the button is disabled.
            return this.FilteredTubeListRows.Any(t => t.IsSelected);
        }

        /// <summary>
        /// It will be called when user interaction occurs. 
        /// First we send a signal that the tube selection will start.
        /// This will deactivate the single tube selection listener and 
        /// prevent intermediate updates. 
        /// Then we loop over all tubes and select them. After the selection is 
        /// done we send the signal that the tube selection is finished.
        /// This will trigger the reevaluation of all commands.
        /// </summary>
        /// <param name="obj"> Command Argument </param>
        private void OnSelectAllTubesCommand(EmptyCommandArgument obj)
        {
            this.EventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Publish(EmptyEventArgument.Empty);

            // Only visible tubes are selected, so NTC tubes are never added by this command.
            this.FilteredTubeListRows.ForEach(t => t.IsSelected = true);

            this.EventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Publish(EmptyEventArgument.Empty);

            // Update command button states
            this.DeselectAllTubesCommand.RaiseCanExecuteChanged();
            this.SelectAllTubesCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        ///  This method is used as criterion whether the select all command can be executed or not. 
        ///  The select all command shall only be executed if at least one tube is not selected.
        /// </summary>
        /// <param name="arg"> Command Argument </param>
        /// <returns> boolean wether the command can be executed or not </returns>
        private bool OnCanSelectAllTubesCommand(EmptyCommandArgument arg)
        {
            // With no visible tubes this returns false, so select all is disabled as well.
            return this.FilteredTubeListRows.Any(t => !t.IsSelected);
        }
    }
}
