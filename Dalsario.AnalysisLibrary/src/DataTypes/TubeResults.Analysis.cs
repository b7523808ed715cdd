namespace Dalsario.AnalysisLibrary.DataTypes
{
    using Ralsatra.ApplicationFramework.Foundation.Model;

    using Dalsario.PluginInterface.Interfaces;

    /// <summary>
    /// The kind of analysis of a tube's results, and their emptying.
    /// </summary>
    public partial class TubeResults : ObjectModelBase
    {
        private AnalysisTypes.Analysis.Type analysisType = AnalysisTypes.Analysis.Type.Quantification;

        /// <summary>
        /// Gets or sets the kind of analysis the results belong to; quantification unless set otherwise.
        /// </summary>
        public virtual AnalysisTypes.Analysis.Type AnalysisType
        {
            get { return this.analysisType; }
            set
            {
                if (this.analysisType != value)
                {
                    this.analysisType = value;
                    this.OnPropertyChanged("AnalysisType");
                }
            }
        }

        /// <summary>
        /// Removes every quantification and melt result and the status; the tube stays.
        /// </summary>
        public void Clear()
        {
            this.QuantificationResults.Clear();
            this.MeltResults.Clear();
            this.Status = string.Empty;
        }
    }
}
