/*
 * Extends the analysis library's per-tube results row with target detection values: assay name and
 * result, a target flag, a comment and an upstream status icon held as raw bytes. Each value is a
 * plain field behind a get/set property with no checks. The seven-argument constructor hands off
 * to an eight-argument overload of this partial class.
 */
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.ObjectModel.DataSources;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.ObjectModel.DataSources
{
    /// <summary>
    /// Target detection specific data per well
    /// </summary>
    public partial class TargetDetectionTubeResultsData : TubeResultsData
    {

        /// <summary>
        /// None of these fields is initialised, so each reads null until it is set.
        /// </summary>
        private string _AssayName;
        private string _AssayResult;
        private string _TargetFlag;
        private string _Comment;
        /// <summary>
        /// The icon is kept as raw image bytes rather than as an image object.
        /// </summary>
        byte[] _UpstreamStatusIcon;
        /// <summary>
        /// Leaves all five fields null; the base class's parameterless constructor runs.
        /// </summary>
        public TargetDetectionTubeResultsData()
        {
        }
        /// <summary>
        /// Passes emptySymbol for two consecutive parameters of the eight-argument overload, so
        /// both get the same placeholder text; upstreamStatusIcon moves to the last position.
        /// </summary>
        public TargetDetectionTubeResultsData(Dalsario.AnalysisLibrary.DataTypes.TubeResults tubeResult, Dalsario.AnalysisLibrary.DataTypes.QuantificationResultsDetails quantResult, Acquisition acquisition, string sampleType, string sampleGroups, string emptySymbol, byte[] upstreamStatusIcon)
            : this(tubeResult, quantResult, acquisition, sampleType, sampleGroups, emptySymbol, emptySymbol, upstreamStatusIcon)
        {
        }

        /// <summary>
        /// Get/Set AssayName
        /// </summary>
        public string AssayName
        {
            get
            {
                return _AssayName;
            }
            set
            {
                // Has no validation or change notification; any string, including null or empty,
                // is stored as given.
                _AssayName = value;
            }
        }

        /// <summary>
        /// Get/Set AssayResult
        /// </summary>
        public string AssayResult
        {
            get
            {
                return _AssayResult;
            }
            set
            {
                _AssayResult = value;
            }
        }

        /// <summary>
        /// Get/Set TargetFlag
        /// </summary>
        public string TargetFlag
        {
            get
            {
                return _TargetFlag;
            }
            set
            {
                _TargetFlag = value;
            }
        }

        /// <summary>
        /// Get/Set Comment
        /// </summary>
        public string Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                _Comment = value;
            }
        }

        /// <summary>
        /// Get/Set UpstreamStatusIcon
        /// </summary>
        public byte[] UpstreamStatusIcon
        {
            get
            {
                return _UpstreamStatusIcon;
            }
            set
            {
                // Stores the caller's array reference, so later changes to that array show through
                // this property.
                _UpstreamStatusIcon = value;
            }
        }
    }
}
