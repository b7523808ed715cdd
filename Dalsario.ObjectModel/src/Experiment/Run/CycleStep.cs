using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Experiment.Run
{
    /// <summary>
    /// Represents one cycle step of a run.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class CycleStep : ObjectModelBase
    {
        /// <summary>
        /// Not referenced anywhere in this class; Temperature starts as null, not at this value.
        /// </summary>
        private const double DefaultTemperature = 40.0;

        private int? duration;
        private double? temperature;
        private double touchdownTemperatureDelta;
        private double longRangeDurationDelta;
        private int longRangeCycleAmount;
        private int touchdownCycleAmount;
        private ObservableCollection<Acquisition> acquisitions;
        private string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="CycleStep"/> class.
        /// </summary>
        public CycleStep()
        {
            // Steps start with an empty acquisition list, so callers can add without a null check.
            acquisitions = new ObservableCollection<Acquisition>();
        }

        /// <summary>
        /// Gets or sets the duration of the step in seconds.
        /// </summary>
        /// <value>The duration.</value>
        [PropertyValidator(PropertyValidatorType.Range, 1, 60000, 1,
            MessageTemplateResourceName = "CycleStep_Duration",
            MessageTemplateResourceType = typeof(Messages))]
        [Template]
        public int? Duration
        {
            get
            {
                return duration;
            }

            set
            {
                // Notifies only on a real change, so setting the same value twice raises no event
                // and does not mark the step as changed.
                if (duration != value)
                {
                    duration = value;
                    OnPropertyChanged("Duration");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the cycle step.
        /// </summary>
        /// <value>
        /// The name of the cycle step.
        /// </value>
        [XmlIgnore]
        public string Name
        {
            get
            {
                return name;
            }

            // Raises no change notification and is not serialized; the owning Cycling phase
            // rewrites it whenever the phase name or the step list changes.
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Gets or sets the end temperature of the cycle step in Celsius.
        /// </summary>
        /// <value>The temperature.</value>
        [PropertyValidator(PropertyValidatorType.Range, 4, 99d, 35d,
            MessageTemplateResourceName = "CycleStep_Temperature",
            MessageTemplateResourceType = typeof(Messages))]
        [Template]
        public double? Temperature
        {
            get
            {
                return temperature;
            }

            set
            {
                // Nullable comparison: moving from null to a value, or back to null, counts as a
                // change.
                if (temperature != value)
                {
                    temperature = value;
                    OnPropertyChanged("Temperature");
                }
            }
        }

        /// <summary>
        /// Gets or sets the touchdown temperature delta in Celsius.
        /// </summary>
        /// <value>The touchdown temperature delta.</value>
        [Template]
        [PropertyValidator(PropertyValidatorType.Range, -2d, 2d, 1d,
            MessageTemplateResourceName = "CycleStep_TouchdownTemperatureDelta",
            MessageTemplateResourceType = typeof(Messages))]
        public double TouchdownTemperatureDelta
        {
            get
            {
                return touchdownTemperatureDelta;
            }

            set
            {
                if (touchdownTemperatureDelta != value)
                {
                    touchdownTemperatureDelta = value;
                    OnPropertyChanged("TouchdownTemperatureDelta");
                }
            }
        }

        /// <summary>
        /// Gets or sets the touchdown cycle amount.
        /// </summary>
        /// <value>The touchdown cycle amount.</value>
        [PropertyValidator(PropertyValidatorType.Greater, 1d, 2d,
            MessageTemplateResourceName = "CycleStep_TouchdownCycleAmount",
            MessageTemplateResourceType = typeof(Messages))]
        [Template]
        public int TouchdownCycleAmount
        {
            get
            {
                return touchdownCycleAmount;
            }

            set
            {
                if (touchdownCycleAmount != value)
                {
                    touchdownCycleAmount = value;
                    OnPropertyChanged("TouchdownCycleAmount");
                }
            }
        }

        /// <summary>
        /// Gets or sets the long range cycle amount.
        /// </summary>
        /// <value>The long range cycle amount.</value>
        [Template]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "long", Justification = "RC But name is very suitable.")]
        [PropertyValidator(PropertyValidatorType.Greater, 1d, 2d,
            MessageTemplateResourceName = "CycleStep_LongRangeCycleAmount",
            MessageTemplateResourceType = typeof(Messages))]
        public int LongRangeCycleAmount
        {
            get
            {
                return longRangeCycleAmount;
            }

            set
            {
                if (longRangeCycleAmount != value)
                {
                    longRangeCycleAmount = value;
                    OnPropertyChanged("LongRangeCycleAmount");
                }
            }
        }

        /// <summary>
        /// Gets or sets the long range duration delta.
        /// </summary>
        /// <value>The long range duration delta.</value>
        [Template]
        [PropertyValidator(PropertyValidatorType.Range, 1d, 99d, 1d,
            MessageTemplateResourceName = "CycleStep_LongRangeDurationDelta",
            MessageTemplateResourceType = typeof(Messages))]
        public double LongRangeDurationDelta
        {
            get
            {
                return longRangeDurationDelta;
            }

            set
            {
                if (longRangeDurationDelta != value)
                {
                    longRangeDurationDelta = value;
                    OnPropertyChanged("LongRangeDurationDelta");
                }
            }
        }

        /// <summary>
        /// Gets or sets the acquisitions.
        /// </summary>
        /// <value>The acquisitions.</value>
        [Template]
        public ObservableCollection<Acquisition> Acquisitions
        {
            get
            {
                return acquisitions;
            }

            set
            {
                if (acquisitions != value)
                {
                    acquisitions = value;
                    OnPropertyChanged("Acquisitions");
                }
            }
        }

        /// <summary>
        /// Gets the calculated target touch down temperature for a given cycle step.
        /// </summary>
        /// <value>The touchdown end temperature.</value>
        [XmlIgnore]
        public double TouchdownEndTemperature
        {
            get
            {
                // First touchdown cycle runs at Temperature and each later one adds one delta, so
                // the offset is delta times (cycles - 1). Example: 60 °C, delta -1, 5 cycles gives
                // 60 + (-1 * 4) = 56 °C.
                var result = TouchdownTemperatureDelta;
                var cycle = TouchdownCycleAmount;
                // A negative cycle count adds no offset, and zero cycles also leaves the offset at
                // zero.
                if (cycle < 0)
                {
                    cycle = 0;
                }
                else if (cycle > 0)
                {
                    cycle--;
                }

                result *= cycle;

                // A null Temperature is treated as 0 here, so the result is then just the
                // accumulated delta.
                return Temperature.GetValueOrDefault() + result;
            }
        }

        /// <summary>
        /// Gets the calculated long range end duration.
        /// </summary>
        /// <value>The long range end duration.</value>
        [XmlIgnore]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Justification = "RC But it is suitable.", MessageId = "long")]
        public int LongRangeEndDuration
        {
            get
            {
                // The delta is truncated toward zero before it is multiplied, so 2.9 counts as 2
                // seconds per cycle.
                var result = (int)LongRangeDurationDelta;
                var cycle = LongRangeCycleAmount;
                if (cycle < 0)
                {
                    cycle = 0;
                }
                else if (cycle > 0)
                {
                    // Same rule as touchdown. Example: Duration 30, delta 5, 4 cycles gives 30 + 5
                    // * 3 = 45 seconds.
                    cycle--;
                }

                result *= cycle;

                // A null Duration counts as 0 seconds.
                return Duration.GetValueOrDefault() + result;
            }
        }

        /// <summary>
        /// Erzeugt eine neue, identische Kopie dieser Instanz.
        /// </summary>
        /// <returns>
        /// Eine identische Kopie dieser Instanz.
        /// </returns>
        public CycleStep DeepClone()
        {
            return (CycleStep)Clone();
        }

        /// <summary>
        /// Erzeugt eine neue, identische Kopie dieser Instanz.
        /// Die Kopie ist dabei fast vollkommen gleich, sie hat jedoch keine Persistenz-Informationen.
        /// </summary>
        /// <returns>
        /// Eine identische Kopie dieser Instanz ohne Persistenz-Information.
        /// </returns>
        public CycleStep DeepCloneWithoutPersistenceInformation()
        {
            return (CycleStep)CloneWithoutPersistenceInformation();
        }
    }
}
