namespace Dalsario.Process.Dialogs.SampleEditor
{
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// A row of the sample table: a tube with the name typed for its sample (applied to the
    /// sample when the cell is left), its well label and its status text.
    /// </summary>
    public class TubeDetails : PropertyChangedBase
    {
        private Tube tube;

        private string name;

        private string well;

        private string status;

        /// <summary>
        /// Gets or sets the tube.
        /// </summary>
        public Tube Tube
        {
            get
            {
                return this.tube;
            }

            set
            {
                if (this.tube != value)
                {
                    this.tube = value;
                    this.OnPropertyChanged("Tube");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name typed for the sample of the tube.
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                if (this.name != value)
                {
                    this.name = value;
                    this.OnPropertyChanged(TubeDetailsMemberNames.Name);
                }
            }
        }

        /// <summary>
        /// Gets or sets the label of the tube's well (e.g. "A1"), empty without a well arrangement.
        /// </summary>
        public string Well
        {
            get
            {
                return this.well;
            }

            set
            {
                if (this.well != value)
                {
                    this.well = value;
                    this.OnPropertyChanged("Well");
                }
            }
        }

        /// <summary>
        /// Gets or sets the status text of the tube.
        /// </summary>
        public string Status
        {
            get
            {
                return this.status;
            }

            set
            {
                if (this.status != value)
                {
                    this.status = value;
                    this.OnPropertyChanged("Status");
                }
            }
        }
    }
}
