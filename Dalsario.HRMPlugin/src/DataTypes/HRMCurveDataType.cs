namespace Dalsario.HRMPlugin.DataTypes
{
    using Dalsario.Common.DataTypes;

    /// <summary>
    /// Replacement to default System.Type, cause in Composite.Presentation it is not serializable
    /// </summary>
    public class HRMCurveDataType : CurveDataType
    {
        /// <summary>
        /// Key for HRM Data
        /// </summary>
        public const string HRMDataKey = "HRMData";

        /// <summary>
        /// Key for HRM normalized Data
        /// </summary>
        public const string HRMNormDataKey = "HRMNormData";

        /// <summary>
        /// Key for HRM difference Data
        /// </summary>
        public const string HRMDiffDataKey = "HRMDiffData";

        /// <summary>
        ///   Gets HRM data
        /// </summary>
        public new static CurveDataType HRMData
        {
            // Each read builds a new instance, so two reads are distinct objects. Compare by Key,
            // not by reference.
            get
            {
                // Key is the stable identifier. Name is read from the resources on every call.
                return new CurveDataType { Key = HRMDataKey, Name = Resources.Labels.CurveTypes_HRMData };
            }
        }

        /// <summary>
        /// Gets HRM normalized data
        /// </summary>
        public new static CurveDataType HRMNormData
        {
            get
            {
                return new CurveDataType { Key = HRMNormDataKey, Name = Resources.Labels.CurveTypes_HRMNormData };
            }
        }

        /// <summary>
        /// Gets HRM difference data
        /// </summary>
        public new static CurveDataType HRMDiffData
        {
            get
            {
                return new CurveDataType { Key = HRMDiffDataKey, Name = Resources.Labels.CurveTypes_HRMDiffData };
            }
        }
    }
}
