using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Datatypes;

namespace Dalsario.Configuration.Dialogs.UserManagement
{
    /// <summary>
    /// One of a user's default folders, as the user management tab lists and edits it.
    /// </summary>
    public class DirectoryItem : PropertyChangedBase
    {
        /// <summary>
        /// The folder.
        /// </summary>
        private string directory;

        /// <summary>
        /// Gets or sets which of the user's folders this is.
        /// </summary>
        public DirectoryType DirectoryType { get; set; }

        /// <summary>
        /// Gets or sets the folder; a change is announced, so the tab can save it.
        /// </summary>
        public string Directory
        {
            get { return this.directory; }
            set
            {
                if (this.directory != value)
                {
                    this.directory = value;
                    this.OnPropertyChanged("Directory");
                }
            }
        }
    }
}
