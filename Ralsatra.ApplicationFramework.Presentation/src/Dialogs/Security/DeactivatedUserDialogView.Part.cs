namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Security
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The part of the deactivated user dialog view that its XAML would generate: the base class
    /// and the loaded flag its InitializeComponent uses.
    /// </summary>
    public partial class DeactivatedUserDialogView : MitavikViewBase
    {
        private bool _contentLoaded;
    }
}
