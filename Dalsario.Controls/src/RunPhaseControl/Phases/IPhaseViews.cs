namespace Dalsario.Controls.RunPhaseControl.Phases
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view of a temperature step (hold, cycle step, pre-melt).
    /// </summary>
    public interface ITemperatureStepView : IView
    {
    }

    /// <summary>
    /// The view of a cycling phase (<see cref="ICycleViewModel"/>).
    /// </summary>
    public interface ICycleView : IView
    {
    }

    /// <summary>
    /// The view of one run phase of the profile.
    /// </summary>
    public interface IRunPhaseView : IView
    {
    }

    /// <summary>
    /// The view of a temperature ramp (melt, HRM, hybrid, HR hybrid).
    /// </summary>
    public interface IRampView : IView
    {
    }

    /// <summary>
    /// The view of a melt-type phase: its pre-melt step and its ramp (<see cref="IMeltHybViewModel"/>).
    /// </summary>
    public interface IMeltHybView : IView
    {
    }
}
