using System;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
    /// <summary>
    /// Item info class.
    /// </summary>
    public class ItemInfo : ValidationBase
    {
        #region Private Fields

        private string fileOrDirectoryName;
        private ItemType itemType;
        private DateTime dateModified;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ItemInfo"/> class.
        /// </summary>
        /// <param name="fileOrDirectoryName">Name of the file or directory.</param>
        /// <param name="itemType">Type of the item.</param>
        /// <param name="dateModified">Modified date of the item.</param>
        public ItemInfo(string fileOrDirectoryName, ItemType itemType, DateTime dateModified)
        {
            // Values are set through the plain properties; these raise no change notification, so
            // a bound row won't refresh if they change after it is shown.
            this.FileOrDirectoryName = fileOrDirectoryName;
            this.ItemType = itemType;
            this.DateModified = dateModified;
        }

        /// <summary>
        /// Gets or sets the name of the file or directory.
        /// </summary>
        public string FileOrDirectoryName
        {
            get
            {
               return fileOrDirectoryName;
            }
            set
            {
                fileOrDirectoryName = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the item.
        /// </summary>
        public ItemType ItemType
        {
            get
            {
                return itemType;
            }
            set
            {
                itemType = value;
            }
        }

        /// <summary>
        /// Gets or sets the modified date of the item.
        /// </summary>
        public DateTime DateModified
        {
            get
            {
                return dateModified;
            }
            set
            {
                dateModified = value;
            }
        }
    }
}
