namespace Dalsario.TargetDetectionPlugin.ObjectModel.DataSources
{
    /// <summary>
    /// Stores information about templates used during the experiment
    /// </summary>
    public class UsedTemplatesData
    {
        /// <summary>
        /// Holds only the file name; null until set.
        /// </summary>
        string _templateFileName;

        /// <summary>
        /// Get/Set TemplateFileName
        /// </summary>
        public string TemplateFileName
        {
            get
            {
                return _templateFileName;
            }
            set
            {
                _templateFileName = value;
            }
        }
    }
}
