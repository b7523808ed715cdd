using System;
using System.Xml.Serialization;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Datatypes;

namespace Dalsario.ObjectModel.Experiment
{
    /// <summary>
    /// Holds, for one tube and one acquisition, the target measured, its concentration (for a
    /// standard) and the fluorescence read during the run.
    /// </summary>
    [Serializable]
    public class AcquisitionInformation : ObjectModelBase
    {
        /// <summary>
        /// Format of the field name of the i-th acquisition column of the sample editor, relative
        /// to a tube row; {0} is the index of the acquisition information.
        /// </summary>
        public const string AcquisitionColumnFormat = "Tube.AcquisitionInformations[{0}]";

        private Acquisition acquisition;
        private Target target;
        private double? concentration;
        private FluorescenceCurve fluorescenceCurve;
        private bool selectedForAutoGain;
        private bool disableConcentrationChange;
        private double gain;
        private int modulo;
        private bool multichannelCoupling;
        private string acquisitionType;
        private string acquisitionMode;

        /// <summary>
        /// Initializes a new instance of the <see cref="AcquisitionInformation"/> class with an
        /// empty fluorescence curve.
        /// </summary>
        public AcquisitionInformation()
        {
            this.fluorescenceCurve = new FluorescenceCurve();
        }

        /// <summary>
        /// Gets or sets the acquisition of the run profile this information belongs to.
        /// </summary>
        [Template]
        public Acquisition Acquisition
        {
            get { return this.acquisition; }
            set
            {
                if (this.acquisition != value)
                {
                    this.acquisition = value;
                    this.OnPropertyChanged("Acquisition");
                    this.OnPropertyChanged("AcquisitionPointId");
                }
            }
        }

        /// <summary>
        /// Gets the point id of <see cref="Acquisition"/>, or <c>null</c> while none is set.
        /// </summary>
        [XmlIgnore]
        public string AcquisitionPointId
        {
            get { return this.acquisition != null ? this.acquisition.AcquisitionPointID : null; }
        }

        /// <summary>
        /// Gets or sets the target measured in the tube through the acquisition.
        /// </summary>
        [Template]
        public Target Target
        {
            get { return this.target; }
            set
            {
                if (this.target != value)
                {
                    this.target = value;
                    this.OnPropertyChanged("Target");
                }
            }
        }

        /// <summary>
        /// Gets or sets the concentration of the target (for a quantification standard), in the
        /// target's <see cref="Target.ConcentrationUnit"/>.
        /// </summary>
        [Template]
        public double? Concentration
        {
            get { return this.concentration; }
            set
            {
                if (this.concentration != value)
                {
                    this.concentration = value;
                    this.OnPropertyChanged("Concentration");
                }
            }
        }

        /// <summary>
        /// Gets or sets the fluorescence read for the tube through the acquisition.
        /// </summary>
        public FluorescenceCurve FluorescenceCurve
        {
            get { return this.fluorescenceCurve; }
            set
            {
                if (this.fluorescenceCurve != value)
                {
                    this.fluorescenceCurve = value;
                    this.OnPropertyChanged("FluorescenceCurve");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the tube takes part in the auto gain of the
        /// acquisition.
        /// </summary>
        [Template]
        public bool SelectedForAutoGain
        {
            get { return this.selectedForAutoGain; }
            set
            {
                if (this.selectedForAutoGain != value)
                {
                    this.selectedForAutoGain = value;
                    this.OnPropertyChanged("SelectedForAutoGain");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the concentration is fixed and may not be
        /// changed in the sample editor.
        /// </summary>
        [Template]
        public bool DisableConcentrationChange
        {
            get { return this.disableConcentrationChange; }
            set
            {
                if (this.disableConcentrationChange != value)
                {
                    this.disableConcentrationChange = value;
                    this.OnPropertyChanged("DisableConcentrationChange");
                }
            }
        }

        /// <summary>
        /// Gets or sets the gain the tube is read with through the acquisition.
        /// </summary>
        [Template]
        public double Gain
        {
            get { return this.gain; }
            set
            {
                if (this.gain != value)
                {
                    this.gain = value;
                    this.OnPropertyChanged("Gain");
                }
            }
        }

        /// <summary>
        /// Gets or sets the modulo of the reading of the tube through the acquisition.
        /// </summary>
        [Template]
        public int Modulo
        {
            get { return this.modulo; }
            set
            {
                if (this.modulo != value)
                {
                    this.modulo = value;
                    this.OnPropertyChanged("Modulo");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the reading of the tube is coupled over
        /// several channels.
        /// </summary>
        [Template]
        public bool MultichannelCoupling
        {
            get { return this.multichannelCoupling; }
            set
            {
                if (this.multichannelCoupling != value)
                {
                    this.multichannelCoupling = value;
                    this.OnPropertyChanged("MultichannelCoupling");
                }
            }
        }

        /// <summary>
        /// Gets or sets the acquisition type of the reading (taken over from an assay assignment).
        /// </summary>
        [Template]
        public string AcquisitionType
        {
            get { return this.acquisitionType; }
            set
            {
                if (this.acquisitionType != value)
                {
                    this.acquisitionType = value;
                    this.OnPropertyChanged("AcquisitionType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the acquisition mode of the reading (taken over from an assay assignment).
        /// </summary>
        [Template]
        public string AcquisitionMode
        {
            get { return this.acquisitionMode; }
            set
            {
                if (this.acquisitionMode != value)
                {
                    this.acquisitionMode = value;
                    this.OnPropertyChanged("AcquisitionMode");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of the acquisition information.
        /// </summary>
        /// <returns>A deep clone.</returns>
        public AcquisitionInformation DeepClone()
        {
            return (AcquisitionInformation)this.Clone();
        }

        /// <summary>
        /// Creates a deep clone without the persistence information.
        /// </summary>
        /// <returns>A deep clone without primary key.</returns>
        public AcquisitionInformation DeepCloneWithoutPersistenceInformation()
        {
            return (AcquisitionInformation)this.CloneWithoutPersistenceInformation();
        }
    }
}
