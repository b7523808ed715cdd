namespace Dalsario.AnalysisLibrary.Controller
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.Unity;
    using Microsoft.Reporting.WinForms;
    using DataTypes;
    using DataTypes.Compatibility;
    using Events.Analysis;
    using Interfaces;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Dalsario.GeneExpressionPlugin.Converters;
    using Dalsario.Infrastructure.Events.ExperimentModification;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.Infrastructure.Utility;
    using Dalsario.ObjectModel.Analysis;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.PluginInterface.Interfaces;
    using Resources;
    using Services;

    /// <summary>
    /// This is the underlying controller class which provides basic services for the manipulation of the analysis model.
    /// </summary>
    /// <remarks>The QuanitificationAnalysisController is a partial class with it's implementation distributed across multiple compile units.</remarks>
    [SuppressMessage(
        "Microsoft.Maintainability",
        "CA1506:AvoidExcessiveClassCoupling",
        Justification = "TM: It acts as facade.")]
    [SuppressMessage(
        "Microsoft.Design",
        "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable",
        Justification = "JL: By Design.")]
    public abstract partial class QuantificationAnalysisControllerBase : ServiceBase, IQuantificationAnalysisControllerBase, IAnalysisController
    {
        #region Constant Fields

        private const string TemperatureUnitSuffix = " °C";
        private const string EmptySign = "--";
        private const int NumberOfDecimals = 2;

        #endregion

        #region Fields

        private CancellationTokenSource cancellationTokenSource;

        private readonly IUnityContainer container;

        /// <summary>
        /// The FloatingNumberFormat
        /// </summary>
        private readonly FloatingNumberFormat floatingNumberFormat = FloatingNumberFormat.Decimal;

        private readonly IMappedTargetService mappedTargetService;
        private readonly NullableNumberFormatConverter nullableDecimalNumberFormatConverter;
        private readonly Dictionary<Target, PropertiesValidationResults> propertiesValidationResults;
        private readonly Dictionary<string, ReportDataSource> reportDataSources;
        private readonly CultureInfo cultureInfo;
        private readonly int identifier;
        private BasicQuantificationAnalysisBase basicQuantificationAnalysisBase;
        private string datasourceNamesPrefix;
        private Experiment experiment;
        private int lastNodeId;
        private bool lastQuantificationMethodByController;
        private Dictionary<Target, string> mappedTargets;
        private bool meltAnalysisForAllSettingsPerformed;
        private readonly SemaphoreSlim updatingLock;
        private bool updatingModel;
        private bool updatingView;

        #endregion

        #region Constructors and Destructors

        [SuppressMessage(
            "Microsoft.Usage",
            "CA1801:ReviewUnusedParameters",
            MessageId = "constantsService",
            Justification = "JL: Left for backwards compatibility")]
        protected QuantificationAnalysisControllerBase(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IConstantsService constantsService,
            IRalsatraLoggerFacade logger,
            IMappedTargetService mappedTargetService) : this(container, eventAggregator, logger, mappedTargetService)
        {
        }

        protected QuantificationAnalysisControllerBase(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IRalsatraLoggerFacade logger,
            IMappedTargetService mappedTargetService)
            : base(eventAggregator, logger)
        {
            this.cultureInfo = CultureInfo.CurrentUICulture;
            this.datasourceNamesPrefix = string.Empty;
            // int.MinValue marks that no node has been handled yet.
            this.lastNodeId = int.MinValue;

            // The semaphore admits one holder at a time.
            this.updatingLock = new SemaphoreSlim(1, 1);

            // The id is generated per instance and stays fixed for the controller's lifetime.
            this.identifier = IdGenerator.GetUniqueId();

            this.container = container;
            this.mappedTargetService = mappedTargetService;

            this.propertiesValidationResults = new Dictionary<Target, PropertiesValidationResults>();
            this.reportDataSources = new Dictionary<string, ReportDataSource>();
            this.nullableDecimalNumberFormatConverter = new NullableNumberFormatConverter();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the BasicQuantificationAnalysis of the concrete controller.
        /// </summary>
        public abstract BasicQuantificationAnalysisBase BasicQuantificationAnalysis { get; }

        /// <summary>
        /// This is the encapsulated BasicQuantificationAnalysis and will be passed with the QuanitificationAnalysisModified event.
        /// </summary>
        public virtual BasicQuantificationAnalysisBase BasicQuantificationAnalysisBase
        {
            get
            {
                return this.basicQuantificationAnalysisBase;
            }
            protected set
            {
                // Reassigning the same instance does nothing. Setting null stores null without
                // rebuilding the aggregated results; any other new instance triggers a rebuild.
                if (this.basicQuantificationAnalysisBase != value)
                {
                    this.basicQuantificationAnalysisBase = value;

                    if (this.basicQuantificationAnalysisBase != null)
                    {
                        this.PerformInitializeAggregatedQuantificationResults();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the DatasourceNamesPrefix
        /// </summary>
        protected virtual string DatasourceNamesPrefix
        {
            get
            {
                return this.datasourceNamesPrefix;
            }
            set
            {
                this.datasourceNamesPrefix = value;
            }
        }

        /// <summary>
        /// This is a dummymethod. Please override this method in other plugins.
        /// </summary>
        public virtual List<INormalizedTube> NormalizedTubes
        {
            get
            {
                return null;
            }
        }
      
        #endregion

        #region Event Handling

        /// <summary>
        /// Registers the collection change handlers when the acquisition informations or the sample of a tube change.
        /// </summary>
        /// <param name="sender">The tube whose property changed.</param>
        /// <param name="e">The PropertyChangedEventArgs is a EventArgs for a changed Property.</param>
        private void OnTubePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var tube = sender as Tube;
            if (tube == null)
            {
                return;
            }

            // A tube can get a new acquisition collection or sample after it was first registered,
            // so handlers are attached to the new object here. Nothing here detaches from the
            // previous object.
            if (e.PropertyName == nameof(Tube.AcquisitionInformations))
            {
                if (tube.AcquisitionInformations != null)
                {
                    tube.AcquisitionInformations.CollectionChanged += this.SampleGroupsOrTargetsOnCollectionChanged;
                }
            }
            else if (e.PropertyName == nameof(Tube.Sample))
            {
                if (tube.Sample != null)
                {
                    // Sample must not be null at this point, but BiologicalGroups is dereferenced
                    // without a check.
                    tube.Sample.BiologicalGroups.CollectionChanged += this.SampleGroupsOrTargetsOnCollectionChanged;
                    // Only a sample change rebuilds the aggregated results right away. A new
                    // acquisition collection does so only once that collection raises a change.
                    this.PerformInitializeAggregatedQuantificationResults();
                }
            }
        }

        /// <summary>
        /// Every collection change, whatever its kind, triggers a full rebuild of the aggregated
        /// results.
        /// </summary>
        private void SampleGroupsOrTargetsOnCollectionChanged(
            object sender,
            NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            this.PerformInitializeAggregatedQuantificationResults();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Can be used to clean the normalized tube curves for single targets
        /// </summary>
        /// <param name="target">Target</param>
        public virtual void RemoveNormalizedCurvesForTarget(Target target)
        {
            // ContainsKey is checked before Remove; Remove would also accept a missing key, so the
            // check only skips the call.
            foreach (var normalizedQuantificationResult in
                this.BasicQuantificationAnalysisBase.NormalizedQuantificationResults)
            {
                if (normalizedQuantificationResult.TargetAndNormCurves.ContainsKey(target))
                {
                    normalizedQuantificationResult.TargetAndNormCurves.Remove(target);
                }
            }
        }

        /// <summary>
        /// Each call adds one more subscription per event; calling it twice for the same run makes
        /// every change rebuild the results twice. It should be paired with
        /// RemoveExperimentRunTubesPropertyChangedHandler.
        /// </summary>
        protected virtual void AddExperimentRunTubesPropertyChangedHandler(Run run)
        {
            if (run == null || run.Tubes == null)
            {
                return;
            }

            run.Tubes.CollectionChanged += this.SampleGroupsOrTargetsOnCollectionChanged;

            foreach (var tube in run.Tubes)
            {
                tube.PropertyChanged += this.OnTubePropertyChanged;
                if (tube.AcquisitionInformations != null)
                {
                    tube.AcquisitionInformations.CollectionChanged += this.SampleGroupsOrTargetsOnCollectionChanged;
                }

                if (tube.Sample != null)
                {
                    tube.Sample.BiologicalGroups.CollectionChanged += this.SampleGroupsOrTargetsOnCollectionChanged;
                }
            }
        }

        protected virtual void ChangeCqValuesToNull(Target target)
        {
            // This clears the Cq value for every result detail of the target across all tubes. It
            // reads the backing field, so an override of BasicQuantificationAnalysisBase is
            // bypassed here.
            foreach (var quantificationResultsDetail in
                this.basicQuantificationAnalysisBase.AnalysisTubeResults.SelectMany(
                    tubeResult => tubeResult.QuantificationResults.Where(detail => detail.Target == target)))
            {
                quantificationResultsDetail.CqValue = null;
            }
        }

        /// <summary>
        /// Validates the input double or null and converts it to a string.
        /// </summary>
        /// <param name="value">The value to validate.</param>
        /// <returns>value or null.</returns>
        protected string FormatNullableDecimal(double? value)
        {
            // Values are shown with two decimals in the current UI culture; a null value gives the
            // hyphen text.
            return (string)this.nullableDecimalNumberFormatConverter.Convert(
                new object[] { value, this.floatingNumberFormat, NumberOfDecimals }, typeof(string),
                DalsarioTexts.HyphenInput, this.cultureInfo);
        }

        /// <summary>
        /// Validates the input double or null and converts it to a string using StringFormatter.Format method.
        /// </summary>
        /// <param name="value">The value to validate.</param>
        /// <returns>value or null.</returns>
        /// <remarks>Internally used only</remarks>
        [SuppressMessage(
            "Microsoft.Globalization",
            "CA1303:Do not pass literals as localized parameters",
            MessageId = "Ralsatra.ApplicationFramework.Internationalization.StringFormatter.Format(System.Globalization.CultureInfo,System.String,System.Object[])",
            Justification = "TM: Globalization of {0}.")]
        protected string FormatNullableInteger(double? value)
        {
            if (value.HasValue)
            {
                // The value is printed unrounded in the current UI culture despite the method
                // name, so 12.5 stays "12.5".
                return StringFormatter.Format(CultureInfo.CurrentUICulture, "{0}", value.GetValueOrDefault());
            }

            return DalsarioTexts.HyphenInput;
        }

        /// <summary>
        /// Validates the input double or null and converts it &lt;value&gt; °C
        /// </summary>
        /// <param name="value">The value to validate.</param>
        /// <returns>value °C or null.</returns>
        /// <remarks>Internally used only</remarks>
        protected string FormatTemperature(double? value)
        {
            var valueString = this.FormatNullableDecimal(value);
            // The unit is added only to real numbers, so a missing value stays the bare hyphen and
            // never becomes "-- °C".
            if (valueString == DalsarioTexts.HyphenInput)
            {
                return DalsarioTexts.HyphenInput;
            }

            return valueString + TemperatureUnitSuffix;
        }

        /// <summary>
        /// Generates the analysis settings for all targets, useful when changing the analysis scope.
        /// </summary>
        /// <param name="targets">The targets.</param>
        protected virtual void GenerateSettingsForTargets(IList<Target> targets)
        {
            // The mapped melt targets are refreshed from the current experiment before the loop,
            // so the melt checks inside the loop see the current mapping.
            this.mappedTargets = this.mappedTargetService.GetMappedMeltTargets(
                this.experiment);

            foreach (var target in targets)
            {
                // Null entries in the list are skipped and never raise an error.
                if (target == null)
                {
                    continue;
                }

                // Entries are added only when missing, so user-set thresholds and settings survive
                // repeated calls. The read-only flag is added together with its value; the two
                // dictionaries stay in step only while no other code adds to one without the
                // other.
                if (!this.BasicQuantificationAnalysisBase.FluorescenceThreshold.ContainsKey(target))
                {
                    this.BasicQuantificationAnalysisBase.FluorescenceThreshold.Add(target, null);
                    this.BasicQuantificationAnalysisBase.IsFluorescenceThresholdReadOnly.Add(target, false);
                }

                if (!this.BasicQuantificationAnalysisBase.LeftThreshold.ContainsKey(target))
                {
                    // New targets start with a left threshold of 1 and an unset (null)
                    // fluorescence threshold.
                    this.BasicQuantificationAnalysisBase.LeftThreshold.Add(target, 1);
                    this.BasicQuantificationAnalysisBase.IsLeftThresholdReadOnly.Add(target, false);
                }

                if (!this.BasicQuantificationAnalysisBase.NormalizationSettings.ContainsKey(target))
                {
                    this.BasicQuantificationAnalysisBase.NormalizationSettings.Add(target,
                        this.GetNormalizationSettings());
                }

                // Melt settings are added only for targets that have melt acquisition information;
                // targets without it get no melt entry here.
                if (this.AreMeltAcquisitionInformationPresentForTarget(target))
                {
                    this.AddMeltSettingsForTarget(target);
                }

                if (!this.propertiesValidationResults.ContainsKey(target))
                {
                    this.propertiesValidationResults.Add(target, this.GetEmptyPropertiesValidationResults());
                }
            }

            // Any added target lacks results until the analyses run again, so both "performed"
            // flags are reset. This happens even when every target already had settings and
            // nothing was added.
            this.QuantificationAnalysisForAllSettingsPerformed = false;
            this.MeltAnalysisForAllSettingsPerformed = false;

            // The event is published on a thread-pool task, so subscribers run after this method
            // returns and possibly on another thread; RemoveSettingsForTargets publishes
            // synchronously instead. Both send this controller's UniqueId so a listener can tell
            // changes it made itself apart from changes made elsewhere.
            Task.Run(() =>
            {
                 // publish a modification event to react also on changes made in this controller
                this.EventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>()
                    .Publish(new ControllerIdArgument(this.UniqueId));
            });
        }

        [SuppressMessage(
            "Microsoft.Design",
            "CA1024:UsePropertiesWhereAppropriate",
            Justification = "TM: This is expected to be a method.")]
        protected virtual PropertiesValidationResults GetEmptyPropertiesValidationResults()
        {
            return new PropertiesValidationResults();
        }
        
        [SuppressMessage(
            "Microsoft.Design",
            "CA1024:UsePropertiesWhereAppropriate",
            Justification = "TM: This is expected to be a method.")]
        protected virtual MeltSettings GetMeltSettings()
        {
            // Default melt settings flip signs and determine peaks, and leave both peak thresholds
            // unset.
            return new MeltSettings
            {
                MeltFlipSigns = true,
                MeltPeakThreshold = null,
                MeltTemperatureThreshold = null,
                DetermineMeltPeaks = true
            };
        }
        /// <summary>
        /// Used by static functions as well, so do not rely on virtual calls
        /// </summary>
        /// <returns><see cref="TubeResults" /></returns>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1024:UsePropertiesWhereAppropriate",
            Justification = "TM: This is expected to be a method.")]
        protected virtual TubeResults GetNewTubeResults()
        {
            return new TubeResults();
        }

        /// <summary>
        /// Used by static functions as well, so do not rely on virtual calls
        /// </summary>
        /// <returns><see cref="NormalizationSettings" /></returns>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1024:UsePropertiesWhereAppropriate",
            Justification = "PS: DALSARIO-3245")]
        protected virtual NormalizationSettings GetNormalizationSettings()
        {
            // The defaults use the light filter and dynamic tube and leave every numeric limit
            // null. A new instance is made on each call, so targets never share one settings
            // object.
            NormalizationSettings defaultNormalizationSettings =
               new NormalizationSettings
               {
                   AreNormalizationOptionsEnabled = true,
                   StartNormalizationFromCycle = null,
                   CropFromStart = null,
                   CropToEnd = null,
                   NTCThreshold = null,
                   ReactionEfficiencyThreshold = null,
                   UseDynamicTube = true,
                   UseSlopeCorrection = false,
                   MinTakeoffPoint = null,
                   TakeoffSetValue = null,
                   Filter = Filter.Light,
                   AreCropCycleOptionsEnabled = false,
                   IsTakeOffPointAdjustmentEnabled = false,
                   RemoveNonAmplifiedCurves = false,
                   UseIgnoreFirst = false
               };
            return defaultNormalizationSettings;
        }
        
        /// <summary>
        /// In plugin use this method to filter for properties, which should be copied.
        /// </summary>
        /// <remarks>
        /// Overriding methods should call base method as well.
        /// </remarks>
        /// <param name="propertyInfo"></param>
        /// <returns>True if the passed property should be also copied. Otherwise False.</returns>
        protected virtual bool IsCompatiblePropertyType(PropertyInfo propertyInfo)
        {
            // Only properties declared directly on BasicQuantificationAnalysisBase pass this
            // filter; inherited or derived-class properties need an override.
            return propertyInfo.DeclaringType == typeof(BasicQuantificationAnalysisBase);
        }

        /// <summary>
        /// This method is called by CreateReport before RenderReportInput.
        /// It's is a hook to suppress default behavior and add Report Data Payload
        /// to an implementation as recommended for plugins.
        /// </summary>
        /// <param name="dataSources">The data sources.</param>
        protected virtual void OnAddReportDataPayload(Dictionary<string, ReportDataSource> dataSources)
        {
        }

        /// <summary>
        /// Prefixes the data source name with the DatasourceNamesPrefix.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>
        /// Returns the PrefixDatasourceName.
        /// </returns>
        protected string PrefixDatasourceName(string name)
        {
            // With prefix "Split_" and name "Tubes", this returns "Split_Tubes"; the empty default
            // leaves names unchanged.
            return this.DatasourceNamesPrefix + name;
        }

        /// <summary>
        /// This only detaches from the acquisition collections and samples the tubes hold now.
        /// Handlers added to earlier objects through OnTubePropertyChanged are not removed.
        /// </summary>
        protected virtual void RemoveExperimentRunTubesPropertyChangedHandler(Run run)
        {
            if (run == null || run.Tubes == null)
            {
                return;
            }

            run.Tubes.CollectionChanged -= this.SampleGroupsOrTargetsOnCollectionChanged;

            foreach (var tube in run.Tubes)
            {
                tube.PropertyChanged -= this.OnTubePropertyChanged;
                if (tube.AcquisitionInformations != null)
                {
                    tube.AcquisitionInformations.CollectionChanged -= this.SampleGroupsOrTargetsOnCollectionChanged;
                }

                if (tube.Sample != null)
                {
                    tube.Sample.BiologicalGroups.CollectionChanged -= this.SampleGroupsOrTargetsOnCollectionChanged;
                }
            }
        }

        /// <summary>
        /// Removes the analysis settings for all targets, useful when changing the analysis scope.
        /// </summary>
        /// <param name="targets">The targets.</param>
        protected virtual void RemoveSettingsForTargets(IList<Target> targets)
        {
            foreach (var target in targets)
            {
                if (target == null)
                {
                    continue;
                }

                // The value and its read-only flag are removed together, which mirrors how
                // GenerateSettingsForTargets adds them.
                if (this.BasicQuantificationAnalysisBase.FluorescenceThreshold.ContainsKey(target))
                {
                    this.BasicQuantificationAnalysisBase.FluorescenceThreshold.Remove(target);
                    this.BasicQuantificationAnalysisBase.IsFluorescenceThresholdReadOnly.Remove(target);
                }

                if (this.BasicQuantificationAnalysisBase.LeftThreshold.ContainsKey(target))
                {
                    this.BasicQuantificationAnalysisBase.LeftThreshold.Remove(target);
                    this.BasicQuantificationAnalysisBase.IsLeftThresholdReadOnly.Remove(target);
                }

                if (this.BasicQuantificationAnalysisBase.NormalizationSettings.ContainsKey(target))
                {
                    this.BasicQuantificationAnalysisBase.NormalizationSettings.Remove(target);
                }
                
                // This call runs for every non-null target, with no check for existing melt
                // settings, so RemoveMeltSettingsForTarget has to cope with a target that has
                // none.
                this.RemoveMeltSettingsForTarget(target);

                if (this.propertiesValidationResults.ContainsKey(target))
                {
                    this.propertiesValidationResults.Remove(target);
                }
            }

            this.QuantificationAnalysisForAllSettingsPerformed = false;
            this.MeltAnalysisForAllSettingsPerformed = false;

            // publish a modification event to react also on changes made in this controller
            this.EventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>()
                .Publish(new ControllerIdArgument(this.UniqueId));
        }

        protected abstract void InitializeAggregatedQuantificationResults();
        protected abstract void UpdateAggregatedQuantificationResults();

        #endregion

        #region Interface IAnalysisController

        /// <summary>
        /// This method is called by AnalysisResultsViewModelHelper to obtain the report literals and report file name.
        /// </summary>
        /// <param name="reportType">This parameter describes the report type which SPLIT, SAMPLE, MASTER.</param>
        /// <returns>The report type determines the report, for which the method is called in order to return the report name.</returns>
        public abstract Tuple<string, string> GetReport(ReportType reportType);
        
        /// <summary>
        /// This method initializes the controller and will be called once.
        /// It's been used in order to avoid NullReference Exception to some bindings in left selection pane.
        /// </summary>        
        public abstract void CreateEmptyAnalysisInController();

        /// <summary>
        /// This method is called by the AnalysisModule directly after changing the tab. (Post-Run "RunOrData", Data Analysis). Please load the configuration from the model before performing analysis.
        /// </summary>
        /// <returns>
        /// Returns true if a successul taken over of questionable recalculation has been done.
        /// </returns>
        /// <param name="analysis"> curr only for PostRun update </param>
        /// <remarks>
        /// Please initialize in this method all bindings because the dataanalysis leftpanecontrol uses DataBindings "to">Model (Basic implementation).
        /// </remarks>
        public abstract bool TryAssignAnalysisToController(Analysis analysis);

        #endregion
    }
}
