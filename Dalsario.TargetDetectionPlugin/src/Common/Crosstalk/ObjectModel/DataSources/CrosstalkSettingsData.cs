/*
 * Serializable holder of five text fields and image bytes, all plain auto-properties. The
 * parameterless constructor sets nothing, so every property starts null.
 */
using System;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataSources
{
    [Serializable]
    public class CrosstalkSettingsData
    {
        public CrosstalkSettingsData()
        {
        }

        public string Description { get; set; }

        public string CompensatedBasedOn { get; set; }

        public string CompensatedBasedOnTubes { get; set; }

        public string CompensationLimitIsSet { get; set; }

        public string CompensationLimitIsSetTubes { get; set; }

        public byte[] BellCurveImage { get; set; }
    }
}
