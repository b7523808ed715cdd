/*
 * Pairs a genotype with an optional confidence value and raises change notification only when one
 * of the two actually changes.
 */
namespace Dalsario.HRMPlugin.ObjectModel
{
    using System;
    using System.Runtime.CompilerServices;

    using Ralsatra.ApplicationFramework.Foundation.Model;

    [Serializable]
    public class GenotypeConfidence : ObjectModelBase
    {
        private double? confidence;
        private Genotype genotype;

        public double? Confidence
        {
            get
            {
                return confidence;
            }
            set
            {
                // Checking both the defaulted values and HasValue catches null against zero. Going
                // from null to 0 gives equal defaults of 0 but a different HasValue, so the new
                // value is stored and notified.
                if (confidence.GetValueOrDefault() != value.GetValueOrDefault() || confidence.HasValue != value.HasValue)
                {
                    confidence = value;   
                    RaisePropertyChanged("Confidence");
                }
            }
        }

        public Genotype Genotype
        {
            get
            {
                return genotype;
            }
            set
            {
                if (genotype != value)
                {
                    genotype = value;
                    RaisePropertyChanged("Genotype");
                }

            }
        }

        /// <summary>
        /// Forwards to the base notifier; the setters pass explicit names, which take the place of
        /// the caller-name default.
        /// </summary>
        private void RaisePropertyChanged([CallerMemberName] string propName = null)
        {
            OnPropertyChanged(propName);
        }
    }
}
