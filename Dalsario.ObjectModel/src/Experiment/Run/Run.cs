using System;
using System.ComponentModel;

using Dalsario.ObjectModel;
using Dalsario.ObjectModel.Resources;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.ObjectModel.Datatypes;

using Ralsatra.ApplicationFramework.Foundation;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Internationalization;

using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Dalsario.ObjectModel.Experiment.Run
{
    /// <summary>
    /// Represents a run in the cycler.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class Run : ObjectModelBase
    {
        #region private fields
        /// <summary>
        /// The constructor creates every collection and dictionary, the run progress and the cycler.
        /// </summary>
        private ObservableCollection<Tube> tubes;
        private Cycler.Cycler cycler;
        private DateTime startTime;
        private DateTime endTime;
        private string operatorName;
        private RunProgress runProgress;
        private ObservableCollection<AutogainPoint> autogainPoints;
        private ObservableCollection<Acquisition> autogainAcquisitions;
        private ObservableCollection<TemperaturePoint> temperaturePoints;
        private string measuredAmbientTemp;
        private string measuredChamberTemp;
        private string measuredTubeTemp;
        private string filteredTubeTemperature;
        private string measuredTempTimestamps;
        /// <summary>
        /// Maps each key to its own list of acquisition times; keys are compared with the default
        /// string comparer.
        /// </summary>
        private SerializableDictionary<string, ObservableCollection<DateTime>> acquisitionTimeStamps;
        private int runId;
        private SerializableDictionary<string, double> appliedGainValues;
        private WellArrangement wellArrangement;
        private bool isWellArrangeActive;
        private bool individualAutoGain;
        private bool isRunFinished;
        private string experimentRunWithVersion;
        /// <summary>
        /// NonSerialized applies to the following field only, so usedEstimatedEndTime is lost in
        /// binary serialisation and is false after deserialising.
        /// </summary>
        [NonSerialized]
        private bool usedEstimatedEndTime;
        #endregion

        #region CTor
        /// <summary>
        /// Initializes a new instance of the <see cref="Run"/> class: no tubes, points or acquisitions,
        /// no progress and an unknown cycler.
        /// </summary>
        public Run()
        {
            this.tubes = new ObservableCollection<Tube>();
            this.cycler = new Cycler.Cycler();
            this.runProgress = new RunProgress();
            this.autogainPoints = new ObservableCollection<AutogainPoint>();
            this.autogainAcquisitions = new ObservableCollection<Acquisition>();
            this.temperaturePoints = new ObservableCollection<TemperaturePoint>();
            this.acquisitionTimeStamps = new SerializableDictionary<string, ObservableCollection<DateTime>>();
            this.appliedGainValues = new SerializableDictionary<string, double>();
        }
        #endregion

        #region public properties

        /// <summary>
        /// Sets or gets the tubes used in this run.
        /// </summary>
        [Template]
        public ObservableCollection<Tube> Tubes
        {
            get { return tubes; }
            set
            {
                if (tubes != value)
                {
                    tubes = value;
                    OnPropertyChanged(Resources.Constants.Tubes);
                }
            }
        }

        /// <summary>
        /// Sets or gets the well arrangement.
        /// </summary>
        [Template]
        public WellArrangement WellArrangement
        {
            get { return this.wellArrangement; }
            set
            {
                if (wellArrangement != value)
                {
                    this.wellArrangement = value;
                    OnPropertyChanged(Resources.Constants.WellArrangement);
                }
            }
        }

        /// <summary>
        /// Sets or gets if well arrangement is active.
        /// </summary>
        [Template]
        public bool IsWellArrangementActive
        {
            get { return this.isWellArrangeActive; }
            set
            {
                if (isWellArrangeActive != value)
                {
                    this.isWellArrangeActive = value;
                    OnPropertyChanged(Resources.Constants.IsWellArrangementActive);
                }
            }
        }

        /// <summary>
        /// Sets or gets if each dye needs an individual auto gain.
        /// </summary>
        [Template]
        public bool IndividualAutoGain
        {
            get { return this.individualAutoGain; }
            set
            {
                if (individualAutoGain != value)
                {
                    this.individualAutoGain = value;
                    OnPropertyChanged(Resources.Constants.IndividualAutoGain);
                }
            }
        }

        /// <summary>
        /// Sets or gets the cycler to be used during the run.
        /// </summary>
        public Cycler.Cycler Cycler
        {
            get { return cycler; }
            set
            {
                if (cycler != value)
                {
                    cycler = value;
                    OnPropertyChanged(Resources.Constants.Cycler);
                }
            }
        }

        /// <summary>
        /// Sets or gets the start time of the run.
        /// </summary>
        public DateTime StartTime
        {
            get { return startTime; }
            set
            {
                // DateTime equality compares ticks only, so the same instant with a different Kind
                // counts as unchanged and keeps the old Kind.
                if (startTime != value)
                {
                    startTime = value;
                    OnPropertyChanged(Resources.Constants.StartTime);
                }
            }
        }

        /// <summary>
        /// Sets or gets the end time of the run.
        /// </summary>
        public DateTime EndTime
        {
            get { return endTime; }
            set
            {
                if (endTime != value)
                {
                    endTime = value;
                    OnPropertyChanged(Resources.Constants.EndTime);
                }
            }
        }

        /// <summary>
        /// Sets or gets the name of the operator.
        /// </summary>
        [PropertyValidator(Datatypes.PropertyValidatorType.StringLength, 100, MessageTemplateResourceName = "Run_OperatorName", MessageTemplateResourceType = typeof(Messages))]
        public string OperatorName
        {
            get { return operatorName; }
            set
            {
                if (operatorName != value)
                {
                    operatorName = value;
                    OnPropertyChanged(Resources.Constants.OperatorName);
                }
            }
        }

        /// <summary>
        /// Sets or gets the id the cycler assigned to the run.
        /// </summary>
        [Template]
        public int RunId
        {
            get { return runId; }
            set
            {
                if (runId != value)
                {
                    runId = value;
                    OnPropertyChanged(Resources.Constants.RunId);
                }
            }
        }

        /// <summary>
        /// Sets or gets the used auto gains.
        /// </summary>
        public SerializableDictionary<string, double> AppliedGainValues
        {
            get { return appliedGainValues; }
            set
            {
                if (appliedGainValues != value)
                {
                    appliedGainValues = value;
                    OnPropertyChanged(Resources.Constants.AppliedGainValues);
                }
            }
        }

        /// <summary>
        /// Sets or gets if the run is finished.
        /// </summary>
        public bool IsRunFinished
        {
            get { return isRunFinished; }
            set
            {
                if (isRunFinished != value)
                {
                    isRunFinished = value;
                    // Raised with a literal name rather than a resource constant, so renaming the
                    // property means updating this string as well.
                    OnPropertyChanged("IsRunFinished");
                }
            }
        }

        /// <summary>
        /// Sets or gets the progress of the run.
        /// </summary>
        public RunProgress RunProgress
        {
            get { return runProgress; }
            set
            {
                if (runProgress != value)
                {
                    runProgress = value;
                    OnPropertyChanged(Resources.Constants.RunProgress);
                }
            }
        }
        
        /// <summary>
        /// Sets or gets the point in time when the temperature was measured (one timestamp per measurment).
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TimeStamps", Justification = "RC Too much risk.")]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RC Design can not be changed anymore (in the current phase of the roject).")]
        public SerializableDictionary<string, ObservableCollection<DateTime>> AcquisitionTimeStamps
        {
            get { return acquisitionTimeStamps; }
            set
            {
                if (acquisitionTimeStamps != value)
                {
                    acquisitionTimeStamps = value;
                    OnPropertyChanged(Resources.Constants.AcquisitionTimeStamps);
                }
            }
        }

        /// <summary>
        /// Sets or gets the measured temperature points.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ObservableCollection<TemperaturePoint> TemperaturePoints
        {
            get { return temperaturePoints; }
            set
            {
                if (temperaturePoints != value)
                {
                    temperaturePoints = value;
                    OnPropertyChanged(Properties.Resources.PropertyName_TemperaturePoints);
                }
            }
        }

        /// <summary>
        /// Sets or gets the autogain points.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ObservableCollection<AutogainPoint> AutogainPoints
        {
            get { return autogainPoints; }
            set
            {
                if (autogainPoints != value)
                {
                    autogainPoints = value;
                    OnPropertyChanged(Properties.Resources.PropertyName_AutogainPoints);
                }
            }
        }

        /// <summary>
        /// Sets or gets the acquisitions executed in an autogain.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ObservableCollection<Acquisition> AutogainAcquisitions
        {
            get { return autogainAcquisitions; }
            set
            {
                if (autogainAcquisitions != value)
                {
                    autogainAcquisitions = value;
                    // Literal property name, kept in sync with the property by hand.
                    OnPropertyChanged("AutogainAcquisitions");
                }
            }
        }

        /// <summary>
        /// Sets or gets the ambient temperature.
        /// </summary>
        public string MeasuredAmbientTemp
        {
            get { return measuredAmbientTemp; }
            set
            {
                if (measuredAmbientTemp != value)
                {
                    measuredAmbientTemp = value;
                    OnPropertyChanged(Resources.Constants.MeasuredAmbientTemp);
                }
            }
        }

        /// <summary>
        /// Sets or gets chamber temperature.
        /// </summary>
        public string MeasuredChamberTemp
        {
            get { return measuredChamberTemp; }
            set
            {
                if (measuredChamberTemp != value)
                {
                    measuredChamberTemp = value;
                    OnPropertyChanged(Resources.Constants.MeasuredChamberTemp);
                }
            }
        }

        /// <summary>
        /// Sets or gets the tube temperature.
        /// </summary>
        public string MeasuredTubeTemp
        {
            get { return measuredTubeTemp; }
            set
            {
                if (measuredTubeTemp != value)
                {
                    measuredTubeTemp = value;
                    OnPropertyChanged(Resources.Constants.MeasuredTubeTemp);
                }
            }
        }

        /// <summary>
        /// Sets the filtered tube temperature.
        /// </summary>
        public string MeasuredFilteredTubeTemperature
        {
            get { return filteredTubeTemperature; }
            set
            {
                if (filteredTubeTemperature != value)
                {
                    filteredTubeTemperature = value;
                    OnPropertyChanged(Resources.Constants.MeasuredFilteredTubeTemperature);
                }
            }
        }

        /// <summary>
        /// Sets or gets the point in time when the temperature was measured (one timestamp per measurment).
        /// </summary>
        public string MeasuredTempTimestamps
        {
            get { return measuredTempTimestamps; }
            set
            {
                if (measuredTempTimestamps != value)
                {
                    measuredTempTimestamps = value;
                    OnPropertyChanged(Resources.Constants.MeasuredTempTimestamps);
                }
            }
        }

        /// <summary>
        /// Sets or gets the run file.
        /// </summary>
        public string ExperimentRunWithVersion
        {
            get { return experimentRunWithVersion; }
            set
            {
                if (experimentRunWithVersion != value)
                {
                    experimentRunWithVersion = value;
                    OnPropertyChanged(Resources.Constants.ExperimentRunWithVersion);
                }
            }
        }

        /// <summary>
        /// Gets the state of the run: finished, running (started) or only created.
        /// </summary>
        [XmlIgnore]
        public ExperimentStatus CurrentState
        {
            get { return this.isRunFinished ? ExperimentStatus.RunFinished : this.startTime != default(DateTime) ? ExperimentStatus.Running : ExperimentStatus.Created; }
        }

        /// <summary>
        /// Used to identify if the estimated end time was used to calculate the estiamted run time.
        /// </summary>
        public bool UsedEstimatedEndTime
        {
            get { return usedEstimatedEndTime; }
            // Raises no change event and is not serialised; treat it as transient runtime state.
            set { if (usedEstimatedEndTime != value) { usedEstimatedEndTime = value; } }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Creates a deep copy of the concrete Run object.
        /// </summary>
        /// <returns>
        /// A deep copy of the concrete Run object.
        /// </returns>
        public Run DeepClone()
        {
            // Deep copy as done by the base; the cast requires the clone to be a Run.
            return (Run)base.Clone();
        }
        /// <summary>
        /// Gets a run without the persistence information.
        /// </summary>
        /// <returns>A run without the persistence information.</returns>
        /// <seealso cref="Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase"/>
        public Run DeepCloneWithoutPersistenceInformation()
        {
            // Drops persistence information so the copy can be saved as a new run.
            return (Run)base.CloneWithoutPersistenceInformation();
        }
        #endregion
    }
}
