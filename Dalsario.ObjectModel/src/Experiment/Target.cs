using System;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.DataTypes;

namespace Dalsario.ObjectModel.Experiment
{
    /// <summary>
    /// Represents a target (a gene or an internal control) measured through one acquisition of
    /// the run profile.
    /// </summary>
    /// <remarks>
    /// Two targets are equal when they have the same name and acquisition point id. Analyses keep
    /// their results in dictionaries keyed by target, so a target read back from a file or taken
    /// from a clone of the experiment finds the entries stored under the original target.
    /// The == operator is not overloaded and still compares references.
    /// </remarks>
    [Serializable]
    public class Target : ObjectModelBase
    {
        private string name;
        private string acquisitionPointId;
        private RgbColor color;
        private TargetType targetType;
        private ConcentrationUnit concentrationUnit;
        private bool disableTargetChange;

        /// <summary>
        /// Initializes a new instance of the <see cref="Target"/> class.
        /// </summary>
        public Target()
        {
            this.name = string.Empty;
            this.acquisitionPointId = string.Empty;
            this.color = new RgbColor();
            this.targetType = TargetType.Test;
            this.concentrationUnit = ConcentrationUnit.None;
        }

        /// <summary>
        /// Gets or sets the name of the target.
        /// </summary>
        [Template]
        public string Name
        {
            get { return this.name; }
            set
            {
                if (this.name != value)
                {
                    this.name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets the id of the acquisition (<see cref="Acquisition.AcquisitionPointID"/>)
        /// through which the target is measured.
        /// </summary>
        [Template]
        public string AcquisitionPointId
        {
            get { return this.acquisitionPointId; }
            set
            {
                if (this.acquisitionPointId != value)
                {
                    this.acquisitionPointId = value;
                    this.OnPropertyChanged("AcquisitionPointId");
                }
            }
        }

        /// <summary>
        /// Gets or sets the color the curves of the target are drawn with.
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
        /// Gets or sets the type of the target.
        /// </summary>
        [Template]
        public TargetType TargetType
        {
            get { return this.targetType; }
            set
            {
                if (this.targetType != value)
                {
                    this.targetType = value;
                    this.OnPropertyChanged("TargetType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the unit of the concentrations given for this target's standards.
        /// </summary>
        [Template]
        public ConcentrationUnit ConcentrationUnit
        {
            get { return this.concentrationUnit; }
            set
            {
                if (this.concentrationUnit != value)
                {
                    this.concentrationUnit = value;
                    this.OnPropertyChanged("ConcentrationUnit");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the target is fixed (e.g. by a kit) and its
        /// changes are not passed on to the analyses.
        /// </summary>
        [Template]
        public bool DisableTargetChange
        {
            get { return this.disableTargetChange; }
            set
            {
                if (this.disableTargetChange != value)
                {
                    this.disableTargetChange = value;
                    this.OnPropertyChanged("DisableTargetChange");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of the target.
        /// </summary>
        /// <returns>A deep clone of the target.</returns>
        public Target DeepClone()
        {
            return (Target)this.Clone();
        }

        /// <summary>
        /// Creates a deep clone of the target without the persistence information.
        /// </summary>
        /// <returns>A deep clone without primary key.</returns>
        public Target DeepCloneWithoutPersistenceInformation()
        {
            return (Target)this.CloneWithoutPersistenceInformation();
        }

        /// <summary>
        /// Determines whether the given object is a target with the same name and acquisition
        /// point id.
        /// </summary>
        /// <param name="obj">The object to compare with.</param>
        /// <returns><c>true</c> if both name and acquisition point id are equal.</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            var other = obj as Target;
            return other != null
                && string.Equals(this.name, other.name, StringComparison.Ordinal)
                && string.Equals(this.acquisitionPointId, other.acquisitionPointId, StringComparison.Ordinal);
        }

        /// <summary>
        /// Returns a hash code built from the name and the acquisition point id.
        /// </summary>
        /// <returns>The hash code.</returns>
        /// <remarks>
        /// Renaming a target that is already a dictionary key changes its hash code; the
        /// dictionary must then be rebuilt.
        /// </remarks>
        public override int GetHashCode()
        {
            unchecked
            {
                return ((this.name ?? string.Empty).GetHashCode() * 397) ^ (this.acquisitionPointId ?? string.Empty).GetHashCode();
            }
        }

        /// <summary>
        /// Returns the name of the target.
        /// </summary>
        /// <returns>The name of the target.</returns>
        public override string ToString()
        {
            return this.name;
        }
    }
}
