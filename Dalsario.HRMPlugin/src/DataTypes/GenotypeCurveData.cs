namespace Dalsario.HRMPlugin.DataTypes
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using Dalsario.Controls.CurveControl.CurveHelper;
    using ObjectModel;
    
    /// <summary>
    /// Pairs a genotype with its curves, with value equality over both.
    /// </summary>
    public class GenotypeCurveData
    {
        public GenotypeCurveData(Genotype genotype)
        {
            this.Genotype = genotype;
            this.CurveData = new ObservableCollection<CurveData>();
        }

        public ObservableCollection<CurveData> CurveData { get; private set; }

        public Genotype Genotype { get; private set; }

        /// <returns>
        /// true if the specified <see cref="object"/>  is equal to this instance; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Ignoring StyleCop Warning "A call to GetType() does not require parentheses". Microsoft has code that uses parenthesis as well.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((GenotypeCurveData)obj);
        }

        /// <param name="other">
        ///   The other.
        /// </param>
        protected bool Equals(GenotypeCurveData other)
        {
            // Curves are compared in order, so the same curves in a different order are unequal.
            // The static Equals also accepts two null genotypes.
            return Equals(this.Genotype, other.Genotype) && this.CurveData.SequenceEqual(other.CurveData);
        }

        public override int GetHashCode()
        {
            // Lets the multiplication wrap on overflow instead of throwing.
            unchecked
            {
                // Folds the genotype hash and each curve hash in sequence, consistent with Equals.
                // For example, genotype hash 1 and one curve with hash 5 give (1*397)^5 = 392. The
                // hash changes whenever CurveData changes, so do not mutate an instance held in a
                // hash-based collection.
                int result = this.Genotype != null ? this.Genotype.GetHashCode() : 0;
                foreach (CurveData item in this.CurveData)
                {
                    result = (result * 397) ^ item.GetHashCode();
                }

                return result;
            }
        }

        /// <returns>
        /// A string that represents this instance
        /// </returns>
        public override string ToString()
        {
            return this.Genotype == null ? string.Empty : this.Genotype.Name;
        }
    }
}
