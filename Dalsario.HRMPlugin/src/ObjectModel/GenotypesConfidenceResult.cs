/*
 * Holds the per-genotype confidence results for one target as an observable list of
 * GenotypeConfidence entries, and notifies when the list or the target is replaced. Both start
 * non-null, as an empty list and a new Target.
 */
namespace Dalsario.HRMPlugin.ObjectModel
{
    using System;
    using System.Collections.ObjectModel;
    using System.Runtime.CompilerServices;

    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Dalsario.ObjectModel.Experiment;

    [Serializable]
    public class GenotypesConfidenceResult : ObjectModelBase
    {
        private ObservableCollection<GenotypeConfidence> genotypesConfidence;
        private Target target;

        public GenotypesConfidenceResult()
        {
            genotypesConfidence = new ObservableCollection<GenotypeConfidence>();
            target = new Target();
        }

        public ObservableCollection<GenotypeConfidence> GenotypesConfidence
        {
            get
            {
                return genotypesConfidence;
            }
            set
            {
                // Only replacing the collection instance raises a notification here; adding or
                // removing entries is reported by the ObservableCollection itself.
                if (genotypesConfidence != value)
                {
                    genotypesConfidence = value;
                    RaisePropertyChanged("GenotypesConfidence");
                }
            }
        }

        public Target Target
        {
            get
            {
                return target;
            }

            set
            {
                // Assigning the target that is already set raises no notification.
                if (target != value)
                {
                    target = value;
                    RaisePropertyChanged("Target");
                }
            }
        }

        /// <summary>
        /// Forwards to the base notifier; the setters pass explicit names, which take the place of
        /// the caller-name default.
        /// </summary>
        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
        }
    }
}
