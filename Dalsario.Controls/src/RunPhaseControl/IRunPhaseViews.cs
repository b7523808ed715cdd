namespace Dalsario.Controls.RunPhaseControl
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view of the run phase editor (<see cref="IRunPhasesEditorViewModel"/>).
    /// </summary>
    public interface IRunPhasesEditorView : IView
    {
    }

    /// <summary>
    /// The view of the run phase tool box (<see cref="IRunPhaseToolBoxViewModel"/>).
    /// </summary>
    public interface IRunPhaseToolBoxView : IView
    {
    }

    /// <summary>
    /// The view of the acquisitions dialog (<see cref="IAcquisitionsViewModel"/>).
    /// </summary>
    public interface IAcquisitionsView : IView
    {
    }

    /// <summary>
    /// The view of the channels dialog (<see cref="IEditChannelsViewModel"/>).
    /// </summary>
    public interface IEditChannelsView : IView
    {
    }

    /// <summary>
    /// The view of the touchdown dialog (<see cref="ITouchdownViewModel"/>).
    /// </summary>
    public interface ITouchdownView : IView
    {
    }

    /// <summary>
    /// The view of the long range dialog (<see cref="ILongRangeViewModel"/>).
    /// </summary>
    public interface ILongRangeView : IView
    {
    }
}
