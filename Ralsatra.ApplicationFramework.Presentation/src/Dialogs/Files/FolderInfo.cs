using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
    /// <summary>
    /// Folder Info.
    /// </summary>
    public class FolderInfo : PropertyChangedBase
    {
        #region Private Fields

        private string name;
        private RalsatraObservableList<FolderInfo> childFolders;
        private bool isSelected;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="FolderInfo"/> class.
        /// </summary>
        public FolderInfo()
        {
            // Created once and exposed read-only, so the tree template binds to one list for the
            // node's whole life and callers add to it rather than replace it.
            this.childFolders = new RalsatraObservableList<FolderInfo>();
        }

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        /// <value>The Name.</value>
        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                // Equal values raise no notification, which keeps the two-way tree binding from
                // looping.
                if (this.name != value)
                {
                    this.name = value;
                    // The tree item style binds IsSelected two-way, so this notification is what
                    // lets a model-side selection show in the tree and a tree click reach the
                    // model.
                    this.OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets IsSelected.
        /// </summary>
        /// <value>The IsSelected.</value>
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
        /// <summary>
        /// Gets the ChildFolders.
        /// </summary>
        /// <value>The ChildFolders.</value>
        public RalsatraObservableList<FolderInfo> ChildFolders
        {
            get
            {
                return this.childFolders;
            }
        }
    }
}
