namespace Dalsario.AnalysisLibrary.DataTypes
{
    using Ralsatra.ApplicationFramework.Foundation.Model;

    using Dalsario.PluginInterface.Interfaces;

    /// <summary>
    /// The kind of analysis the normalized curves of a tube belong to.
    /// </summary>
    public partial class NormalizedTube : ObjectModelBase, INormalizedTube
    {
        private AnalysisTypes.Analysis.Type analysisType = AnalysisTypes.Analysis.Type.Quantification;

        /// <summary>
        /// Gets or sets the kind of analysis of this tube; quantification unless set otherwise.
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
    }
}
