namespace Dalsario.AnalysisLibrary.DataTypes
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading.Tasks;
    using System.Xml.Serialization;

    using Dalsario.ObjectModel.Analysis;

    /// <summary>
    /// The analyses of this analysis that are running.
    /// </summary>
    public abstract partial class BasicQuantificationAnalysisBase : Analysis
    {
        [System.NonSerialized]
        private Dictionary<string, Task> currentAnalysisTaskList;

        /// <summary>
        /// Gets the last analysis task started per controller type (keyed by the controller's full
        /// type name), so the next analysis can wait for it.
        /// </summary>
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<string, Task> CurrentAnalysisTaskList
        {
            get { return this.currentAnalysisTaskList ?? (this.currentAnalysisTaskList = new Dictionary<string, Task>()); }
        }
    }
}
