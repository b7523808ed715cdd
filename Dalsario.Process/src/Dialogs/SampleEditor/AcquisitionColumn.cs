namespace Dalsario.Process.Dialogs.SampleEditor
{
    using Dalsario.ObjectModel.Experiment;
    using Xceed.Wpf.DataGrid;

    /// <summary>
    /// The merged column of one acquisition in the sample table: its auto-gain, target,
    /// concentration and unit columns, with the acquisition and the run they show.
    /// </summary>
    public class AcquisitionColumn : MergedColumn
    {
        private Acquisition acquisition;

        private Dalsario.ObjectModel.Experiment.Run.Run run;

        /// <summary>
        /// Gets or sets the acquisition the column shows.
        /// </summary>
        public Acquisition Acquisition
        {
            get
            {
                return this.acquisition;
            }

            set
            {
                if (this.acquisition != value)
                {
                    this.acquisition = value;
                    this.OnPropertyChanged("Acquisition");
                }
            }
        }

        /// <summary>
        /// Gets or sets the run whose tubes the column shows.
        /// </summary>
        public Dalsario.ObjectModel.Experiment.Run.Run Run
        {
            get
            {
                return this.run;
            }

            set
            {
                if (this.run != value)
                {
                    this.run = value;
                    this.OnPropertyChanged("Run");
                }
            }
        }
    }
}
