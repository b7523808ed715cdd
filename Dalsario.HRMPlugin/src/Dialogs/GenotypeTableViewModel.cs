/*
 * Backs an editable table of genotypes for the currently selected target, and lets commands add
 * genotypes up to a fixed maximum or remove them. The selected target is the main shared state: it
 * is set only when a target-changed event arrives, and every genotype property looks up the
 * target's group again through the genotype groups service on each read. OnPrepare subscribes to
 * four aggregator events and attaches a PropertyChanged handler to existing genotypes, and
 * OnRelease detaches the same handlers, so the two must run as a pair. Every change asks the
 * controller to recompute analysis validity and raises property notifications so bound views read
 * the values again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Common.Events;
using Dalsario.HRMPlugin.Controller;
using Dalsario.HRMPlugin.ContainerObject;
using Dalsario.HRMPlugin.Events;
using Dalsario.HRMPlugin.ObjectModel;
using Dalsario.HRMPlugin.Resources;
using Dalsario.HRMPlugin.Services;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.ObjectModel.Experiment;
using Xceed.Wpf.Toolkit;
using ConstantValues = Dalsario.Infrastructure.Resources.ConstantValues;

namespace Dalsario.HRMPlugin.Dialogs
{
    public partial class GenotypeTableViewModel : ViewModelBase, IGenotypeTableViewModel
    {
        #region constants
        /// <summary>
        /// Upper bound on genotypes per target group; because IsMaxGenotypesDefined compares with
        /// &gt;=, a group holding 10 genotypes blocks further additions, while 9 still allows one
        /// more.
        /// </summary>
        private const int MaxGenotypeConst = 10;

        #endregion

        #region members
        private readonly IHRMPluginAnalysisController _HRMPluginAnalysisController;
        private readonly IEventAggregator _eventAggregator;
        private readonly IGenotypeGroupsService _genotypeGroupsService;
        /// <summary>
        /// Filled each time the AvailableColors getter runs; OnNewGenotypeCommand draws the colour
        /// for a new genotype from this collection.
        /// </summary>
        private ObservableCollection<ColorItem> _availableColorsForColorPicker;
        /// <summary>
        /// Assigned only in OnTargetDataChanged; genotype lookups, the commands and the tube menu
        /// all work against this value.
        /// </summary>
        private Target _selectedTarget;
        /// <summary>
        /// Replaced with a new collection by CreateMenuItemsWithTubes each time a genotype's tube
        /// menu is built.
        /// </summary>
        private ObservableCollection<TubeComboContainer> _availableTubesContainers;
        #endregion

        #region properties

        /// <summary>
        /// Gets all Genotypes of the genotype group of the current analyzed target
        /// </summary>
        public ObservableCollection<Genotype> AllGenotypes
        {
            get
            {
                // The group is resolved on every read rather than cached, so the result follows
                // the current _selectedTarget.
                GenotypeGroup genotypesGroup = GetGenotypesGroupForTarget(_selectedTarget);
                return genotypesGroup.Genotypes;
            }
        }

        public bool AnyTargetExists
        {
            get
            {
                // True when the controller's filtered target list has at least one entry; it gates
                // IsTableEmpty and the add command's CanExecute.
                return _HRMPluginAnalysisController.GetFilteredTargets().Count > 0;
            }

        }

        /// <summary>
        /// Gets the available colors for color picker.
        /// </summary>
        /// <value>
        /// The available colors for color picker.
        /// </value>
        public ObservableCollection<ColorItem> AvailableColors
        {
            // The getter also stores the palette in the backing field, so reading this property is
            // what gives OnNewGenotypeCommand its colour source.
            get { return _availableColorsForColorPicker = ConstantValues.AvailableColorsForColorPicker; }   
        }

        public ObservableCollection<TubeComboContainer> AvailableTubesContainers
        {
            get
            {
                return _availableTubesContainers;
            }
            private set
            {
                _availableTubesContainers = value;
            }
        }

        public ObservableCollection<Genotype> Genotypes
        {
            get { return GetGenotypesGroupForTarget(_selectedTarget).Genotypes; }      
        }

        public bool IsMaxGenotypesDefined
        {
            // Example: 9 genotypes gives false and 10 gives true, and true turns the add command
            // off.
            get { return GetGenotypesGroupForTarget(_selectedTarget).Genotypes.Count >= MaxGenotypeConst; }
        }

        public bool IsTableEmpty
        {
            // Because of the short-circuit, Genotypes is not read when no target exists, and the
            // empty-table state then reports false.
            get { return AnyTargetExists && Genotypes.Count == 0; }

        }

        /// <summary>
        /// Gets the standard colors for color picker.
        /// </summary>
        /// <value>
        /// The standard colors for color picker.
        /// </value>
        public ObservableCollection<ColorItem> StandardColors
        {
            get { return ConstantValues.StandardColorsForColorPicker; }
        }

        /// <summary>
        /// Gets the currently selected target.
        /// </summary>
        public Target Target
        {
            get { return _selectedTarget; }
        }

        #endregion

        #region eventhandling

        /// <summary>
        /// Called when a property has changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The argument containing the changed properties.</param>
        private void OnGenotypePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args != null)
            {
                // Only a Name change reacts here, and other genotype property changes are ignored.
                // The name string is taken from an expression, so it stays in step with the
                // property.
                if (args.PropertyName.Equals(PropertyHelper.GetPropertyName<Genotype>(g => g.Name)))
                {
                    RaiseGenotypeChangedEvent(sender as Genotype, DataChangedOperation.Updated);
                    // A rename can change analysis validity, so the controller recomputes it
                    // before the views are notified.
                    _HRMPluginAnalysisController.UpdateIsAnalysisValid();
                    OnPropertyChanged(PropertyHelper.GetPropertyName<GenotypeTableViewModel>(t => AllGenotypes));
                }
            }
        }

        public void CreateMenuItemsWithTubes(Genotype genotype)
        {
            // Collects the tubes that other genotypes of the current group already hold. The
            // edited genotype is excluded so its own tubes do not count as taken by someone else.
            var allTubes = Genotypes.Except(new List<Genotype>{genotype}).SelectMany(g => g.Tubes).ToList();

            // Built fresh on every call; when the experiment has no runs the new list stays empty.
            AvailableTubesContainers = new ObservableCollection<TubeComboContainer>();

            if (_HRMPluginAnalysisController.Experiment.Runs.Count > 0)
            {
                // Only the first run's tubes are offered.
                ObservableCollection<Tube> runTubes = _HRMPluginAnalysisController.Experiment.Runs[0].Tubes;
                // Keeps tubes whose sample is in use and that have an acquisition for the selected
                // target.
                IEnumerable<Tube> tubesWithSelectedTarget = runTubes.Where(t => t.Sample.SampleType != SampleType.NotInUse && (t.AcquisitionInformations.Any(a => a.Target.Equals(_selectedTarget))));
                foreach (Tube currentTube in tubesWithSelectedTarget)
                {
                    // The last argument is true when no other genotype claims the tube. Example: a
                    // tube assigned to genotype B while A is being edited gets false, and a tube
                    // held only by A gets true.
                    TubeComboContainer tubeComboContainer = new TubeComboContainer(_HRMPluginAnalysisController, genotype, currentTube, !allTubes.Contains(currentTube));
                    AvailableTubesContainers.Add(tubeComboContainer);
                }

                OnPropertyChanged(PropertyHelper.GetPropertyName<GenotypeTableViewModel>(t => AvailableTubesContainers));
            }
        }

        /// <summary>
        /// Called when the a tube was assigned to a genotype.
        /// </summary>
        /// <param name="args">The <see cref="GenotypeTubesChangedEventArgs"/> instance containing the event data.</param>
        private void OnGenotypeTubesChanged(GenotypeTubesChangedEventArgs args)
        {
            // Acts only on a notification with exactly one changed object whose entity is a
            // Genotype; batches and other entity types are ignored.
            if (args.DataChangedObjects != null && args.DataChangedObjects.Count == 1 && args.DataChangedObjects[0].Entity is Genotype)
            {
                ((Genotype)args.DataChangedObjects[0].Entity).RefreshTubeProperty();

               _HRMPluginAnalysisController.UpdateIsAnalysisValid();
            }
        }


        private void OnSampleDataImported(Ralsatra.ApplicationFramework.Foundation.Events.EmptyEventArgument obj)
        {
            if (_HRMPluginAnalysisController.HRMPluginAnalysis.GenotypeGroups != null)
            {
                foreach (GenotypeGroup genotypeGroup in _HRMPluginAnalysisController.HRMPluginAnalysis.GenotypeGroups)
                {
                    // Clears the tube assignments of every genotype in every group, not just the
                    // selected target's group.
                    genotypeGroup.Genotypes.ForEach(ge => ge.Tubes.Clear());    
                }

                _HRMPluginAnalysisController.UpdateIsAnalysisValid();
            }
        }

        /// <summary>
        /// Called when the target in the top level window has changed.
        /// </summary>
        /// <param name="args">The <see cref="SelectedTargetChangedEventArgument"/> instance containing the event data.</param>
        private void OnTargetDataChanged(SelectedTargetChangedEventArgument args)
        {
            // Skips null targets, targets with an empty name and reselection of the current
            // target, so notifications fire only on a real change.
            if (args.Target != null && !String.IsNullOrEmpty(args.Target.Name) && !args.Target.Equals(_selectedTarget))
            {
                _selectedTarget = args.Target;
                // Each of these properties derives from _selectedTarget, so all are announced
                // again for the new target.
                OnPropertyChanged(PropertyHelper.GetPropertyName<GenotypeTableViewModel>(g => Target));
                OnPropertyChanged(PropertyHelper.GetPropertyName<GenotypeTableViewModel>(g => Genotypes));
                OnPropertyChanged(PropertyHelper.GetPropertyName<GenotypeTableViewModel>(g => IsTableEmpty));
                OnPropertyChanged(PropertyHelper.GetPropertyName<GenotypeTableViewModel>(g => AnyTargetExists));
                OnPropertyChanged(PropertyHelper.GetPropertyName<GenotypeTableViewModel>(g => IsMaxGenotypesDefined));
                OnPropertyChanged(PropertyHelper.GetPropertyName<GenotypeTableViewModel>(g => AllGenotypes));
            }
        }

        /// <summary>
        /// Called when tubes the view model depends on changed.
        /// </summary>
        private void OnTubesChanges(ControllerIdArgument obj)
        {
            if (_HRMPluginAnalysisController.HRMPluginAnalysis.GenotypeGroups != null)
            {
                foreach (GenotypeGroup genotypeGroup in _HRMPluginAnalysisController.HRMPluginAnalysis.GenotypeGroups)
                {
                    // Re-resolves each group's tube references after tube information changes, and
                    // analysis validity is recomputed afterwards.
                    genotypeGroup.RefreshReferencesTubes();
                }
                _HRMPluginAnalysisController.UpdateIsAnalysisValid();
            }

        }

        #endregion

        #region lifecycle

        /// <summary>
        /// Called when this instance has been prepared.
        /// </summary>
        protected override void OnPrepare()
        {
            // The base preparation runs first, then the subscriptions and genotype hooks below are
            // added.
            base.OnPrepare();

            //Subscribe to necessary Application-wide events
            _eventAggregator.GetEvent<SelectedTargetChangedEvent>().Subscribe(OnTargetDataChanged);
            // These handlers are removed in OnRelease with the same delegates, and each Subscribe
            // here needs its matching Unsubscribe there.
            _eventAggregator.GetEvent<GenotypeTubesChangedEvent>().Subscribe(OnGenotypeTubesChanged);
            _eventAggregator.GetEvent<Dalsario.Infrastructure.Events.Process.SampleDataImported>().Subscribe(OnSampleDataImported);
            _eventAggregator.GetEvent<TubeInformationChangedEvent>().Subscribe(OnTubesChanges);

            if (_HRMPluginAnalysisController.HRMPluginAnalysis.GenotypeGroups != null)
            {
                foreach (GenotypeGroup genotypeGroup in _HRMPluginAnalysisController.HRMPluginAnalysis.GenotypeGroups)
                {
                    // Hooks genotypes that already exist. Genotypes added later are hooked in
                    // OnNewGenotypeCommand, and removed ones are unhooked in
                    // OnRemoveGenotypeCommand.
                    genotypeGroup.Genotypes.ForEach(g => g.PropertyChanged += OnGenotypePropertyChanged);
                }
            }
        }

        /// <summary>
        /// Called when this instance has been updated.
        /// </summary>
        protected override void OnActivate()
        {
            // Runs the same tube-reference refresh as OnTubesChanges, so tube data is current
            // before the table is notified.
            if (_HRMPluginAnalysisController.HRMPluginAnalysis.GenotypeGroups != null)
            {
                foreach (GenotypeGroup genotypeGroup in _HRMPluginAnalysisController.HRMPluginAnalysis.GenotypeGroups)
                {
                    genotypeGroup.RefreshReferencesTubes();
                }
                _HRMPluginAnalysisController.UpdateIsAnalysisValid();
            }

            // The table notifications are raised before the base activation runs.
            RefreshGenotypeTable();
            base.OnActivate();
        }

        /// <summary>
        /// Called when this instance is releasing.
        /// </summary>
        protected override void OnRelease()
        {
            _eventAggregator.GetEvent<SelectedTargetChangedEvent>().Unsubscribe(OnTargetDataChanged);
            _eventAggregator.GetEvent<GenotypeTubesChangedEvent>().Unsubscribe(OnGenotypeTubesChanged);
            _eventAggregator.GetEvent<Dalsario.Infrastructure.Events.Process.SampleDataImported>().Unsubscribe(OnSampleDataImported);
            _eventAggregator.GetEvent<TubeInformationChangedEvent>().Unsubscribe(OnTubesChanges);

            if (_HRMPluginAnalysisController.HRMPluginAnalysis.GenotypeGroups != null)
            {
                foreach (GenotypeGroup genotypeGroup in _HRMPluginAnalysisController.HRMPluginAnalysis.GenotypeGroups)
                {
                    // Detaching matters because an attached handler keeps this view model
                    // reachable from every genotype that still holds it.
                    genotypeGroup.Genotypes.ForEach(g => g.PropertyChanged -= OnGenotypePropertyChanged);
                }
            }
            base.OnRelease();
        }

        #endregion

        #region commands

        /// <summary>
        /// Gets or sets the AddNewGenotypeCommand command.
        /// </summary>
        /// <value>
        /// The AddNewGenotypeCommand command.
        /// </value>
        public RalsatraCommand AddNewGenotypeCommand { get; private set; }
        /// <summary>
        /// Gets or sets the RemoveGenotypeCommand command.
        /// </summary>
        /// <value>
        /// The RemoveGenotypeCommand command.
        /// </value>
        public RalsatraParameterCommand<Genotype> RemoveGenotypeCommand { get; private set; }

        /// <summary>
        /// Called when RemoveGenotypeCommand is executed.
        /// </summary>
        /// <param name="genotype">The Genotype to remove from the table.</param>
        private void OnRemoveGenotypeCommand(Genotype genotype)
        {
            // Removal does nothing when the analysis has no group for the current target.
            if (!IsAnalysisContainsTarget(_selectedTarget))
            {
                return;
            }
            // The handler is detached before removal so a genotype that has left the table no
            // longer reports renames here.
            genotype.PropertyChanged -= OnGenotypePropertyChanged;
            GenotypeGroup genotypeGroup = GetGenotypesGroupForTarget(_selectedTarget);
            genotypeGroup.Genotypes.Remove(genotype);

            _HRMPluginAnalysisController.UpdateIsAnalysisValid();
            OnPropertyChanged(PropertyHelper.GetPropertyName<GenotypeTableViewModel>(g => IsTableEmpty));
            OnPropertyChanged(PropertyHelper.GetPropertyName<GenotypeTableViewModel>(g => AnyTargetExists));
            OnPropertyChanged(PropertyHelper.GetPropertyName<GenotypeTableViewModel>(g => IsMaxGenotypesDefined));
            OnPropertyChanged(PropertyHelper.GetPropertyName<GenotypeTableViewModel>(g => AllGenotypes));

            // The deletion event is published after the group has already dropped the genotype,
            // and it still carries that genotype object.
            RaiseGenotypeChangedEvent(genotype, DataChangedOperation.Deleted);
            // A removal can bring the count below the maximum, so the add command's CanExecute is
            // evaluated again.
            AddNewGenotypeCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Called when AddNewGenotypeCommand is executed.
        /// </summary>
        /// <param name="empty">The empty.</param>
        private void OnNewGenotypeCommand(EmptyCommandArgument empty)
        {
            if (!IsAnalysisContainsTarget(_selectedTarget))
            {
                return;
            }

            // Refills the palette when it is empty so the random index below has at least one
            // entry to choose from.
            if (_availableColorsForColorPicker.Count == 0)
            {
                _availableColorsForColorPicker = ConstantValues.AvailableColorsForColorPicker;
            }
            // A new Random is created on each call, and Next(Count) yields an index from 0 to
            // Count-1. With 12 colours, for example, any index from 0 to 11 can be chosen.
            var random = new Random();
            
            var color = _availableColorsForColorPicker[random.Next(_availableColorsForColorPicker.Count)].Color; 
            // A new genotype starts with an empty name and the RGB channels of the chosen colour.
            Genotype genotype = new Genotype(String.Empty, color.R, color.G, color.B);
            // Adding publishes no GenotypeChangedEvent here; the first one for this genotype comes
            // from OnGenotypePropertyChanged when its name is set.
            genotype.PropertyChanged += OnGenotypePropertyChanged;
            GenotypeGroup genotypeGroup = GetGenotypesGroupForTarget(_selectedTarget);
            genotypeGroup.Genotypes.Add(genotype);

            _HRMPluginAnalysisController.UpdateIsAnalysisValid();
            OnPropertyChanged(PropertyHelper.GetPropertyName<GenotypeTableViewModel>(g => IsTableEmpty));
            OnPropertyChanged(PropertyHelper.GetPropertyName<GenotypeTableViewModel>(g => AnyTargetExists));
            OnPropertyChanged(PropertyHelper.GetPropertyName<GenotypeTableViewModel>(g => IsMaxGenotypesDefined));
            // After the tenth genotype is added, IsMaxGenotypesDefined becomes true and this call
            // disables the add command.
            AddNewGenotypeCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Determines whether AddNewGenotypeCommand can be executed.
        /// </summary>
        /// <param name="emptyCommandArgument">The EmptyCommandArgument.</param>
        /// <returns>True if AddNewGenotypeCommand can be executed, false if not.</returns>
        private bool OnCanEecuteAddNewGenotypeCommand(EmptyCommandArgument emptyCommandArgument)
        {
            // Adding is allowed only below the maximum and while at least one filtered target
            // exists.
            return !IsMaxGenotypesDefined && AnyTargetExists;
        }
        #endregion

        #region methods

        /// <summary>
        /// Determines whether the target is part of the plugin analysis.
        /// </summary>
        /// <param name="target">The target to check.</param>
        /// <returns>True if the target is part of the plugin analysis, false if not.</returns>
        private bool IsAnalysisContainsTarget(Target target)
        {
            if (_HRMPluginAnalysisController.HRMPluginAnalysis.GenotypeGroups == null)
            {
                return false;
            }
            // Membership is tested with Contains against the targets of all groups, so it depends
            // on Target's equality.
            var availableTargets = _HRMPluginAnalysisController.HRMPluginAnalysis.GenotypeGroups.Select(g => g.Target);
            return availableTargets.Contains(target);
        }

        /// <summary>
        /// Gets the genotypes group for target.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <returns>The GenotypeGroup of the given target</returns>
        private GenotypeGroup GetGenotypesGroupForTarget(Target target)
        {  
            // Passes the whole analysis and the target to the service, which picks the group;
            // every genotype property and both commands go through here.
            return _genotypeGroupsService.GetGenotypesGroupForTarget(_HRMPluginAnalysisController.HRMPluginAnalysis, target);
        }

        /// <summary>
        /// Raises the genotype changed event.
        /// </summary>
        /// <param name="genotype">The genotype.</param>
        /// <param name="operation">The operation executed with the object.</param>
        private void RaiseGenotypeChangedEvent(Genotype genotype, DataChangedOperation operation)
        {
            List<ChangedObject> changedObjects = new List<ChangedObject>();
            // The changed genotype is tagged with the selected target's acquisition point id, and
            // the published arguments name the controller's UniqueId as the source.
            string[] acquisitionPointIds = new[] { _selectedTarget.AcquisitionPointId };
            changedObjects.Add(new ChangedObject(genotype, operation, acquisitionPointIds));
            _eventAggregator.GetEvent<GenotypeChangedEvent>().Publish(new DataChangedEventArgs(changedObjects, _HRMPluginAnalysisController.UniqueId));
        }

        /// <summary>
        /// Refreshes the genotype table.
        /// </summary>
        private void RefreshGenotypeTable()
        {
            // Raises only these three notifications; IsMaxGenotypesDefined and AllGenotypes are
            // not announced on activation.
            OnPropertyChanged(PropertyHelper.GetPropertyName<GenotypeTableViewModel>(g => AnyTargetExists));
            OnPropertyChanged(PropertyHelper.GetPropertyName<GenotypeTableViewModel>(g => Genotypes));
            OnPropertyChanged(PropertyHelper.GetPropertyName<GenotypeTableViewModel>(g => IsTableEmpty));
        }
        #endregion
    }
}
