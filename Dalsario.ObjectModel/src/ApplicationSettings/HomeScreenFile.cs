namespace Dalsario.ObjectModel.ApplicationSettings
{
    using System.IO;
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// Class for storing home screen files.
    /// </summary>
    public class HomeScreenFile : ObjectModelBase
    {
        #region Private Fields

        private string filePath;
        private string showName;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="HomeScreenFile"/> class.
        /// </summary>
        public HomeScreenFile()
        {
            this.filePath = string.Empty;
            this.showName = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HomeScreenFile"/> class.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        public HomeScreenFile(string fileName)
        {
            // The path is stored as given, even when null or empty.
            this.filePath = fileName;
            if (!string.IsNullOrEmpty(fileName))
            {
                // Goes through the setter, so a change event is raised during construction. For
                // "C:\runs\plate1.dalsario" the shown name becomes "plate1". With null or empty input
                // showName stays null.
                this.ShowName = Path.GetFileNameWithoutExtension(fileName);
            }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the name to show in the HomeScreen.
        /// </summary>
        /// <value>The name of the show.</value>
        public string ShowName
        {
            get
            {
                // A shown name that still looks like a file name (has an extension) is replaced by
                // the file name taken from the path, so stale names read from storage display
                // without extension.
                if (Path.HasExtension(this.showName) && !string.IsNullOrEmpty(this.filePath))
                {
                    return Path.GetFileNameWithoutExtension(this.filePath);
                }

                return this.showName;
            }

            set
            {
                if (this.showName != value)
                {
                    this.showName = value;
                    this.OnPropertyChanged("ShowName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>The name of the file.</value>
        public virtual string FileName
        {
            get
            {
                return this.filePath;
            }

            set
            {
                if (this.filePath != value)
                {
                    this.filePath = value;
                    this.OnPropertyChanged("FileName");
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            return this.filePath;
        }

        /// <summary>
        /// Determines whether the specified System.Object is equal to the current System.Object.
        /// </summary>
        /// <param name="obj">The System.Object to compare with the current System.Object.</param>
        /// <returns>
        /// true if the specified System.Object is equal to the current System.Object; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            HomeScreenFile homeScreenFile = obj as HomeScreenFile;

            if (homeScreenFile == null)
            {
                return false;
            }

            // Equality uses only the path with ordinal, case-sensitive comparison; shown names are
            // ignored, so two entries for one file are duplicates.
            return this.filePath == homeScreenFile.filePath;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>A hash code for the current <see cref="T:System.Object"/>.</returns>
        public override int GetHashCode()
        {
            // Must hash the same field Equals compares. Throws when the path is null, as after the
            // string constructor with null.
            return this.filePath.GetHashCode();
        }
        #endregion
    }
}
