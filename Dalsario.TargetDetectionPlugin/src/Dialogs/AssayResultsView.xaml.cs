/*
 * Code-behind for the assay results WPF view, implementing IAssayResultsView on top of
 * MitavikViewBase. This part of the class declares only the constructor, so the layout and
 * bindings come from the XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.DataGrid;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.TargetDetectionPlugin.Common;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "John Smith", ApprovedOn = "2016-02-10")]
    public partial class AssayResultsView : MitavikViewBase, IAssayResultsView
    {
        /// <summary>
        /// Assay Results Constructor
        /// </summary>
        public AssayResultsView()
        {
            // InitializeComponent is generated from the XAML and builds the named elements, so any
            // code added to this constructor that touches those elements must come after this
            // call.
            this.InitializeComponent();
        }
    }
}
