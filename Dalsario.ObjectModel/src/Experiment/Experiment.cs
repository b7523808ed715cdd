using System;
using System.Collections.ObjectModel;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.AuditTrail;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Kits;
using Dalsario.ObjectModel.Report;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Experiment
{
    /// <summary>
    /// Represents an experiment: the run profile, the runs with their tubes and samples, the
    /// targets, the analyses and the report settings, as stored in an experiment file (.rex) or,
    /// without run data, in a template (.ret).
    /// </summary>
    /// <remarks>
    /// Every collection is created by the constructor, so a new experiment and one read by the
    /// <see cref="System.Xml.Serialization.XmlSerializer"/> never hold a null collection.
    /// </remarks>
    [Serializable]
    [HasSelfValidation]
    public class Experiment : ObjectModelBase
    {
        #region Fields

        private ExperimentStatus experimentStatus;
        private string experimentFileName;
        private string templateFileName;
        private string assaySetupFileOrWorklist;
        private string experimentOperator;
        private string comment;
        private DateTime experimentCreationDate;
        private string requiredSoftwareVersion;
        private Run.RunProfile runProfile;
        private ObservableCollection<Run.Run> runs;
        private ObservableCollection<Target> targets;
        private ObservableCollection<Sample> samples;
        private ObservableCollection<SampleGroup> sampleGroups;
        private ObservableCollection<Analysis.Analysis> analyses;
        private ObservableCollection<RalsatraKitLot> kits;
        private ObservableCollection<ExperimentAuditTrailEntry> experimentAuditTrail;
        private ReportSettings reportSettings;
        private bool userDefinedTargets;
        private bool userDefinedSampleGroups;
        private FloatingNumberFormat floatingNumberFormat;
        private int numberOfDecimals;
        private int scientificNumberOfDecimals;
        private Ralsatra.ApplicationFramework.DataExchange.ObjectModel.Modification qdefFileHeader;
        private ObservableCollection<Ralsatra.ApplicationFramework.DataExchange.ObjectModel.ProcessLog> ralsatraWorkflow;

        /// <summary>
        /// Runtime flag only; it is neither saved nor cloned.
        /// </summary>
        [NonSerialized]
        private bool changed;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="Experiment"/> class: created, with an
        /// empty run profile, no runs, targets, samples or analyses and the default report
        /// settings.
        /// </summary>
        public Experiment()
        {
            this.experimentStatus = ExperimentStatus.Created;
            this.experimentFileName = string.Empty;
            this.templateFileName = string.Empty;
            this.assaySetupFileOrWorklist = string.Empty;
            this.experimentOperator = string.Empty;
            this.comment = string.Empty;
            this.requiredSoftwareVersion = string.Empty;
            this.experimentCreationDate = DateTime.Now;
            this.runProfile = new Run.RunProfile();
            this.runs = new ObservableCollection<Run.Run>();
            this.targets = new ObservableCollection<Target>();
            this.samples = new ObservableCollection<Sample>();
            this.sampleGroups = new ObservableCollection<SampleGroup>();
            this.analyses = new ObservableCollection<Analysis.Analysis>();
            this.kits = new ObservableCollection<RalsatraKitLot>();
            this.experimentAuditTrail = new ObservableCollection<ExperimentAuditTrailEntry>();
            this.reportSettings = new ReportSettings();
            this.floatingNumberFormat = FloatingNumberFormat.None;
            this.qdefFileHeader = new Ralsatra.ApplicationFramework.DataExchange.ObjectModel.Modification();
            this.ralsatraWorkflow = new ObservableCollection<Ralsatra.ApplicationFramework.DataExchange.ObjectModel.ProcessLog>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the status of the experiment.
        /// </summary>
        public ExperimentStatus ExperimentStatus
        {
            get { return this.experimentStatus; }
            set
            {
                if (this.experimentStatus != value)
                {
                    this.experimentStatus = value;
                    this.OnPropertyChanged("ExperimentStatus");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the experiment file, without folder and extension.
        /// </summary>
        public string ExperimentFileName
        {
            get { return this.experimentFileName; }
            set
            {
                if (this.experimentFileName != value)
                {
                    this.experimentFileName = value;
                    this.OnPropertyChanged("ExperimentFileName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the template the experiment was created from.
        /// </summary>
        [Template]
        public string TemplateFileName
        {
            get { return this.templateFileName; }
            set
            {
                if (this.templateFileName != value)
                {
                    this.templateFileName = value;
                    this.OnPropertyChanged("TemplateFileName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the assay setup or worklist file the experiment was generated
        /// from, if any.
        /// </summary>
        public string AssaySetupFileOrWorklist
        {
            get { return this.assaySetupFileOrWorklist; }
            set
            {
                if (this.assaySetupFileOrWorklist != value)
                {
                    this.assaySetupFileOrWorklist = value;
                    this.OnPropertyChanged("AssaySetupFileOrWorklist");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the operator of the experiment.
        /// </summary>
        [PropertyValidator(PropertyValidatorType.StringLength, 100, MessageTemplateResourceName = "Experiment_OperatorLength", MessageTemplateResourceType = typeof(Messages))]
        public string ExperimentOperator
        {
            get { return this.experimentOperator; }
            set
            {
                if (this.experimentOperator != value)
                {
                    this.experimentOperator = value;
                    this.OnPropertyChanged("ExperimentOperator");
                }
            }
        }

        /// <summary>
        /// Gets or sets the user's comment on the experiment.
        /// </summary>
        [PropertyValidator(PropertyValidatorType.StringLength, 1000, MessageTemplateResourceName = "Experiment_CommentLength", MessageTemplateResourceType = typeof(Messages))]
        [Template]
        public string Comment
        {
            get { return this.comment; }
            set
            {
                if (this.comment != value)
                {
                    this.comment = value;
                    this.OnPropertyChanged("Comment");
                }
            }
        }

        /// <summary>
        /// Gets or sets the point in time the experiment was created.
        /// </summary>
        public DateTime ExperimentCreationDate
        {
            get { return this.experimentCreationDate; }
            set
            {
                if (this.experimentCreationDate != value)
                {
                    this.experimentCreationDate = value;
                    this.OnPropertyChanged("ExperimentCreationDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the version of the software the experiment file needs at least.
        /// </summary>
        public string RequiredSoftwareVersion
        {
            get { return this.requiredSoftwareVersion; }
            set
            {
                if (this.requiredSoftwareVersion != value)
                {
                    this.requiredSoftwareVersion = value;
                    this.OnPropertyChanged("RequiredSoftwareVersion");
                }
            }
        }

        /// <summary>
        /// Gets or sets the run profile (the thermal program with its acquisitions).
        /// </summary>
        [Template]
        public Run.RunProfile RunProfile
        {
            get { return this.runProfile; }
            set
            {
                if (this.runProfile != value)
                {
                    this.runProfile = value;
                    this.OnPropertyChanged("RunProfile");
                }
            }
        }

        /// <summary>
        /// Gets or sets the runs of the experiment; the first run holds the tubes.
        /// </summary>
        [Template]
        public ObservableCollection<Run.Run> Runs
        {
            get { return this.runs; }
            set
            {
                if (this.runs != value)
                {
                    this.runs = value;
                    this.OnPropertyChanged("Runs");
                }
            }
        }

        /// <summary>
        /// Gets or sets the targets of the experiment.
        /// </summary>
        [Template]
        public ObservableCollection<Target> Targets
        {
            get { return this.targets; }
            set
            {
                if (this.targets != value)
                {
                    this.targets = value;
                    this.OnPropertyChanged("Targets");
                }
            }
        }

        /// <summary>
        /// Gets or sets the samples of the experiment; the tubes refer to these samples.
        /// </summary>
        [Template]
        public ObservableCollection<Sample> Samples
        {
            get { return this.samples; }
            set
            {
                if (this.samples != value)
                {
                    this.samples = value;
                    this.OnPropertyChanged("Samples");
                }
            }
        }

        /// <summary>
        /// Gets or sets the sample groups (biological groups) of the experiment.
        /// </summary>
        [Template]
        public ObservableCollection<SampleGroup> SampleGroups
        {
            get { return this.sampleGroups; }
            set
            {
                if (this.sampleGroups != value)
                {
                    this.sampleGroups = value;
                    this.OnPropertyChanged("SampleGroups");
                }
            }
        }

        /// <summary>
        /// Gets or sets the analyses of the experiment.
        /// </summary>
        [Template]
        public ObservableCollection<Analysis.Analysis> Analyses
        {
            get { return this.analyses; }
            set
            {
                if (this.analyses != value)
                {
                    this.analyses = value;
                    this.OnPropertyChanged("Analyses");
                }
            }
        }

        /// <summary>
        /// Gets or sets the kits (with lot) used in the experiment.
        /// </summary>
        [Template]
        public ObservableCollection<RalsatraKitLot> Kits
        {
            get { return this.kits; }
            set
            {
                if (this.kits != value)
                {
                    this.kits = value;
                    this.OnPropertyChanged("Kits");
                }
            }
        }

        /// <summary>
        /// Gets or sets the audit trail of the experiment.
        /// </summary>
        public ObservableCollection<ExperimentAuditTrailEntry> ExperimentAuditTrail
        {
            get { return this.experimentAuditTrail; }
            set
            {
                if (this.experimentAuditTrail != value)
                {
                    this.experimentAuditTrail = value;
                    this.OnPropertyChanged("ExperimentAuditTrail");
                }
            }
        }

        /// <summary>
        /// Gets or sets the report settings of the experiment.
        /// </summary>
        [Template]
        public ReportSettings ReportSettings
        {
            get { return this.reportSettings; }
            set
            {
                if (this.reportSettings != value)
                {
                    this.reportSettings = value;
                    this.OnPropertyChanged("ReportSettings");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user defines the targets himself.
        /// </summary>
        [Template]
        public bool UserDefinedTargets
        {
            get { return this.userDefinedTargets; }
            set
            {
                if (this.userDefinedTargets != value)
                {
                    this.userDefinedTargets = value;
                    this.OnPropertyChanged("UserDefinedTargets");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user defines sample groups.
        /// </summary>
        [Template]
        public bool UserDefinedSampleGroups
        {
            get { return this.userDefinedSampleGroups; }
            set
            {
                if (this.userDefinedSampleGroups != value)
                {
                    this.userDefinedSampleGroups = value;
                    this.OnPropertyChanged("UserDefinedSampleGroups");
                }
            }
        }

        /// <summary>
        /// Gets or sets how floating point results are shown; None takes the general settings.
        /// </summary>
        [Template]
        public FloatingNumberFormat FloatingNumberFormat
        {
            get { return this.floatingNumberFormat; }
            set
            {
                if (this.floatingNumberFormat != value)
                {
                    this.floatingNumberFormat = value;
                    this.OnPropertyChanged("FloatingNumberFormat");
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of decimals of results in decimal format.
        /// </summary>
        [Template]
        public int NumberOfDecimals
        {
            get { return this.numberOfDecimals; }
            set
            {
                if (this.numberOfDecimals != value)
                {
                    this.numberOfDecimals = value;
                    this.OnPropertyChanged("NumberOfDecimals");
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of decimals of results in scientific format.
        /// </summary>
        [Template]
        public int ScientificNumberOfDecimals
        {
            get { return this.scientificNumberOfDecimals; }
            set
            {
                if (this.scientificNumberOfDecimals != value)
                {
                    this.scientificNumberOfDecimals = value;
                    this.OnPropertyChanged("ScientificNumberOfDecimals");
                }
            }
        }

        /// <summary>
        /// Gets or sets the header (the last modification) of the .qdef file the experiment was set up from; empty without one.
        /// </summary>
        public Ralsatra.ApplicationFramework.DataExchange.ObjectModel.Modification QdefFileHeader
        {
            get { return this.qdefFileHeader; }
            set
            {
                if (this.qdefFileHeader != value)
                {
                    this.qdefFileHeader = value;
                    this.OnPropertyChanged("QdefFileHeader");
                }
            }
        }

        /// <summary>
        /// Gets or sets the process logs (workflow) of the .qdef file the experiment was set up from.
        /// </summary>
        public ObservableCollection<Ralsatra.ApplicationFramework.DataExchange.ObjectModel.ProcessLog> RalsatraWorkflow
        {
            get { return this.ralsatraWorkflow; }
            set
            {
                if (this.ralsatraWorkflow != value)
                {
                    this.ralsatraWorkflow = value;
                    this.OnPropertyChanged("RalsatraWorkflow");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the experiment was changed since it was loaded
        /// or saved (e.g. upgraded while loading). It is not written to the file.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool Changed
        {
            get { return this.changed; }
            set
            {
                if (this.changed != value)
                {
                    this.changed = value;
                    this.OnPropertyChanged("Changed");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates a deep clone of the experiment: runs, tubes, samples, targets and analyses are
        /// copied, so changing the clone leaves this experiment as it is.
        /// </summary>
        /// <returns>A deep clone of the experiment.</returns>
        public Experiment DeepClone()
        {
            return (Experiment)this.Clone();
        }

        /// <summary>
        /// Creates a deep clone of the experiment without the persistence information.
        /// </summary>
        /// <returns>A deep clone without primary keys.</returns>
        public Experiment DeepCloneWithoutPersistenceInformation()
        {
            return (Experiment)this.CloneWithoutPersistenceInformation();
        }

        /// <summary>
        /// Returns the name of the experiment file.
        /// </summary>
        /// <returns>The name of the experiment file.</returns>
        public override string ToString()
        {
            return this.experimentFileName;
        }

        #endregion
    }
}
