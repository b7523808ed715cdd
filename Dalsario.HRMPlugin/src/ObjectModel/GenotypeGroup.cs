/*
 * Groups the genotypes defined for one target and keeps their tube lists consistent with that
 * target. RefreshReferencesTubes removes from every genotype each tube with no acquisition for the
 * group's target, then lets each genotype refresh its tube-derived state. IsValid combines the
 * base validation with rules on the genotype list.
 */
namespace Dalsario.HRMPlugin.ObjectModel
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Linq;

    using Ralsatra.ApplicationFramework.Foundation.Utility;
    using Ralsatra.ApplicationFramework.Foundation.Model;

    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Experiment;

    [Serializable]
    public partial class GenotypeGroup : ObjectModelBase
    {
        private Target target;
        private ObservableCollection<Genotype> genotypes;

        public GenotypeGroup()
        {
            // The parameterless constructor starts with a new target and an empty list, so neither
            // field is null right after construction.
            target = new Target();
            genotypes = new ObservableCollection<Genotype>();
        }

        public GenotypeGroup(Target target)
        {
            this.target = target;
            this.genotypes = new ObservableCollection<Genotype>();
        }

        [Template]
        public Target Target
        {
            get
            {
                // A null target field, which can come from the other constructor or from the
                // setter, reads as a new empty Target, and a fresh one is built on every such
                // read.
                return target ?? new Target();
            }
            set
            {
                if (target != value)
                {
                    target = value;  
                    OnPropertyChanged(PropertyHelper.GetPropertyName(() => Target));
                }
            }
        }

        [Template]
        public ObservableCollection<Genotype> Genotypes
        {
            get
            {
                return genotypes;
            }
            set
            {
                if (genotypes != value)
                {
                    genotypes = value;  

                    OnPropertyChanged(PropertyHelper.GetPropertyName(() => Genotypes));
                }
            }
        }

        public void RefreshReferencesTubes()
        {
            // When the isDisposed flag is set, the method does nothing.
            if (isDisposed)
            {
                return;
            }

            foreach (var g in Genotypes)
            {
                // The matches are copied into a list first, because removing from g.Tubes while
                // the Where query enumerates it would modify the collection being enumerated. A
                // tube stays if any of its acquisitions has a target equal to Target.
                var tubesToRemove = g.Tubes.Where(t => !t.AcquisitionInformations.Any(a => a.Target.Equals(Target))).ToList();
                if (tubesToRemove.Any())
                {
                    foreach (var t in tubesToRemove)
                    {
                        g.Tubes.Remove(t);
                    }
                }
                // Runs for every genotype, even when none of its tubes was removed.
                g.RefreshTubeProperty();
            }
        }

        public bool IsValid()
        {
            var baseValid = base.IsValid();
            // A group with no genotypes is invalid, even if every other check passes.
            var genotypesValid = (Genotypes.Count > 0) && Genotypes.All(g => g.IsValid());
            // Names are compared case-insensitively under the current culture: genotypes named
            // "Wt" and "WT" give 1 distinct name against a count of 2, so the group is invalid.
            var namesUnique = Genotypes.Select(g => g.Name).Distinct(StringComparer.CurrentCultureIgnoreCase).Count() == Genotypes.Count;
            return baseValid && genotypesValid && namesUnique;
        }
    }
}
