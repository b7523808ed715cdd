using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.ObjectModel.DataSources
{
    /// <summary>
    /// The constructors that fill a report row from the results of one tube and target (they were
    /// not shipped with the other part of the class).
    /// </summary>
    public partial class TargetDetectionTubeResultsData
    {
        /// <summary>
        /// Initializes a row for one assay of the tube (no assay rule result): the assay name and
        /// the flag text are given.
        /// </summary>
        /// <param name="tubeResult">The results of the tube.</param>
        /// <param name="quantResult">The quantification result of the target in the tube.</param>
        /// <param name="acquisition">The acquisition of the target.</param>
        /// <param name="sampleType">The sample type, as text.</param>
        /// <param name="sampleGroups">The sample groups, as text.</param>
        /// <param name="assayName">The name of the assay.</param>
        /// <param name="targetFlag">The flags of the target result, as text.</param>
        /// <param name="upstreamStatusIcon">The image of the upstream status.</param>
        public TargetDetectionTubeResultsData(TubeResults tubeResult, QuantificationResultsDetails quantResult, Acquisition acquisition, string sampleType, string sampleGroups, string assayName, string targetFlag, byte[] upstreamStatusIcon)
        {
            this.FillTubeColumns(tubeResult, quantResult, acquisition, sampleType, sampleGroups);
            this._AssayName = assayName;
            this._TargetFlag = targetFlag;
            this._UpstreamStatusIcon = upstreamStatusIcon;
        }

        /// <summary>
        /// Initializes a row for one assay rule result of the tube: the assay and the result come
        /// from it.
        /// </summary>
        /// <param name="tubeResult">The results of the tube.</param>
        /// <param name="quantResult">The quantification result of the target in the tube.</param>
        /// <param name="assayRuleResult">The assay rule result.</param>
        /// <param name="acquisition">The acquisition of the target.</param>
        /// <param name="sampleType">The sample type, as text.</param>
        /// <param name="sampleGroups">The sample groups, as text.</param>
        /// <param name="targetFlag">The flags of the target result, as text.</param>
        /// <param name="upstreamStatusIcon">The image of the upstream status.</param>
        public TargetDetectionTubeResultsData(TubeResults tubeResult, QuantificationResultsDetails quantResult, AssayRuleResult assayRuleResult, Acquisition acquisition, string sampleType, string sampleGroups, string targetFlag, byte[] upstreamStatusIcon)
            : this(tubeResult, quantResult, acquisition, sampleType, sampleGroups, assayRuleResult.Assay != null ? assayRuleResult.Assay.Name : null, targetFlag, upstreamStatusIcon)
        {
            this._AssayResult = assayRuleResult.Result;
        }

        /// <summary>
        /// Fills the columns every report row of a tube has.
        /// </summary>
        private void FillTubeColumns(TubeResults tubeResult, QuantificationResultsDetails quantResult, Acquisition acquisition, string sampleType, string sampleGroups)
        {
            var tube = tubeResult.Tube;
            this.TubeNumber = tube.Position;
            this.TubeName = tube.Sample != null ? tube.Sample.Name : null;
            this.TubeColor = tube.Color != null ? tube.Color.ToString() : null;
            this.TubeType = sampleType;
            this.SampleGroups = sampleGroups;
            this.AcquisitionName = acquisition != null ? acquisition.Name : null;
            if (quantResult != null)
            {
                this.TargetName = quantResult.Target != null ? quantResult.Target.Name : null;
                this.Cq = quantResult.CqValueDisplay;
                this.TakeOff = quantResult.TakeOffPointDisplay;
                this.Efficiency = quantResult.EfficiencyDisplay;
            }
        }
    }
}
