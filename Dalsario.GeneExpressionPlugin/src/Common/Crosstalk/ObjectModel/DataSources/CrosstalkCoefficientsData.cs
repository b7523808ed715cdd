/*
 * Pairs an image held as raw bytes with a descriptive string.
 */
namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataSources
{
    public class CrosstalkCoefficientsData
    {
        public byte[] BellCurveImage { get; set; }

        public string OriginBleedingIntoAffected { get; set; }
    }
}
