namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes
{
    using System;

    using Ralsatra.ApplicationFramework.Foundation.Model;

    using Dalsario.ObjectModel.Cycler;

    /// <summary>
    ///     Represents a coefficient entry for crosstalk factor calculation.
    /// </summary>
    [Serializable]
    public class Coefficient : ObjectModelBase
    {
        /// <summary>
        ///     The coefficient's value.
        /// </summary>
        private double factor;

        /// <summary>
        ///     Initializes a new instance of the <see cref="Coefficient"/> class.
        /// </summary>
        /// <param name="affected">
        ///     The affected.
        /// </param>
        /// <param name="origin">
        ///     The origin.
        /// </param>
        /// <param name="factor">
        ///     The factor.
        /// </param>
        public Coefficient(Channel affected, Channel origin, double factor)
        {
            this.Affected = affected;
            this.Origin = origin;
            this.Factor = factor;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="Coefficient"/> class.
        /// </summary>
        /// <param name="affected">
        ///     The affected.
        /// </param>
        /// <param name="origin">
        ///     The origin.
        /// </param>
        public Coefficient(Channel affected, Channel origin)
            : this(affected, origin, 0)
        {
        }

        /// <summary>
        /// Parameterless constructor, most likely for serialization; Affected and Origin stay null
        /// until set, so HasFactor would throw on such an instance before both are assigned.
        /// </summary>
        public Coefficient()
        {
        }

        /// <summary>
        ///     This method computes a flag whether the coefficient has crosstalk or not.
        /// </summary>
        public bool HasFactor()
        {
            // A diagonal entry (a channel with itself) never counts as crosstalk, whatever its
            // factor; off-diagonal entries count only when the factor is non-zero, so a factor of
            // 0.0 or -0.0 gives false.
            return !this.Affected.Equals(this.Origin) && Math.Abs(this.Factor) > 0;
        }

        public Coefficient DeepClone()
        {
            // Channels are shared by reference, not copied; only the factor value is new. The
            // property initializer sets the factor after the two-argument constructor has set it
            // to 0.
            return new Coefficient(this.Affected, this.Origin) { Factor = this.Factor };
        }

        #region properties

        /// <summary>
        ///     Gets or sets Factor.
        /// </summary>
        public double Factor
        {
            get
            {
                return this.factor;
            }

            set
            {
                // Setting the same value again raises no change notification, so bindings are not
                // refreshed needlessly.
                if (this.factor.Equals(value))
                {
                    return;
                }

                this.factor = value;
                this.OnPropertyChanged(x => x.Factor);
            }
        }

        /// <summary>
        ///     Gets or sets Origin.
        /// </summary>
        public Channel Origin { get; set; }

        /// <summary>
        ///     Gets or sets Affected.
        /// </summary>
        public Channel Affected { get; set; }

        #endregion
    }
}
