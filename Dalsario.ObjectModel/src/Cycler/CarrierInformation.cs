using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.ObjectModel.Cycler
{
    /// <summary>
    /// This class holds the information about a carrier.
    /// </summary>
    public class CarrierInformation : ObjectModelBase
    {
        /// <summary>
        /// No setter checks that the minimums stay below the maximums or that the default volume
        /// lies within either range; callers must keep these limits consistent.
        /// </summary>
        private double maxRecommendedReactionVolume;
        private double minRecommendedReactionVolume;
        private double maxValidReactionVolume;
        private double minValidReactionVolume;
        private double defaultReactionVolume;
        private string name;
        private int numberOfTubesPerRow;
        /// <summary>
        /// Nothing ties the total to the per-row count; for example 96 tubes at 12 per row gives 8
        /// rows only if the caller keeps the values divisible.
        /// </summary>
        private int totalNumberOfTubes;

        /// <summary>
        /// Initializes a new instance of the <see cref="CarrierInformation"/> class.
        /// </summary>
        public CarrierInformation()
        {
        }

        /// <summary>
        /// Gets or sets the name of the carrier.
        /// </summary>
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
        /// Gets or sets the lower limit for a valid reaction volume.
        /// </summary>
        public double MinValidReactionVolume
        {
            get { return this.minValidReactionVolume; }
            set
            {
                if (this.minValidReactionVolume != value)
                {
                    this.minValidReactionVolume = value;
                    this.OnPropertyChanged("MinValidReactionVolume");
                }
            }
        }

        /// <summary>
        /// Gets or sets the upper limit for a valid reaction volume.
        /// </summary>
        public double MaxValidReactionVolume
        {
            get { return this.maxValidReactionVolume; }
            set
            {
                if (this.maxValidReactionVolume != value)
                {
                    this.maxValidReactionVolume = value;
                    this.OnPropertyChanged("MaxValidReactionVolume");
                }
            }
        }

        /// <summary>
        /// Gets or sets the lower limit for the recommended reaction volume.
        /// </summary>
        public double MinRecommendedReactionVolume
        {
            get { return this.minRecommendedReactionVolume; }
            set
            {
                if (this.minRecommendedReactionVolume != value)
                {
                    this.minRecommendedReactionVolume = value;
                    this.OnPropertyChanged("MinRecommendedReactionVolume");
                }
            }
        }

        /// <summary>
        /// Gets or sets the upper limit of the recommended reaction volume.
        /// </summary>
        public double MaxRecommendedReactionVolume
        {
            get { return this.maxRecommendedReactionVolume; }
            set
            {
                if (this.maxRecommendedReactionVolume != value)
                {
                    this.maxRecommendedReactionVolume = value;
                    this.OnPropertyChanged("MaxRecommendedReactionVolume");
                }
            }
        }

        /// <summary>
        /// Gets or sets the default reaction volume for this carrier.
        /// </summary>
        public double DefaultReactionVolume
        {
            get { return this.defaultReactionVolume; }
            set
            {
                if (this.defaultReactionVolume != value)
                {
                    this.defaultReactionVolume = value;
                    this.OnPropertyChanged("DefaultReactionVolume");
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of tubes per row in this carrier.
        /// </summary>
        public int NumberOfTubesPerRow
        {
            get { return this.numberOfTubesPerRow; }
            set
            {
                if (this.numberOfTubesPerRow != value)
                {
                    this.numberOfTubesPerRow = value;
                    this.OnPropertyChanged("NumberOfTubesPerRow");
                }
            }
        }

        /// <summary>
        /// Gets or sets the total number of tubes in this carrier.
        /// </summary>
        public int TotalNumberOfTubes
        {
            get { return this.totalNumberOfTubes; }
            set
            {
                if (this.totalNumberOfTubes != value)
                {
                    this.totalNumberOfTubes = value;
                    this.OnPropertyChanged("TotalNumberOfTubes");
                }
            }
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // Returns null while Name is unset, so list displays show an empty entry.
            return this.Name;
        }
    }
}
