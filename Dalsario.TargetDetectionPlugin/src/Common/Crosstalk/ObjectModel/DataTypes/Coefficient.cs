/*
 * Models a coefficient as a factor carried from an origin channel onto an affected channel. Only
 * Factor raises a change notification. HasFactor tells whether the coefficient has any effect, and
 * DeepClone copies it.
 */
using System;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes
{
    [Serializable]
    public class Coefficient : ObjectModelBase
    {
        private double factor;

        public Coefficient(Channel affected, Channel origin, double factor)
        {
            Affected = affected;
            Origin = origin;
            Factor = factor;
        }

        public Coefficient(Channel affected, Channel origin)
            : this(affected, origin, 0)
        {
        }

        public Coefficient()
        {
        }

        public double Factor
        {
            get { return this.factor; }
            set
            {
                // double.Equals treats NaN as equal to NaN, so assigning NaN twice raises one
                // notification, and 0.0 and -0.0 also count as equal.
                if (!this.factor.Equals(value))
                {
                    this.factor = value;
                    OnPropertyChanged("Factor");
                }
            }
        }

        public Channel Origin { get; set; }

        public Channel Affected { get; set; }

        public bool HasFactor()
        {
            // Returns false when a channel maps onto itself or the factor is zero. Distinct
            // channels with Factor -0.03 give true, because Math.Abs makes the sign irrelevant.
            return !Affected.Equals(Origin) && Math.Abs(Factor) > 0;
        }

        public Coefficient DeepClone()
        {
            // The same Affected and Origin values are reused; Factor is set again through its
            // setter.
            var clone = new Coefficient(this.Affected, this.Origin) { Factor = this.Factor };
            return clone;
        }
    }
}
