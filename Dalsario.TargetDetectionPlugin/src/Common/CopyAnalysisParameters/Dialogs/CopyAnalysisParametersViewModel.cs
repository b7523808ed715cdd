/*
 * View model for a dialog that copies analysis parameters from one source target to destination
 * targets the user checks. It listens on the event aggregator for source-target changes addressed
 * to its own analysis controller. On each change it rebuilds a checkbox list of the controller's
 * filtered targets, leaving out the source. It keeps a comma-joined name summary and the OK
 * command's enabled state in step with the checkboxes. OK hands the source and the checked targets
 * to a copy extension taken from the controller, then clears every checkbox. OnPrepare subscribes
 * to the event and OnRelease unsubscribes.
 */
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.CopyAnalysisParameters.Events;
using Dalsario.TargetDetectionPlugin.Common.CopyAnalysisParameters.Extensions;
using Dalsario.TargetDetectionPlugin.Controller;
using Dalsario.TargetDetectionPlugin.Resources;
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Common.CopyAnalysisParameters.Dialogs
{
    public class CopyAnalysisParametersViewModel : ViewModelBase, ICopyAnalysisParametersViewModel
    {
        /// <summary>
        /// Comma-joined names of the checked destinations. It is null when none is checked.
        /// </summary>
        private string _selectedDestinationTargetsNames;
        private bool _isExactlyOneTargetSelected;
        private readonly Microsoft.Practices.Composite.Events.IEventAggregator _eventAggregator;
        /// <summary>
        /// Source target whose parameters are copied. It is set only from the selected-target
        /// event.
        /// </summary>
        private Dalsario.ObjectModel.Experiment.Target _selectedTarget;
        /// <summary>
        /// Copy extension obtained from the controller in the constructor. The OK command delegates
        /// the actual copy to it.
        /// </summary>
        private ICopyAnalysisParametersACE _copyAnalysisParametersAce;
        private SelectableTarget _selectableTarget;
        private ObservableCollection<SelectableTarget> _possibleDestinationTargets;
        private IQuantificationAnalysisControllerBase _analysisController;
        private RalsatraCommand _okCommand;

        public CopyAnalysisParametersViewModel(IUnityContainer container,
            ITargetDetectionAnalysisController analysisController, Microsoft.Practices.Composite.Events.IEventAggregator eventAggregator)
            : base(container)
        {
            DisplayName = Labels.DisplayName_CopyAnalysisParametersViewModel;
            AnalysisController = analysisController;
            _copyAnalysisParametersAce = analysisController.GetExtension<ICopyAnalysisParametersACE>();
            _eventAggregator = eventAggregator;
            
            CreateLocalCommands();

            PossibleDestinationTargets = new ObservableCollection<SelectableTarget>();
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();
            
            // The filter passes only events whose controller id matches this dialog's controller,
            // so other analyses' events are ignored. The handler runs on the publishing thread.
            // Passing false asks the aggregator not to keep this subscriber alive through the
            // subscription.
            _eventAggregator.GetEvent<AnalysisParameterSelectedTargetChanged>().Subscribe(OnAnalysisParameterSelectedTargetChanged, Microsoft.Practices.Composite.Events.ThreadOption.PublisherThread,false,
                args => args.AnalysisControllerId == AnalysisController.UniqueId);
        }

        protected override void OnRelease()
        {
            // Pairs with the subscription in OnPrepare, so a released dialog stops reacting to
            // target changes.
            _eventAggregator.GetEvent<AnalysisParameterSelectedTargetChanged>().Unsubscribe(OnAnalysisParameterSelectedTargetChanged);
            base.OnRelease();
        }

        private void OnAnalysisParameterSelectedTargetChanged(AnalysisParameterSelectedTargetChangedArgs obj)
        {
            // The reference check skips the rebuild when the same object is published again, which
            // would otherwise wipe the user's checkboxes.
            if (!ReferenceEquals(_selectedTarget, obj.SelectedTarget))
            {
                _selectedTarget = obj.SelectedTarget;
                // The list is rebuilt before the names are recomputed because the names are read
                // from the new list. New items start unchecked, so here the summary normally
                // resets to null.
                UpdatePossibleDestinationTargets();
                UpdateSelectedDestinationTargetsNames();
            }
        }

        public SelectableTarget SelectableTarget
        {
            get
            {
                return _selectableTarget;
            }
            set
            {
                _selectableTarget = value;
            }
        }

        public virtual ObservableCollection<SelectableTarget> PossibleDestinationTargets
        {
            get
            {
                return _possibleDestinationTargets;
            }
            private set
            {
                _possibleDestinationTargets = value;
            }
        }

        public IQuantificationAnalysisControllerBase AnalysisController
        {
            get
            {
                return _analysisController;
            }

            set
            {
                _analysisController = value;
            }
        }

        public virtual string SelectedDestinationTargetsNames
        {
            get
            {
                return _selectedDestinationTargetsNames;
            }
            private set
            {
                if (_selectedDestinationTargetsNames != value)
                {
                    _selectedDestinationTargetsNames = value;
                    OnPropertyChanged(() => SelectedDestinationTargetsNames);
                }
            }
        }

        public bool IsExactlyOneTargetSelected
        {
            get
            {
                return _isExactlyOneTargetSelected;
            }
            private set
            {
                if (_isExactlyOneTargetSelected != value)
                {
                    _isExactlyOneTargetSelected = value;
                    OnPropertyChanged(() => IsExactlyOneTargetSelected);
                }   
            }
        }

        private void UpdatePossibleDestinationTargets()
        {
            // Handlers are detached from the old items before clearing, so discarded targets no
            // longer call back into this view model.
            PossibleDestinationTargets.ForEach(x => { x.PropertyChanged -= PossibleDestinationTarget_PropertyChanged; });
            PossibleDestinationTargets.Clear();
            // The source is excluded with Equals. For example, filtered targets A, B and C with
            // source B give the list A and C.
            foreach(var target in AnalysisController.GetFilteredTargets().Where(target => !target.Equals(_selectedTarget)).Select(target => new SelectableTarget(target)))
            {
                target.PropertyChanged += PossibleDestinationTarget_PropertyChanged;
                PossibleDestinationTargets.Add(target);    
            }
            // The flag is true whenever a source target has been set and false when the event
            // carried null.
            IsExactlyOneTargetSelected = _selectedTarget != null;
        }

        protected void PossibleDestinationTarget_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsSelected changes matter here. They refresh the name summary and make OK
            // re-evaluate whether any destination is checked.
            if(e.PropertyName.Equals(PropertyHelper.GetPropertyName<SelectableTarget>(targetModel=> targetModel.IsSelected)))
            {
                UpdateSelectedDestinationTargetsNames();
                OkCommand.RaiseCanExecuteChanged();
            }
        }

        private void UpdateSelectedDestinationTargetsNames()
        {
            // The summary is reset to null and then rebuilt by appending. With A and C checked in
            // list order it becomes "A", then "A" plus the separator plus "C". Each step assigns
            // the property, so listeners get a change notification for each checked item.
            SelectedDestinationTargetsNames = null;
            foreach (var possibleDestinationTarget in PossibleDestinationTargets.Where(possibleDestinationTarget => possibleDestinationTarget.IsSelected))
            {
                // IsNullOrEmpty also treats an empty first name as no prefix, so the next name
                // replaces it without a leading separator.
                if (String.IsNullOrEmpty(SelectedDestinationTargetsNames))
                {
                    SelectedDestinationTargetsNames = possibleDestinationTarget.Target.Name;
                }
                else
                {
                    SelectedDestinationTargetsNames = SelectedDestinationTargetsNames + Labels.CommaSeparator + possibleDestinationTarget.Target.Name;
                }
            }
        }

	    public RalsatraCommand OkCommand
	    {
		    get { return _okCommand; }
		    private set { _okCommand = value; }
	    }
        
        private void CreateLocalCommands()
        {
            // The wait cursor stays on while the command executes.
            OkCommand = new RalsatraCommand(this, OnOkCommandAsync, OnOkCommandCanExecute){SetWaitCursorDuringExecution = true};
        }

        /// <summary>
        /// The copy is awaited first, then every checkbox is cleared. Through the PropertyChanged
        /// handlers, clearing the checkboxes empties the name summary and disables OK again.
        /// </summary>
        private async void OnOkCommandAsync(EmptyCommandArgument arg)
        {
            // Only the checked destinations are passed along with the source.
            await _copyAnalysisParametersAce.CopyAnalysisParameterAsync(_selectedTarget, PossibleDestinationTargets.Where(x => x.IsSelected).Select(x => x.Target));
            PossibleDestinationTargets.AsParallel().ForEach(x => { x.IsSelected = false; });
        }

        private bool OnOkCommandCanExecute(EmptyCommandArgument arg)
        {
            // OK is enabled only while at least one destination is checked. An empty list keeps it
            // disabled.
            return PossibleDestinationTargets.Any(x => x.IsSelected);
        }
    }
}
