using System;
using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.DataTypes;

namespace Dalsario.ObjectModel.Experiment
{
    /// <summary>
    /// Represents one tube (well) of a run: its position, the sample in it and, per acquisition,
    /// the target measured and the fluorescence read.
    /// </summary>
    /// <remarks>
    /// Tubes compare by reference; callers that match tubes of different runs or copies do so by
    /// <see cref="Position"/>.
    /// </remarks>
    [Serializable]
    public class Tube : ObjectModelBase
    {
        private int position;
        private Sample sample;
        private ObservableCollection<AcquisitionInformation> acquisitionInformations;
        private bool isSelected;
        private RgbColor color;
        private CurveStyle curveStyle;
        private string comment;
        private UpstreamStatus upstreamStatus;
        private bool disableSampleChange;

        /// <summary>
        /// Initializes a new instance of the <see cref="Tube"/> class with an empty sample.
        /// </summary>
        public Tube()
        {
            this.sample = new Sample();
            this.acquisitionInformations = new ObservableCollection<AcquisitionInformation>();
            this.color = new RgbColor();
            this.curveStyle = CurveStyle.ThinSolid;
            this.comment = string.Empty;
        }

        /// <summary>
        /// Gets or sets the 1-based position of the tube in the carrier.
        /// </summary>
        [Template]
        public int Position
        {
            get { return this.position; }
            set
            {
                if (this.position != value)
                {
                    this.position = value;
                    this.OnPropertyChanged("Position");
                }
            }
        }

        /// <summary>
        /// Gets or sets the sample in the tube.
        /// </summary>
        [Template]
        public Sample Sample
        {
            get { return this.sample; }
            set
            {
                if (this.sample != value)
                {
                    this.sample = value;
                    this.OnPropertyChanged("Sample");
                }
            }
        }

        /// <summary>
        /// Gets or sets the information per acquisition: target, concentration and fluorescence.
        /// </summary>
        [Template]
        public ObservableCollection<AcquisitionInformation> AcquisitionInformations
        {
            get { return this.acquisitionInformations; }
            set
            {
                if (this.acquisitionInformations != value)
                {
                    this.acquisitionInformations = value;
                    this.OnPropertyChanged("AcquisitionInformations");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the tube is selected (e.g. its curves shown).
        /// </summary>
        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                if (this.isSelected != value)
                {
                    this.isSelected = value;
                    this.OnPropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// Gets or sets the color of the tube's curves.
        /// </summary>
        [Template]
        public RgbColor Color
        {
            get { return this.color; }
            set
            {
                if (this.color != value)
                {
                    this.color = value;
                    this.OnPropertyChanged("Color");
                }
            }
        }

        /// <summary>
        /// Gets or sets the line style of the tube's curves.
        /// </summary>
        [Template]
        public CurveStyle CurveStyle
        {
            get { return this.curveStyle; }
            set
            {
                if (this.curveStyle != value)
                {
                    this.curveStyle = value;
                    this.OnPropertyChanged("CurveStyle");
                }
            }
        }

        /// <summary>
        /// Gets or sets the user's comment on the tube.
        /// </summary>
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
        /// Gets or sets the status the sample preparation (upstream) reported for the tube.
        /// </summary>
        public UpstreamStatus UpstreamStatus
        {
            get { return this.upstreamStatus; }
            set
            {
                if (this.upstreamStatus != value)
                {
                    this.upstreamStatus = value;
                    this.OnPropertyChanged("UpstreamStatus");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the sample of the tube is fixed and may not be
        /// changed in the sample editor.
        /// </summary>
        [Template]
        public bool DisableSampleChange
        {
            get { return this.disableSampleChange; }
            set
            {
                if (this.disableSampleChange != value)
                {
                    this.disableSampleChange = value;
                    this.OnPropertyChanged("DisableSampleChange");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of the tube.
        /// </summary>
        /// <returns>A deep clone of the tube.</returns>
        public Tube DeepClone()
        {
            return (Tube)this.Clone();
        }

        /// <summary>
        /// Creates a deep clone of the tube without the persistence information.
        /// </summary>
        /// <returns>A deep clone without primary key.</returns>
        public Tube DeepCloneWithoutPersistenceInformation()
        {
            return (Tube)this.CloneWithoutPersistenceInformation();
        }

        /// <summary>
        /// Returns the position and the sample name.
        /// </summary>
        /// <returns>The tube as text.</returns>
        public override string ToString()
        {
            return this.position + ": " + (this.sample != null ? this.sample.Name : string.Empty);
        }
    }
}
