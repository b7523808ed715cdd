/*
 * Code-behind for the channel-editing view: this partial class joins the part generated from the
 * XAML, adds the IEditChannelsView interface, and its constructor only loads the markup.
 */
namespace Dalsario.Controls.RunPhaseControl
{
    #region Using


    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using System.Diagnostics.CodeAnalysis;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

    #endregion

    /// <summary>Interaction logic for EditChannelsView.xaml</summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Ellis", ApprovedOn = "2016-02-10")]
    public partial class EditChannelsView : IEditChannelsView
    {
        /// <summary>Initializes a new instance of the <see cref="EditChannelsView" /> class.</summary>
        public EditChannelsView()
        {
            // Builds the elements declared in the XAML; named elements stay null until this call
            // returns.
            this.InitializeComponent();
        }
    }
}
