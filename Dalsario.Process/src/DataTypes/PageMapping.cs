namespace Dalsario.Process.DataTypes
{
    using System.Collections.ObjectModel;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// A row of the sample file import dialog: the pages of the file imported for one acquisition
    /// point, and the kind of its targets.
    /// </summary>
    public class PageMapping : ObjectModelBase
    {
        private string acquisitionName;

        private string acquisitionPointId;

        private TargetType targetType;

        private ObservableCollection<SmpPage> pages;

        /// <summary>
        /// Initializes a new instance of the <see cref="PageMapping"/> class.
        /// </summary>
        public PageMapping()
        {
            this.pages = new ObservableCollection<SmpPage>();
        }

        /// <summary>
        /// Gets or sets the name of the acquisition.
        /// </summary>
        public string AcquisitionName
        {
            get
            {
                return this.acquisitionName;
            }

            set
            {
                if (this.acquisitionName != value)
                {
                    this.acquisitionName = value;
                    this.OnPropertyChanged("AcquisitionName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the acquisition point.
        /// </summary>
        public string AcquisitionPointId
        {
            get
            {
                return this.acquisitionPointId;
            }

            set
            {
                if (this.acquisitionPointId != value)
                {
                    this.acquisitionPointId = value;
                    this.OnPropertyChanged("AcquisitionPointId");
                }
            }
        }

        /// <summary>
        /// Gets or sets the kind of the targets of the acquisition point.
        /// </summary>
        public TargetType TargetType
        {
            get
            {
                return this.targetType;
            }

            set
            {
                if (this.targetType != value)
                {
                    this.targetType = value;
                    this.OnPropertyChanged("TargetType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the pages of the file, each with whether it is imported.
        /// </summary>
        public ObservableCollection<SmpPage> Pages
        {
            get
            {
                return this.pages;
            }

            set
            {
                if (this.pages != value)
                {
                    this.pages = value;
                    this.OnPropertyChanged("Pages");
                }
            }
        }

        /// <summary>
        /// Tells the views that the selection of the pages changed.
        /// </summary>
        public void UpdatePagesProperty()
        {
            this.OnPropertyChanged("Pages");
        }
    }
}
