/*
 * Holds one tube's analysis results as a flat record marked [Serializable]. It carries the same
 * result fields as the sample-level record, but it is keyed by a single tube number and adds tube
 * name, colour and type. All values except the tube number are strings kept exactly as set.
 */
using System;
using System.Xml.Serialization;

namespace Dalsario.AnalysisLibrary.ObjectModel.DataSources
{
    [Serializable]
    public class TubeResultsData
    {
        /// <summary>
        /// Keep this public parameterless constructor if others are added, since XmlSerializer
        /// needs one to create instances.
        /// </summary>
        public TubeResultsData()
        {
            
        }

        public int TubeNumber { get; set; }

        /// <summary>
        /// The colour is plain text, so any conversion to a brush or colour value happens wherever
        /// it is consumed.
        /// </summary>
        public string TubeColor { get; set; }

        public string TubeName { get; set; }

        public string SampleGroups { get; set; }

        public string TubeType { get; set; }

        public string TargetName { get; set; }

        public string AcquisitionPointId { get; set; }

        public string AcquisitionName { get; set; }

        public string Cq { get; set; }

        public string CqMean { get; set; }

        public string CqStandardDeviation { get; set; }

        public string DeltaCq { get; set; }

        public string DeltaDeltaCq { get; set; }

        public string RelativeQuantity { get; set; }

        public string RelativeQuantityMin { get; set; }

        public string RelativeQuantityMax { get; set; }

        public string TakeOff { get; set; }

        public string Efficiency { get; set; }

        public string GivenConcentration { get; set; }

        public string Concentration { get; set; }

        public string ConcMean { get; set; }

        public string ConcStandardDeviation { get; set; }

        public string ConcUnit { get; set; }

        public string MeltTemperatures { get; set; }
    }
}
