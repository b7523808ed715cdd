#region

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.Theme.Bindings;
using Ralsatra.Theme.Controls;

#endregion

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    /// <summary>
    /// Interaction logic for BasicModalDialogView.xaml
    /// </summary>
    public partial class BasicModalDialogView : MitavikViewBase, IBasicModalDialogView
    {
        #region Constructor

        /// <summary>
        /// The view model is attached later; style and handlers are set up in
        /// OnAddAllViewModelHandlers, not here.
        /// </summary>
        public BasicModalDialogView()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Runs each time a view model is attached, so the style is rebuilt for whichever
        /// DialogType the new view model carries.
        /// </summary>
        protected override void OnAddAllViewModelHandlers(IViewModel newViewModel)
        {
            base.OnAddAllViewModelHandlers(newViewModel);

            // We have to set the dialog style each time when OnAddAllViewModelHandlers is
            // executed because this method is fired later in part during the initialization 
            // process, so the outcomes of our assignments can be overridden by opposite ones
            // set up by influence of the environment and it's embedding in the dialog.
            SetDialogStyle();

            // Add all other handlers associated with minimum required viewmodel 
            // This will catch attempts of the viewmodel to be changed after our initialization pitch.
            BasicModalDialogViewModel.PropertyChanged += OnBasicModalDialogViewModelPropertyChanged;
        }

        /// <summary>
        /// Unsubscribes through the ViewModel property, so this must run while ViewModel still
        /// points to the model that was subscribed, or the handler stays attached to the old one.
        /// </summary>
        protected override void OnReleaseAllViewModelHandlers(IViewModel oldViewModel)
        {
            base.OnReleaseAllViewModelHandlers(oldViewModel);

            // Release all other handlers associated with minimum required viewmodel 
            BasicModalDialogViewModel.PropertyChanged -= OnBasicModalDialogViewModelPropertyChanged;
        }

        /// <summary>
        /// In given objectViewModel, minimally, Title property must be defined.
        /// </summary>
        private BasicModalDialogViewModel BasicModalDialogViewModel
        {
            get 
            {
                // Null when the attached view model is of another type; SetDialogStyle and the
                // handler wiring then throw.
                return ViewModel as BasicModalDialogViewModel;
            }
        }

        private void SetDialogStyle()
        {
            // Skipped in the designer, where the view model and theme resources the style needs
            // are not present.
            if (DesignerProperties.GetIsInDesignMode(this) == false)
            {
                // A new Style is built on every call and replaces the frame's style, so earlier
                // setters and triggers do not pile up.
                var styleTheme = new Style { TargetType = typeof(DialogFrame) };

                // Trigger that sets background specific for a presented modal dialog
                var styleTrigger = new DataTrigger { Binding = new BindingRO("IsDialogBackgroundOpaque"), Value = true };
                // Applies only while IsDialogBackgroundOpaque is true; otherwise the DialogFrame's
                // own TransparentBackground stays.
                styleTrigger.Setters.Add(new Setter(DialogFrame.TransparentBackgroundProperty, new SolidColorBrush(Color.FromArgb(255, 27, 48, 103))));
                styleTheme.Triggers.Add(styleTrigger);

                // Information and the default case reuse the confirmation frame style and differ
                // only in header image; an unknown DialogType shows as information.
                switch (BasicModalDialogViewModel.DialogType)
                {
                    case DialogType.ConfirmationDialog:
                        // FindResource throws when a key is missing, while the "as Style" cast
                        // gives null BasedOn when the resource is not a Style.
                        styleTheme.BasedOn = FindResource("RalsatraDialogFrameStyleConfirmation") as Style;
                        SetHeaderImageSource(styleTheme, "RalsatraDialogImageConfirmation");
                        break;
                    case DialogType.ErrorDialog:
                        styleTheme.BasedOn = FindResource("RalsatraDialogFrameStyleError") as Style;
                        SetHeaderImageSource(styleTheme, "RalsatraDialogImageError");
                        break;
                    case DialogType.InformationDialog:
                        styleTheme.BasedOn = FindResource("RalsatraDialogFrameStyleConfirmation") as Style;
                        SetHeaderImageSource(styleTheme, "RalsatraDialogImageInformation");
                        break;
                    case DialogType.WarningDialog:
                        styleTheme.BasedOn = FindResource("RalsatraDialogFrameStyleWarning") as Style;
                        SetHeaderImageSource(styleTheme, "RalsatraDialogImageWarning");
                        break;
                    default:
                        styleTheme.BasedOn = FindResource("RalsatraDialogFrameStyleConfirmation") as Style;
                        SetHeaderImageSource(styleTheme, "RalsatraDialogImageInformation");
                        break;
                }

                dialogFrame.Style = styleTheme;
            }
        }

        private void SetHeaderImageSource(Style style, string resourceName)
        {
            // The setter holds the resource object found at this moment, so a later change of the
            // resource is not picked up.
            style.Setters.Add(new Setter(DialogFrame.HeaderImageSourceProperty, FindResource(resourceName)));
        }

        private void OnBasicModalDialogViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only DialogType changes restyle the frame; opacity is covered by the trigger
            // binding.
            if (e.PropertyName == "DialogType")
            {
                SetDialogStyle();
            }
        }

        private void ButtonsPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // When Cancel is shown it takes focus over the default OK button, so an accidental
            // Enter press does not confirm; with Cancel hidden, focus stays put.
            if (btnCancel != null && btnCancel.IsVisible == true)
            {
                btnCancel.Focus();
            }
        }

        #endregion Methods

    }
}
