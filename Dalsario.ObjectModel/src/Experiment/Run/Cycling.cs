using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Experiment.Run
{
    /// <summary>
    /// Represents cycling run phase. It contains several steps for cycling.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class Cycling : IRunPhase
    {
        private string phaseName;
        private int? repetitionCount;
        private ObservableCollection<CycleStep> cycleSteps;
        private int? indexOfSkippedCycle;
        private int? indexOfSkippedStep;

        private bool wasPhaseSkipped;

        /// <summary>
        /// Initializes a new instance of the <see cref="Cycling"/> class.
        /// </summary>
        public Cycling()
        {
            // Goes through the setter so the collection-changed handler is attached from the
            // start.
            CycleSteps = new ObservableCollection<CycleStep>();
            // The name starts empty rather than null, because the setter calls Equals on the
            // current name.
            phaseName = string.Empty;
        }

        /// <summary>
        /// Gets or sets the name of the cycling.
        /// </summary>
        /// <value>The name of the cycling.</value>
        [XmlIgnore]
        public override string PhaseName
        {
            get
            {
                return phaseName;
            }

            set
            {
                // The step names are rebuilt before the notification, so listeners already see the
                // new step names.
                if (!phaseName.Equals(value))
                {
                    phaseName = value;
                    AdaptCycleStepsName();
                    OnPropertyChanged("PhaseName");
                }
            }
        }

        /// <summary>
        /// Gets PhaseType of Cycling including repetition count.
        /// </summary>
        public override string PhaseType
        {
            get
            {
                // A null RepetitionCount concatenates as an empty string, so the text reads
                // "Cycling xx".
                return "Cycling x" + RepetitionCount + "x";
            }
        }

        /// <summary>
        /// Gets the enumeration of the cycling phase.
        /// </summary>
        public override RunPhaseTypes PhaseTypesType
        {
            get
            {
                return RunPhaseTypes.Cycling;
            }
        }

        /// <summary>
        /// Gets or sets the repetition count which contains information how often cycling steps will be repeated.
        /// </summary>
        /// <value>The repetition count of the cycling phase.</value>
        [PropertyValidator(PropertyValidatorType.Range, 1d, 999d, 1d,
            MessageTemplateResourceName = "CycleStep_RepetitionCount",
            MessageTemplateResourceType = typeof(Messages))]
        [Template]
        public int? RepetitionCount
        {
            get
            {
                return repetitionCount;
            }

            set
            {
                if (repetitionCount != value)
                {
                    repetitionCount = value;
                    OnPropertyChanged("RepetitionCount");
                }
            }
        }

        /// <summary>
        /// Gets or sets the cycle steps of a cycling phase.
        /// </summary>
        /// <value>The cycle steps of a cycling phase.</value>
        [Template]
        public ObservableCollection<CycleStep> CycleSteps
        {
            get
            {
                return cycleSteps;
            }

            set
            {
                if (cycleSteps != value)
                {
                    // Unhooks the old list so its later changes no longer reach this phase. Its
                    // steps keep their step-change subscriptions.
                    if (cycleSteps != null)
                    {
                        cycleSteps.CollectionChanged -=
                            new NotifyCollectionChangedEventHandler(CycleSteps_CollectionChanged);
                    }

                    cycleSteps = value;
                    if (cycleSteps != null)
                    {
                        // Steps already in a newly assigned list are not raised by
                        // CollectionChanged, so they are subscribed here one by one.
                        foreach (var cycleStep in cycleSteps)
                        {
                            cycleStep.PropertyChanged += new PropertyChangedEventHandler(OnCycleStepChanged);
                        }

                        cycleSteps.CollectionChanged += new NotifyCollectionChangedEventHandler(CycleSteps_CollectionChanged);
                    }
                    OnPropertyChanged("CycleSteps");
                }
            }
        }

        /// <summary>
        /// Gets or sets the index of a skipped cycle for a cycling phase.
        /// </summary>
        /// <value>The index of the skipped cycle.</value>
        public override int? IndexOfSkippedCycle
        {
            get
            {
                return indexOfSkippedCycle;
            }

            set
            {
                if (indexOfSkippedCycle != value)
                {
                    indexOfSkippedCycle = value;
                    OnPropertyChanged("IndexOfSkippedCycle");
                }
            }
        }

        /// <summary>
        /// Gets or sets the index of a skipped step for a cycling phase.
        /// </summary>
        /// <value>The index of the skipped step.</value>
        public override int? IndexOfSkippedStep
        {
            get
            {
                return indexOfSkippedStep;
            }

            set
            {
                if (indexOfSkippedStep != value)
                {
                    indexOfSkippedStep = value;
                    OnPropertyChanged("IndexOfSkippedStep");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the phase was skipped.
        /// </summary>
        /// <value>
        /// <c>true</c> if the phase was skipped; otherwise, <c>false</c>.
        /// </value>
        public override bool WasPhaseSkipped
        {
            get
            {
                return wasPhaseSkipped;
            }

            set
            {
                if (wasPhaseSkipped != value)
                {
                    wasPhaseSkipped = value;
                    OnPropertyChanged("WasPhaseSkipped");
                }
            }
        }

        private void AdaptCycleStepsName()
        {
            foreach (var step in CycleSteps)
            {
                // Numbering is 1-based by list position; IndexOf finds the first equal entry, so a
                // step added twice gets the same number.
                step.Name = this.phaseName + " - " + (CycleSteps.IndexOf(step) + 1);
            }
        }

        private void CycleSteps_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove are handled. Replace, Move and Reset neither change
            // subscriptions nor renumber the steps.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (CycleStep tempStep in e.NewItems)
                {
                    tempStep.PropertyChanged += new PropertyChangedEventHandler(OnCycleStepChanged);
                }

                AdaptCycleStepsName();
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (CycleStep tempStep in e.OldItems)
                {
                    tempStep.PropertyChanged -= new PropertyChangedEventHandler(OnCycleStepChanged);
                }

                AdaptCycleStepsName();
            }
        }

        /// <summary>
        /// Is called when a cycle step was changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        public void OnCycleStepChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change on a step is reported as a change of CycleSteps on the phase.
            OnPropertyChanged("CycleSteps");
        }

        /// <summary>
        /// Erzeugt eine neue, identische Kopie dieser Instanz.
        /// </summary>
        /// <returns>
        /// Eine identische Kopie dieser Instanz.
        /// </returns>
        public Cycling DeepClone()
        {
            return (Cycling)Clone();
        }

        /// <summary>
        /// Erzeugt eine neue, identische Kopie dieser Instanz.
        /// Die Kopie ist dabei fast vollkommen gleich, sie hat jedoch keine Persistenz-Informationen.
        /// </summary>
        /// <returns>
        /// Eine identische Kopie dieser Instanz ohne Persistenz-Information.
        /// </returns>
        public Cycling DeepCloneWithoutPersistenceInformation()
        {
            return (Cycling)CloneWithoutPersistenceInformation();
        }
    }
}
