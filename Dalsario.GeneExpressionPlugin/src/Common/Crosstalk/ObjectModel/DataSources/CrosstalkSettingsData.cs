using System;
using System.Xml.Serialization;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataSources
{
    /// <summary>
    /// Model used only for the persistance of the data in xml format
    /// </summary>
    [Serializable]
    public class CrosstalkSettingsData
    {
        /// <summary>
        /// All values are preformatted strings for the printed report; the image is stored as raw
        /// bytes.
        /// </summary>
        public string Description { get; set; }
        public string CompensatedBasedOn { get; set; }
        public string CompensatedBasedOnTubes { get; set; }
        public string CompensationLimitIsSet { get; set; }
        public string CompensationLimitIsSetTubes { get; set; }
        /// <summary>
        /// Serialised with the rest of the object, so large images enlarge the saved XML.
        /// </summary>
        public byte[] BellCurveImage { get; set; }
    }
}
