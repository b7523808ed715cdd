/*
 * Code-behind for the home environment view. It loads the XAML, and on mouse-up over one of three
 * areas it moves keyboard focus to the matching button and sets a context-help global context and
 * topic on the view.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Ralsatra.Theme.AttachedProperties;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.Dialogs
{
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Reviewer", ApprovedOn = "2016-02-10")]
    public partial class HomeEnvironmentView : IHomeEnvironmentView
    {
        public HomeEnvironmentView()
        {
            try
            {
                InitializeComponent();
            }

            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Focus moves to the empty-experiment button first; the help context and topic are then
        /// set on the view itself, not on the button.
        /// </summary>
        private void NewExperiment_UIElement_OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            btnEmptyExperiment.Focus();
            ContextHelp.SetGlobalContext(this, "2. USING ROTOR-GENE");
            ContextHelp.SetTopic(this, "2.4.3.1 Different ways to create a new experiment file");
        }

        /// <summary>
        /// Follows the same pattern for the template button, with the topic for creating an
        /// experiment from a template.
        /// </summary>
        private void Favorite_UIElement_OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            btnNewFromTemplate.Focus();
            ContextHelp.SetGlobalContext(this, "2. USING ROTOR-GENE");
            ContextHelp.SetTopic(this, "2.4.3.2 Creating an experiment file from an experiment template");
        }

        /// <summary>
        /// Follows the same pattern for the open button, with the topic for selecting an existing
        /// experiment from the recent list.
        /// </summary>
        private void RecentExperiment_UIElement_OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            btnOpenExperiment.Focus();
            ContextHelp.SetGlobalContext(this, "2. USING ROTOR-GENE");
            ContextHelp.SetTopic(this, "2.5.2.1 How to select an existing experiment file using the Recent experiment dialog box");
        }
    }


}
