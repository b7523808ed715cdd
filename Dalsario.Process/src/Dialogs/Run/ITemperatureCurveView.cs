namespace Dalsario.Process.Dialogs.Run
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The contract of the view <see cref="TemperatureCurveView"/>.
    /// </summary>
    public interface ITemperatureCurveView : IView
    {
    }
}
