namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services
{
    /// <summary>
    /// The tube interval summary of the Common part, under this plug-in's contract.
    /// </summary>
    public class TubeIntervalSummaryService : Dalsario.Common.Crosstalk.Services.TubeIntervalSummaryService, ITubeIntervalSummaryService
    {
    }
}
