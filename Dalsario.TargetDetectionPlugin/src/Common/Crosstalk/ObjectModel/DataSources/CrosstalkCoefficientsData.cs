/*
 * Pairs raw image bytes with one text field, both plain auto-properties with no checks.
 */
namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataSources
{
    public class CrosstalkCoefficientsData
    {
        public byte[] BellCurveImage { get; set; }
        public string OriginBleedingIntoAffected { get; set; }
    }
}
