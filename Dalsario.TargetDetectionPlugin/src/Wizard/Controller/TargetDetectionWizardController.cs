/*
 * Holds the experiment and target detection analysis that a wizard works on, and writes the
 * wizard's tube edits back to them. AssignExperimentToController clones the incoming experiment,
 * records its carrier and reaction volume, and then calls CreateEmptyAnalysisInController. That
 * method finds or adds the analysis, initializes the assay assignment, announces the analysis as
 * Added and validates it. Per-tube edits collect in the temporary assay assignment list, and
 * ApplySettingsToAnalysis maps them onto the first run's tubes before handing the settings to the
 * analysis controller. HasExperimentContentChanged compares the working state against a snapshot
 * taken at assignment, and every event published here carries UniqueId.
 */
namespace Dalsario.TargetDetectionPlugin.Wizard.Controller {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Collections.ObjectModel;

	using Microsoft.Practices.ObjectBuilder2;
	using Microsoft.Practices.Unity;

	using Ralsatra.ApplicationFramework.Foundation.Services;
	using Ralsatra.ApplicationFramework.Internationalization;
	using Ralsatra.ApplicationFramework.DataExchange.ObjectModel;
	using Ralsatra.ApplicationFramework.Foundation.Model;
	using Ralsatra.ApplicationFramework.Presentation.Converters;

	using Dalsario.AnalysisLibrary.Services;
	using Dalsario.Infrastructure.Enums;
	using Dalsario.Infrastructure.Extensions;
	using Dalsario.Infrastructure.Interfaces;
	using Dalsario.Infrastructure.Resources;
	using Dalsario.ObjectModel.Analysis;
	using Dalsario.ObjectModel.Experiment;
	using Dalsario.TargetDetectionPlugin.Common.ContainerObjects;
	using Dalsario.TargetDetectionPlugin.Common.Events;
	using Dalsario.TargetDetectionPlugin.Common.Extensions;
	using Dalsario.TargetDetectionPlugin.Common.Services;
	using Dalsario.TargetDetectionPlugin.Controller;
	using Dalsario.TargetDetectionPlugin.DataTypes;
	using Dalsario.TargetDetectionPlugin.ObjectModel;
	using Dalsario.TargetDetectionPlugin.ObjectModel.QdefFile;
	using Dalsario.TargetDetectionPlugin.Services;
	using Dalsario.TargetDetectionPlugin.Wizard.Events;
	using Dalsario.TargetDetectionPlugin.Wizard.Services;

	using Xceed.Wpf.Toolkit;
    
	public partial class TargetDetectionWizardController : ServiceBase, ITargetDetectionWizardController {

		#region Private Members
		/// <summary>
		/// Supplies UniqueId, which is stamped on every data-changed and validation event this
		/// class publishes.
		/// </summary>
		private readonly int UniqueIDAllocator;

		private readonly IMappedTargetService MappedTargetService;
		private readonly ITargetDetectionInitializationService TargetDetectionInitializationService;
		private readonly ITargetDetectionSettingsValidationService TargetDetectionSettingsValidationService;
		private readonly ITargetDetectionAcquisitionAndTargetOperationService TargetDetectionAcquisitionAndTargetOperationService;
		private readonly IChannelController ChannelController;
		private readonly IExtendedTemplateSummaryGeneratorService ExtendedTemplateSummaryGeneratorService;
		private readonly IAnalysisNamingService AnalysisNamingService;
		private readonly IAcquisitionsEponym AcquisitionsEponym;
		private readonly IConstantsService ConstantsService;
		private readonly RunProfileInformationService RunProfileInformationService;
		private readonly IAssayRuleInformationService AssayRuleInformationService;
		private readonly IRoleService RoleService;
		private readonly ICloningBySerializingService CloningBySerializingService;
		private readonly ITubesUpdateService TubesUpdateService;
		private readonly IColorsAssignerService ColorsAssignerService;
		private readonly IAssayAssignmentInitializationService AssayAssignmentInitializationService;		

		private readonly ITargetDetectionSettingsUpdateService TargetDetectionSettingsUpdateService;
		private readonly AttributedEnumValueToStringConverter _attributedEnumValueToStringConverter = new AttributedEnumValueToStringConverter();

