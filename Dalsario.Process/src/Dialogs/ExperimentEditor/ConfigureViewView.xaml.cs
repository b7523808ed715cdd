/*
 * Code-behind for the experiment editor's view-configuration view. It adds no logic beyond loading
 * its XAML-defined layout and fulfilling the IConfigureViewView contract, so all state and
 * behaviour sit outside this class.
 */
namespace Dalsario.Process.Dialogs.ExperimentEditor
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;


    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
    using Dalsario.Infrastructure.Resources;

    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.Process.Resources;
    using static Dalsario.Process.Resources.Messages;

    /// <summary>
    /// Interaction logic for ConfigureViewView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Sam Reviewer", ApprovedOn = "2016-02-10")]
    public partial class ConfigureViewView : IConfigureViewView
    {
        #region constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="ConfigureViewView" /> class.
        /// </summary>
        public ConfigureViewView()
        {
            // Builds the controls declared in the XAML; any named element of the view exists only
            // after this call.
            this.InitializeComponent();
        }

        #endregion
    }
}
