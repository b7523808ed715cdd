/*
 * Holds one sample's analysis results as a flat record marked [Serializable]. Apart from the first
 * tube number, every value, including Cq, concentrations and relative quantities, is stored as a
 * string exactly as set. Any number formatting or empty placeholder is therefore up to the code
 * that fills it.
 */
using System;
using System.Xml.Serialization;

namespace Dalsario.AnalysisLibrary.ObjectModel.DataSources
{
    [Serializable]
    public class SampleResultsData
    {
        /// <summary>
        /// Keep this public parameterless constructor if others are added, since XmlSerializer
        /// needs one to create instances.
        /// </summary>
        public SampleResultsData()
        {
            
        }

        /// <summary>
        /// This is the only integer member, so numeric sorting or comparison of the string results
        /// below needs parsing first.
        /// </summary>
        public int FirstTubeNumber { get; set; }

        public string SampleName { get; set; }

        public string SampleGroups { get; set; }

        public string SampleType { get; set; }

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
