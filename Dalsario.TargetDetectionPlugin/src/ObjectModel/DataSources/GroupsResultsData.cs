/*
 * Serializable holder of a per-group, per-target Cq summary for one acquisition. Every value,
 * including the numeric mean and standard deviation, is stored as an already formatted string.
 */
using System;

namespace Dalsario.TargetDetectionPlugin.ObjectModel.DataSources
{
    /// <summary>
    /// Serializable makes the runtime's formatter-based serialization copy all six private fields,
    /// so renaming a field changes the serialized form.
    /// </summary>
    [Serializable]
    public class GroupsResultsData
    {
        #region Fields

        private string groupName;
        private string targetName;
        private string acquisitionName;
        /// <summary>
        /// Kept as text rather than numbers, so no parsing or rounding happens here and formatting
        /// is fixed by whoever fills the object.
        /// </summary>
        private string cqMean;
        private string cqStandardDeviation;
        private string acquisitionPointId;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Leaves every field null until its setter is called.
        /// </summary>
        public GroupsResultsData()
        {

        }

        #endregion Constructors

        #region Properties

        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }

        public string TargetName
        {
            get { return targetName; }
            set { targetName = value; }
        }

        public string AcquisitionName
        {
            get { return acquisitionName; }
            set { acquisitionName = value; }
        }

        public string CqMean
        {
            get { return cqMean; }
            set { cqMean = value; }
        }

        public string CqStandardDeviation
        {
            get { return cqStandardDeviation; }
            set { cqStandardDeviation = value; }
        }

        public string AcquisitionPointId
        {
            get { return acquisitionPointId; }
            set { acquisitionPointId = value; }
        }

        #endregion Properties
    }
}
