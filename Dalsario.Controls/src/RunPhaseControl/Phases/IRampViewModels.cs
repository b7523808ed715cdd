namespace Dalsario.Controls.RunPhaseControl.Phases
{
    /// <summary>
    /// The ramp of a melt phase.
    /// </summary>
    public interface IMeltViewModel : IRampViewModel
    {
    }

    /// <summary>
    /// The ramp of a high resolution melt phase.
    /// </summary>
    public interface IHRMViewModel : IRampViewModel
    {
    }

    /// <summary>
    /// The (falling) ramp of a hybridization phase.
    /// </summary>
    public interface IHybridViewModel : IRampViewModel
    {
    }

    /// <summary>
    /// The (falling) ramp of a high resolution hybridization phase.
    /// </summary>
    public interface IHRHybridViewModel : IRampViewModel
    {
    }
}
