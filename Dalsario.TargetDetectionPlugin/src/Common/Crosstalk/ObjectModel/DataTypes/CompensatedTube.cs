/*
 * Pairs a Tube with a compensated fluorescence curve and an offset, and raises property-change
 * notifications when either value is replaced. DeepClone gives the copy a curve produced by the
 * curve's own DeepClone while sharing the same Tube instance.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes
{
    [Serializable]
    public class CompensatedTube : ObjectModelBase
    {
        private FluorescenceCurve compensatedCurve;
        /// <summary>
        /// Readonly and set only by the constructor, so clones share this Tube reference.
        /// </summary>
        private readonly Tube tube;
        private double offset;

        public CompensatedTube(Tube tube)
        {
            this.compensatedCurve = new FluorescenceCurve();
            this.tube = tube;
            this.offset = 0;
        }


        public FluorescenceCurve CompensatedCurve
        {
            get
            {
                return this.compensatedCurve;
            }
            set
            {
                // Compares references, so assigning a different curve object holding identical
                // data still raises PropertyChanged.
                if (!ReferenceEquals(this.compensatedCurve, value))
                {
                    this.compensatedCurve = value;
                    this.RaisePropertyChanged("CompensatedCurve");
                }
            }
        }

        public double Offset
        {
            get
            {
                return this.offset;
            }
            set
            {
                // Uses double.Equals, under which NaN equals NaN, so repeated NaN assignments
                // notify only once.
                if (!this.offset.Equals(value))
                {
                    this.offset = value;
                    this.RaisePropertyChanged("Offset");
                }
            }
        }

        public Tube Tube
        {
            get
            {
                return this.tube;
            }
        }

        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.OnPropertyChanged(propertyName);
        }

        public CompensatedTube DeepClone()
        {
            // The object initializer writes the private fields directly, so building the clone
            // raises no PropertyChanged. A null curve makes this call throw.
            var clone = new CompensatedTube(this.tube)
            {
                compensatedCurve = this.compensatedCurve.DeepClone(),
                offset = this.offset
            };

            return clone;
        }
    }
}
