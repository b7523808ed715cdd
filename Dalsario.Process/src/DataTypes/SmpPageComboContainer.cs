namespace Dalsario.Process.DataTypes
{
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// An entry of the page drop-down of the sample file import dialog: a page of one row, which
    /// can be chosen unless another row has chosen a page of that name.
    /// </summary>
    public class SmpPageComboContainer : PropertyChangedBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SmpPageComboContainer"/> class.
        /// </summary>
        /// <param name="pageMapping">The row the page belongs to; <c>null</c> while no row exists.</param>
        /// <param name="page">The page.</param>
        /// <param name="isEnabled">Whether the page can be chosen.</param>
        public SmpPageComboContainer(PageMapping pageMapping, SmpPage page, bool isEnabled)
        {
            this.PageMapping = pageMapping;
            this.Page = page;
            this.IsEnabled = isEnabled;
        }

        /// <summary>
        /// Gets the row the page belongs to.
        /// </summary>
        public PageMapping PageMapping { get; private set; }

        /// <summary>
        /// Gets the page.
        /// </summary>
        public SmpPage Page { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the page can be chosen.
        /// </summary>
        public bool IsEnabled { get; private set; }

        /// <summary>
        /// Gets the name of the page.
        /// </summary>
        public string Name
        {
            get { return this.Page.Name; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the page is chosen for its row.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this.Page.IsSelected;
            }

            set
            {
                if (this.Page.IsSelected != value && (this.IsEnabled || !value))
                {
                    this.Page.IsSelected = value;
                    if (this.PageMapping != null)
                    {
                        this.PageMapping.UpdatePagesProperty();
                    }

                    this.OnPropertyChanged("IsSelected");
                }
            }
        }
    }
}