		private ITargetDetectionAnalysisController TargetDetectionAnalysisController;
		/// <summary>
		/// Filled only when CreateEmptyAnalysisInController finds an existing target detection
		/// analysis; it is built from the Experiment property.
		/// </summary>
		private Dictionary<Target, string> TargetsSourceId;
		/// <summary>
		/// Returned by GetTargetDetectionSettings and passed on by ApplySettingsToAnalysis.
		/// AssignAnalysisController stores a deep clone here, while TryAssignAnalysisToController
		/// and CreateEmptyAnalysisInController store the analysis's own settings instance.
		/// </summary>
		private TargetDetectionSettings OriginalTargetDetectionSettings;
		private ObservableCollection<QIAgilitySampleDetails> _SampleDetails;
		private ObservableCollection<ProcessLog> _RalsatraWorkflow;
		// This is used to compare differences between the experiment in the controller's TargetDetectionAnalysisController with the current object via HasExperimentContentChanged()
		private Experiment OriginalExperiment;
		/// <summary>
		/// Carrier (Item1) and reaction volume (Item2) as they were when
		/// AssignExperimentToController ran; RotorHasChanged and InitialReactionVolume compare
		/// against or return these.
		/// </summary>
		private Tuple<string, double?> OriginalRunProfileCarrierReactionVolumeTuple;
		/// <summary>
		/// When true, RotorHasChanged reports true even if the carrier is unchanged.
		/// </summary>
		private bool _isNotificationForSampleChangeExpected;
        /// <summary>
        /// Pending per-tube edits (tube position, sample name and type, upstream status,
        /// assignment). MapAssayAssignmentToExistingTubes writes them into the tubes, and both
        /// Validate calls receive the list.
        /// </summary>
        private List<TemporaryAssayAssignmentInformation> _temporaryAssayAssignmentInformationList;
        private bool _assayGroupsDataLocked;
        private bool _targetAndAssaysDataLocked;

        
		#endregion

		#region Public Members
		/// <summary>
		/// Returns 0 before any experiment is assigned; afterwards it returns the recorded volume,
		/// which may itself be null.
		/// </summary>
		public double? InitialReactionVolume { get { return OriginalRunProfileCarrierReactionVolumeTuple == null ? 0 : OriginalRunProfileCarrierReactionVolumeTuple.Item2; } }

		public int UniqueId { get { return UniqueIDAllocator; } }
		public Experiment Experiment { get; private set; }
		public TargetDetectionAnalysis Analysis { get; private set; }
		public bool UseExistingExperiment { get; set; }
		public bool AccessRestricted {
			// The role check runs only on the first read; later reads return the cached result
			// even if the role changes.
			get { return (!_AccessRestricted.HasValue) ? (bool)(_AccessRestricted = !RoleService.IsAdminOrService()) : (bool)_AccessRestricted; } // Hack because the attribute is used mutiple times in binding
		}
		private bool? _AccessRestricted = null;

		public Modification QdefFileHeader { get; set; }
		public ObservableCollection<QIAgilitySampleDetails> SampleDetails {
			get { return _SampleDetails; }
		}
		public ObservableCollection<ProcessLog> RalsatraWorkflow {
			get { return _RalsatraWorkflow; }
		}
		public bool QdefFileImported {
			get { return QdefFileHeader != null; }
		}
		public string SelectedQdefFileName { get; set; }
		/// <summary>
		/// Reading this before AssignExperimentToController has stored the tuple throws a
		/// NullReferenceException. Example: recorded carrier "A" and current carrier "B" gives
		/// true.
		/// </summary>
		public bool RotorHasChanged {
			get { return !OriginalRunProfileCarrierReactionVolumeTuple.Item1.Equals(Experiment.RunProfile.Carrier) || _isNotificationForSampleChangeExpected; }
		}
		public List<TemporaryAssayAssignmentInformation> TemporaryAssayAssignmentInformationList {
			get { return this._temporaryAssayAssignmentInformationList; }
		}
		#endregion

		#region Public Methods
		public void ClearExternalValidationResults() {
			TargetDetectionSettingsValidationService.ClearValidationResults(Analysis);
		}
        
		/// <summary>
		/// Takes the experiment and analysis from the analysis controller and keeps deep clones of
		/// the experiment and settings as the baseline. Assay assignment is initialized before
		/// validation, which runs with true as its last argument.
		/// </summary>
		public void AssignAnalysisController(ITargetDetectionAnalysisController targetDetectionAnalysisController) {
            this.TargetDetectionAnalysisController = targetDetectionAnalysisController;
			Experiment = TargetDetectionAnalysisController.Experiment;
			OriginalExperiment = Experiment.DeepClone();
			Analysis = TargetDetectionAnalysisController.TargetDetectionAnalysis;
			OriginalTargetDetectionSettings = Analysis.TargetDetectionSettings.DeepClone();

			AssayAssignmentInitializationService.InitializeAssayAssignment(this);
			TargetDetectionSettingsValidationService.Validate(
				Analysis, 
				OriginalTargetDetectionSettings, 
				Experiment,
				_temporaryAssayAssignmentInformationList,
				true
			);
		}

