using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Dialogs
{
    /// <summary>
    /// View of the crosstalk settings.
    /// </summary>
    public interface ICrosstalkSettingsView : IView
    {
    }

    /// <summary>
    /// View that loads compensation factors.
    /// </summary>
    public interface ILoadCompensationFactorsView : IView
    {
    }

    /// <summary>
    /// View of the dialog that saves coefficient factors.
    /// </summary>
    public interface ISaveCoefficientFactorsDialogView : IView
    {
    }
}
