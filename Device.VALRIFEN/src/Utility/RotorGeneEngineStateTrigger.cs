/*
 * Lists triggers, most of them paired with a Finished counterpart. Initialize is 0, so an
 * unassigned value reads as Initialize, and Exception is 14.
 */
namespace Device.VALRIFEN.Utility
{
    public enum RotorGeneEngineStateTrigger
    {
        Initialize,
        InitializeFinished,
        Prepare,
        PrepareFinished,
        ActivateFinished,
        StartRun,
        ExecuteRun,
        RunFinished,
        Deactivate,
        DeactivateFinished,
        Release,
        ReleaseFinished,
        Dispose,
        DisposeFinished,
        Exception,
    }
}
