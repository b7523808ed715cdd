namespace Dalsario.Process.DataTypes
{
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// A page of a sample file as offered for an acquisition point in the import dialog.
    /// </summary>
    public class SmpPage : PropertyChangedBase
    {
        private string name;

        private bool isSelected;

        /// <summary>
        /// Gets or sets the name of the page.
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
                    this.OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the page is imported for the acquisition point.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }

            set
            {
                if (this.isSelected != value)
                {
                    this.isSelected = value;
                    this.OnPropertyChanged("IsSelected");
                }
            }
        }
    }
}