		/// <summary>
		/// Only a TargetDetectionAnalysis is accepted; any other analysis returns false and leaves
		/// all state unchanged. No clone, initialization or validation takes place.
		/// </summary>
		public bool TryAssignAnalysisToController(Analysis analysis) {
			var targetDetectionAnalysis = analysis as TargetDetectionAnalysis;
			if (targetDetectionAnalysis != null) {
				Analysis = targetDetectionAnalysis;
				OriginalTargetDetectionSettings = Analysis.TargetDetectionSettings;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reuses the first analysis whose plugin key name and interface version both match this
		/// plugin, and otherwise creates a new one. Adding the new analysis and the melt target
		/// lookup use the Experiment property, so the argument should be that same experiment, as
		/// it is when AssignExperimentToController calls this.
		/// </summary>
		public void CreateEmptyAnalysisInController(Experiment experiment) {
            
            var found = false;
            foreach (Analysis analysis in experiment.Analyses) {
                if (analysis.PluginKey.Name == TargetDetectionPluginModule.GetPluginKey().Name &&
                    analysis.PluginKey.InterfaceVersion == TargetDetectionPluginModule.GetPluginKey().InterfaceVersion) {

                    Analysis = (TargetDetectionAnalysis)analysis;
                    OriginalTargetDetectionSettings = Analysis.TargetDetectionSettings;
                    found = true;
                    TargetsSourceId = MappedTargetService.GetMappedMeltTargets(Experiment);
                    break;
                }
            }
            if (!found) {
                Analysis = new TargetDetectionAnalysis();
                OriginalTargetDetectionSettings = Analysis.TargetDetectionSettings;
                // The name is derived from the analyses already in the experiment, so the new one
                // does not repeat an existing name.
                Analysis.Name = AnalysisNamingService.GetNextAnalysisNameFor(Analysis.PluginKey, experiment.Analyses);
                Experiment.Analyses.Add(Analysis);
            }

			// Assay assignment must be initialized before the parameters and before validation,
			// because validation reads _temporaryAssayAssignmentInformationList.
			AssayAssignmentInitializationService.InitializeAssayAssignment(this);
            this.InitializeAnalysisParameters();

			// Published as Added even when an existing analysis was reused.
			EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(
					new WizardAnalysisDataChangedEventArgs(
						new List<ChangedObject> { new ChangedObject(Analysis, DataChangedOperation.Added) }, UniqueId
					)
			);

			TargetDetectionSettingsValidationService.Validate(
				Analysis,
				OriginalTargetDetectionSettings,
				Experiment,
				_temporaryAssayAssignmentInformationList,
                UseExistingExperiment);
		}

		public TargetDetectionSettings GetTargetDetectionSettings() {
			return OriginalTargetDetectionSettings;
		}

		/// <summary>
		/// Tubes are mapped first so that the flag passed on says whether the tube data actually
		/// changed.
		/// </summary>
		public void ApplySettingsToAnalysis() {
			bool tubesUpdated = MapAssayAssignmentToExistingTubes();
			TargetDetectionAnalysisController.ApplySettingsToAnalysis(OriginalTargetDetectionSettings, tubesUpdated);
        }

		public void AssignExperimentToController(Experiment experiment) {
			// A null experiment clears only Experiment; the analysis, snapshots and tuple stay as
			// they were.
			if (experiment == null) {
				Experiment = null;
				return;
			}

			Experiment = CloningBySerializingService.Clone(experiment);
			// Recorded before the analysis is created, so it reflects the run profile as received.
			OriginalRunProfileCarrierReactionVolumeTuple = new Tuple<string, double?>(Experiment.RunProfile.Carrier, Experiment.RunProfile.ReactionVolume);
			ChannelController.SetActiveExperiment(Experiment);
			CreateEmptyAnalysisInController(Experiment);
			Experiment.ReportSettings.SelectedAnalyses.Clear();
			// The snapshot is taken last, after the analysis was added and SelectedAnalyses
			// cleared, so HasExperimentContentChanged does not count those two steps as changes.
			OriginalExperiment = CloningBySerializingService.Clone(Experiment);
		}

		/// <summary>
		/// Works only on the tubes of the first run; First throws if a pending entry names a
		/// position that has no tube. When the name is the same, only a differing sample type is
		/// copied. When the name differs, an existing sample with that name is linked, and a match
		/// with an empty name counts as no match. Example: tube A1 holds "S1" and the entry says
		/// "S2". If no "S2" exists and another entry still uses "S1", a new sample "S2" is added
		/// for A1. If nothing uses "S1" any more, "S1" is renamed in place.
		/// </summary>
		public bool MapAssayAssignmentToExistingTubes() {
			var experimentContentChanged = false;
			var oldTubes = Experiment.Runs[0].Tubes;
			var samples = Experiment.Samples;
			AssayAssignment assignment;
            foreach (var tempInfo in this._temporaryAssayAssignmentInformationList) {
				assignment = tempInfo.Assignment;
                // The upstream status is copied unconditionally and does not by itself mark the
                // experiment as changed.
                var oldTube = oldTubes.First(tb => tb.Position == tempInfo.TubePosition);
                oldTube.UpstreamStatus = tempInfo.UpstreamStatus;

                //update the sample
                if (tempInfo.SampleName.Equals(oldTube.Sample.Name)) { //just the sample type changed
                    if (!(tempInfo.SampleType == oldTube.Sample.SampleType)) {
                        oldTube.Sample.SampleType = tempInfo.SampleType;
                        experimentContentChanged = true;
                    }
                } else { // the sample name changed - check for a sample with that name and if yes, link them
                    var foundSample = samples.FirstOrDefault(sample => sample.Name.Equals(tempInfo.SampleName));
                    if (foundSample != null && string.IsNullOrEmpty(foundSample.Name))
                        foundSample = null;

                    if (foundSample == null) { // no sample was found
                        //the old sample is still used in the temp information: add a new sample
                        if (this._temporaryAssayAssignmentInformationList.Any(po => po.SampleName.Equals(oldTube.Sample.Name))) {
                            var sampleInformation = new Sample {Name = tempInfo.SampleName};
                            sampleInformation.SampleType = tempInfo.SampleType;
                            samples.Add(sampleInformation);
                            oldTube.Sample = sampleInformation;
                        } else {
                            oldTube.Sample.Name = tempInfo.SampleName;
                            oldTube.Sample.SampleType = tempInfo.SampleType;
                        }
                        experimentContentChanged = true;

                    } else {
                        // The old sample is dropped from the experiment only when no pending entry
                        // still refers to its name; otherwise another tube keeps using it.
                        if (!this._temporaryAssayAssignmentInformationList.Any(po => po.SampleName == oldTube.Sample.Name)) //just remove it if not in the temp information list
                            samples.Remove(oldTube.Sample);

                        oldTube.Sample = foundSample;
                        experimentContentChanged = true;

                    }
                }

                // Without individual auto gain every tube without an assignment is reset to gain 5,
                // modulo 2 and no multichannel coupling; a tube with an assignment gets its values
                // below, compared with the ones it had.
                if (!Experiment.Runs[0].IndividualAutoGain && assignment == null)
                    oldTube.AcquisitionInformations.ForEach(acquisitionInformation => {
                        acquisitionInformation.Gain = 5;
                        acquisitionInformation.Modulo = 2;
                        acquisitionInformation.MultichannelCoupling = false;
                    });

				if (assignment != null) {
					experimentContentChanged = UpdateTargetsAssignment(oldTube, assignment) || experimentContentChanged; // Must be in this order, otherwise update method is not executed if experimentContentChanged
				}
			}

			return experimentContentChanged;
		}

		/// <summary>
		/// Overwrites every acquisition of the tube with the assignment's gain, type and mode, and
		/// resets modulo to 2 and multichannel coupling to false. Only gain, type and mode are
		/// compared, so a tube whose modulo or coupling was reset still returns false. Example:
		/// gain 5 against an assigned gain of 7 gives true.
		/// </summary>
		private bool UpdateTargetsAssignment(Tube oldTube, AssayAssignment assignment) {
			var tubeInformationHaveChanged = false;
			
			oldTube.AcquisitionInformations.ForEach(acquisitionInformation => {
				if (!object.Equals(acquisitionInformation.Gain, assignment.Acquisition.Gain)
					|| !object.Equals(acquisitionInformation.AcquisitionType, assignment.Acquisition.AcquisitionType)
					|| !object.Equals(acquisitionInformation.AcquisitionMode, assignment.Acquisition.AcquisitionMode))
					tubeInformationHaveChanged = true;
				acquisitionInformation.Gain = assignment.Acquisition.Gain;
				acquisitionInformation.Modulo = 2;
				acquisitionInformation.MultichannelCoupling = false;
				acquisitionInformation.AcquisitionType = assignment.Acquisition.AcquisitionType;
				acquisitionInformation.AcquisitionMode = assignment.Acquisition.AcquisitionMode;
            });
			
			// Returns true when the gain, acquisition type or mode of any acquisition differed from the assignment.
			return tubeInformationHaveChanged;
		}
		#endregion

		/// <summary>
		/// Returns false while no experiment is assigned. Only the run profile, the targets and the
		/// current settings are compared with the snapshot; sample and tube edits are not checked
		/// here. First throws if the snapshot holds no target detection analysis.
		/// </summary>
		public bool HasExperimentContentChanged() {
			bool originalRun;
			bool hasDiffTargetDetectionSettings;
			bool hasDiffTargets;
			if (Experiment != null) {
				originalRun = !Experiment.RunProfile.DeepEquals(OriginalExperiment.RunProfile);
				hasDiffTargets = !Experiment.Targets.CollectionEquals(OriginalExperiment.Targets);
				var originalAnalysis = OriginalExperiment.Analyses.First(analysis => analysis is TargetDetectionAnalysis) as TargetDetectionAnalysis;
				hasDiffTargetDetectionSettings = false;

				if (originalAnalysis != null) {
					// Compares the current settings with the settings held in the snapshot taken
					// at assignment.
					hasDiffTargetDetectionSettings = !OriginalTargetDetectionSettings.DeepEquals(originalAnalysis.TargetDetectionSettings);
				}
                return originalRun || hasDiffTargetDetectionSettings || hasDiffTargets;
            }
            return false;
		}

		#region Private Methods
		/// <summary>
		/// Publishes the given change list, tagged with UniqueId, for subscribers of the wizard's
		/// data-changed event.
		/// </summary>
		private void RaiseWizardAnalysisDataChangedEvent(List<ChangedObject> dataChangedList) {
			EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Publish(
				new WizardAnalysisDataChangedEventArgs(dataChangedList, UniqueId)
			);
		}

		/// <summary>
		/// Takes a HashSet; RaiseValidationChangeEvent below publishes the same event for any
		/// sequence.
		/// </summary>
		private void RaiseValidationChangedEvent(HashSet<ValidationBase> changedObjects) {
			EventAggregator.GetEvent<ValidationChangedEvent>().Publish(
				new ValidationChangedEventArgs(UniqueId, changedObjects)
			); 
		}
		#endregion

		#region Handling of many to many relationships

        #region IExperimentProvider Implementation

        /// <summary>
        /// The three methods below delegate directly to the initialization and summary services and
        /// keep no state here.
        /// </summary>
        public ObservableCollection<Experiment> GetDefaultAvailableTemplates() {
            return this.TargetDetectionInitializationService.GenerateDefaultAvailableTemplates();
        }

        public Experiment GetExperimentFromTemplate(string templatePath) {
            return this.TargetDetectionInitializationService.GenerateExperimentFromTemplate(templatePath);
        }

        public ExtendedTemplateSummary GetTemplateSummary(Experiment experiment) {
            return this.ExtendedTemplateSummaryGeneratorService.GenerateExtendedTemplateSummary(experiment);
        }

        #endregion

		#endregion
	}

    public partial class TargetDetectionWizardController : ServiceBase, ITargetDetectionWizardController {
		#region Private Members

		/// <summary>
		/// Announces a single Updated change for one named property of the given entity.
		/// </summary>
		private void PublishPropertyUpdate(object entity, string propertyName) {
			var changeEvent = EventAggregator.GetEvent<WizardAnalysisDataChangedEvent>();
			var listOfChangedObjects = new List<ChangedObject> { new ChangedObject(entity, DataChangedOperation.Updated, propertyName) };
			changeEvent.Publish(new WizardAnalysisDataChangedEventArgs(listOfChangedObjects, UniqueId));
		}

		/// <summary>
		/// Publishes the validation change first and only then recomputes the analysis parameters
		/// step validation.
		/// </summary>
		private void RaiseAnalysisParametersValidationChangedEvent(IEnumerable<ValidationBase> properties) {
			RaiseValidationChangeEvent(properties);
			UpdateAnalysisParametersStepValidation();
		}

		private void RaiseValidationChangeEvent(IEnumerable<ValidationBase> properties) {
			var validationChangedEventArgs = new ValidationChangedEventArgs(UniqueId, properties);
			EventAggregator.GetEvent<ValidationChangedEvent>().Publish(validationChangedEventArgs);
		}
		#endregion
	}
}
