namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes
{
    using System;
    using System.Runtime.CompilerServices;

    using Ralsatra.ApplicationFramework.Foundation.Model;

    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    ///     This class represents the compensation information associated with tube.
    /// </summary>
    [Serializable]
    public class CompensatedTube : ObjectModelBase
    {
        /// <summary>
        ///     The compensated curve.
        /// </summary>
        private FluorescenceCurve compensatedCurve;

        /// <summary>
        ///     The tube object.
        /// </summary>
        private readonly Tube tube;

        /// <summary>
        ///     The offset during MaterMix.
        /// </summary>
        private double offset;

        /// <summary>
        ///     Initializes a new instance of the <see cref="CompensatedTube" /> class.
        /// </summary>
        /// <param name="tube">
        ///     The tube.
        /// </param>
        public CompensatedTube(Tube tube)
        {
            // A new tube starts with an empty curve and a zero offset, never a null curve.
            this.compensatedCurve = new FluorescenceCurve();
            this.tube = tube;
            this.offset = 0;
        }

        /// <summary>
        ///     Gets or sets CompensatedCurve.
        /// </summary>
        public FluorescenceCurve CompensatedCurve
        {
            get
            {
                return this.compensatedCurve;
            }

            set
            {
                // Curves are compared by reference: assigning a different instance with equal data
                // still raises a change notification.
                if (!ReferenceEquals(this.compensatedCurve, value))
                {
                    this.compensatedCurve = value;
                    this.RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        ///     Gets or sets Offset.
        /// </summary>
        public double Offset
        {
            get
            {
                return this.offset;
            }

            set
            {
                if (!this.offset.Equals(value))
                {
                    this.offset = value;
                    this.RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        ///     Gets Tube.
        /// </summary>
        public Tube Tube
        {
            get
            {
                return this.tube;
            }
        }

        /// <summary>
        ///     This method is used to raise the property changed event, when called without specifying the name of the property.
        ///     This method should be only used for properties not implemented with backing variables.
        /// </summary>
        /// <param name="propertyName">
        ///     The name of the property which was changed.
        /// </param>
        private void RaisePropertyChanged([CallerMemberName]string propertyName = null)
        {
            // CallerMemberName fills in the name of the calling property, so the setters above do
            // not need to pass it.
            this.OnPropertyChanged(propertyName);
        }

        public CompensatedTube DeepClone()
        {
            // Setting the backing fields directly raises no change notifications on the clone. The
            // tube is shared with the original, while the curve is cloned.
            return new CompensatedTube(tube)
            {
                compensatedCurve = compensatedCurve.DeepClone(), 
                offset = offset
            };
        }
    }
}
