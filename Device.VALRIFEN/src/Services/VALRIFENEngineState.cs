/*
 * Lists engine states; None is 0, so an unassigned value reads as None.
 */
namespace Device.VALRIFEN.Services
{
    public enum VALRIFENEngineState
    {
        None,
        Ready,
        ExecutingRun,
        Error
    }
}
