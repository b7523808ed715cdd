namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    /// <summary>
    /// View model of a melt ramp.
    /// </summary>
    public interface IMeltViewModel : IRampViewModel
    {
    }

    /// <summary>
    /// View model of a high-resolution melt ramp.
    /// </summary>
    public interface IHRMViewModel : IRampViewModel
    {
    }

    /// <summary>
    /// View model of a hybridisation ramp.
    /// </summary>
    public interface IHybridViewModel : IRampViewModel
    {
    }

    /// <summary>
    /// View model of a high-resolution hybridisation ramp.
    /// </summary>
    public interface IHRHybridViewModel : IRampViewModel
    {
    }
}
