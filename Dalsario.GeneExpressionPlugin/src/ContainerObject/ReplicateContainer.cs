using Dalsario.AnalysisLibrary.DataTypes;

namespace Dalsario.GeneExpressionPlugin.ContainerObject
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Ralsatra.ApplicationFramework.Foundation.Model;

    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// The replicate container.
    /// </summary>
    [Serializable]
    public class ReplicateContainer : ObjectModelBase, IDisposable
    {
        #region Fields
        /// <summary>
        /// The selected state.
        /// </summary>
        private bool? selectedState;

        /// <summary>
        /// The is disposed flag.
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// The sample.
        /// </summary>
        private Sample sample;

        /// <summary>
        /// The acquisition sample collection.
        /// </summary>
        private ObservableCollection<ReplicateResultsContainer> acquisitionSampleResults;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ReplicateContainer"/> class.
        /// </summary>
        /// <param name="sample">
        /// The sample.
        /// </param>
        public ReplicateContainer(Sample sample)
        {
            this.Sample = sample;
            this.AcquisitionSampleResults = new ObservableCollection<ReplicateResultsContainer>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the lowest tube position of the first acquisition sample results, or -1 if there are none.
        /// </summary>
        public int StartTubePosition
        {
            get
            {
                if (this.AcquisitionSampleResults == null || this.AcquisitionSampleResults.Count <= 0)
                {
                    // -1 means there are no results; callers need to tell it apart from a real
                    // tube position.
                    return -1;
                }

                // Only the first result's tubes are used. Min throws if that result has no grouped
                // tubes.
                return this.AcquisitionSampleResults[0].SampleResults.GroupedTubes.Min(x => x.Position);
            }
        }

        /// <summary>
        /// Gets the sample.
        /// </summary>
        public Sample Sample
        {
            get
            {
                return this.sample;
            }

            private set
            {
                this.sample = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected state.
        /// </summary>
        public virtual bool? SelectedState
        {
            get
            {
                // The value is computed once and cached. A null from mixed tube states is not
                // cached, so it is recomputed on the next read.
                if (this.selectedState == null)
                {
                    // A single agreed value from all tubes of the first result, or null if they
                    // differ; no results gives false.
                    this.selectedState = this.AcquisitionSampleResults.Count > 0 ? this.AcquisitionSampleResults[0].SampleResults.GroupedTubes.Select(x => (bool?)x.IsSelected).Aggregate((x, y) => (x == y) ? x : null) : false;
                }

                return this.selectedState;
            }

            set
            {
                // Ignored after dispose, and no event is raised when the value does not change.
                if (!this.isDisposed && this.selectedState != value)
                {
                    this.selectedState = value;
                    // A null (mixed) state is stored locally but never pushed down to the sample
                    // results.
                    if (this.AcquisitionSampleResults.Count > 0 && value != null)
                    {
                        // Only the first acquisition result is updated, which matches what the
                        // getter reads.
                        this.AcquisitionSampleResults[0].SampleResults.SelectedState = value;
                    }

                    this.OnPropertyChanged("SelectedState");
                }
            }
        }

        /// <summary>
        /// Gets or sets the acquisition sample results.
        /// </summary>
        public ObservableCollection<ReplicateResultsContainer> AcquisitionSampleResults
        {
            get
            {
                return this.acquisitionSampleResults;
            }

            set
            {
                this.acquisitionSampleResults = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Dispose this object.
        /// </summary>
        public void Dispose()
        {
            this.Sample = null;
            // Setting this to null makes SelectedState and StartTubePosition return their
            // fallbacks or throw, depending on the path taken.
            this.AcquisitionSampleResults = null;
            this.isDisposed = true;
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
