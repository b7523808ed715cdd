using System;
using System.Windows;
using System.Windows.Controls;
using System.CodeDom.Compiler;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Diagnostics.CodeAnalysis;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    /// <summary>
    /// Interaction logic for ExceptionMessageBox.xaml
    /// </summary>
    public partial class ExceptionMessageBox : Window
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ExceptionMessageBox()
        {
            InitializeComponent();
        }

        private void CopyToClipboardButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // This copies exactly the text currently shown in the message box.
            Clipboard.SetText(txtExceptionMessage.Text);
        }

        private void CloseButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows the ExceptionMessageBox dialog
        /// </summary>
        /// <param name="exceptionMessage">Exception message to be shown</param>
        /// <param name="title"> Title of the ExceptionMessageBox</param>
        public void ShowDialog(string exceptionMessage, string title)
        {
            // Setting the Text-Content of the Controls
            this.txtExceptionMessage.Text = exceptionMessage;
            this.lblExceptionTitle.Text = title;

            // This calls the parameterless Window.ShowDialog overload, which blocks until the
            // window is closed.
            this.ShowDialog();
        }
    }
}
