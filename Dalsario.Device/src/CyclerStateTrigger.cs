/*
 * Defines named integer triggers; Invalid is zero, the enum's default value.
 */
namespace Dalsario.Device
{
    public enum CyclerStateTrigger
    {
        Invalid = 0,
        Disconnect = 1,
        GetReady = 2,
        StartRun = 3,
        RunCompleted = 4,
        ErrorOccurred = 5
    }
}
