using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.Configuration.Dialogs.CyclerManagement
{
    /// <summary>
    /// The view for editing a cycler
    /// </summary>
    /// <seealso cref="Ralsatra.ApplicationFramework.Presentation.MVVM.MitavikViewBase" />
    /// <seealso cref="Dalsario.Configuration.Dialogs.CyclerManagement.IEditCyclerView" />
    [ExcludeFromCodeCoverage] // XAML not a subject for unit testing.
    public partial class EditCyclerView : IEditCyclerView
    {
        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="EditCyclerView" /> class.</summary>
        public EditCyclerView()
        {
            // Initialize this view.
            InitializeComponent();
        }

        /// <summary>
        /// Focuses the text box.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void FocusTextBox(object sender, RoutedEventArgs e)
        {
            // Focus is put in the name field when the dialog frame is loaded, so the user can
            // start typing straight away.
            tbCyclerName.Focus();
        }

        /// <summary>
        /// Handles the OnPreviewTextInput event of the TbSerialNumber control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TextCompositionEventArgs"/> instance containing the event data.</param>
        private void TbSerialNumber_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Each piece of typed text is checked before it reaches the serial number box, and
            // input that contains no digit is marked handled so the box never receives it.
            if (!Regex.IsMatch(e.Text, @"\d"))
            {
                e.Handled = true;
            }
        }

        #endregion

    }
}
