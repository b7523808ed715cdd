// Stand-in for Prism 2 (Microsoft.Practices.Composite.Presentation): what a region knows of a view, written from this program's calls.
namespace Microsoft.Practices.Composite.Presentation.Regions
{
    using System;

    /// <summary>
    /// A view in a region, with its name and whether it is active.
    /// </summary>
    public class ItemMetadata
    {
        private bool isActive;

        /// <summary>
        /// Initializes a new instance of the <see cref="ItemMetadata"/> class.
        /// </summary>
        /// <param name="item">The view.</param>
        public ItemMetadata(object item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            this.Item = item;
        }

        /// <summary>Raised when <see cref="IsActive"/> changes.</summary>
        public event EventHandler MetadataChanged;

        /// <summary>Gets the view.</summary>
        public object Item { get; private set; }

        /// <summary>Gets or sets the view's name.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets a value indicating whether the view is active.</summary>
        public bool IsActive
        {
            get
            {
                return this.isActive;
            }

            set
            {
                if (this.isActive != value)
                {
                    this.isActive = value;
                    EventHandler handler = this.MetadataChanged;
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                    }
                }
            }
        }
    }
}
