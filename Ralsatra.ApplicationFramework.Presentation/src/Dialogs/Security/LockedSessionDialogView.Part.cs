namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Security
{
    using System.Windows;
    using System.Windows.Controls;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The part of the locked session dialog view that its XAML would generate: the base class,
    /// the loaded flag its InitializeComponent uses, the named unlock button and the hook-up of
    /// the loaded handler.
    /// </summary>
    public partial class LockedSessionDialogView : MitavikViewBase
    {
        private bool _contentLoaded;

        static LockedSessionDialogView()
        {
            EventManager.RegisterClassHandler(
                typeof(LockedSessionDialogView),
                LoadedEvent,
                new RoutedEventHandler((sender, e) => ((LockedSessionDialogView)sender).DialogFrame_Loaded(sender, e)));
        }

        /// <summary>
        /// Gets the unlock button of the XAML.
        /// </summary>
        internal Button btnUnlock
        {
            get { return (Button)this.FindName("btnUnlock"); }
        }
    }
}
