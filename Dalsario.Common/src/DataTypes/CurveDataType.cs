using Dalsario.AnalysisLibrary.Resources;

namespace Dalsario.Common.DataTypes
{
    /// <summary>
    /// A kind of curve a graph shows, identified by its <see cref="Key"/> (used instead of a
    /// <see cref="System.Type"/>, which is not serializable in the event payloads). Plug-ins add their own kinds.
    /// </summary>
    public class CurveDataType
    {
        /// <summary>
        /// Key of the melt peak (derivative) curves.
        /// </summary>
        public const string MeltPeakKey = "MeltPeak";

        /// <summary>
        /// Gets the melt peak (derivative) curve type.
        /// </summary>
        public static CurveDataType MeltPeak
        {
            get { return new CurveDataType { Key = MeltPeakKey, Name = Labels.CurveTypes_MeltPeak }; }
        }

        /// <summary>
        /// Gets or sets the key that identifies the curve type.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Returns the display name.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
