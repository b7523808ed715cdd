namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Data;

    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
    using Dalsario.TargetDetectionPlugin.Resources;

    using Xceed.Wpf.DataGrid;

    /// <summary>
    /// The tube results table of the target detection analysis: a row per tube and assay, and per
    /// acquisition of the tubes the flags of the row's target result of it.
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small")]
    public partial class TargetDetectionResultsTablesTubesView : MitavikViewBase, ITargetDetectionResultsTablesTubesView
    {
        /// <summary>
        /// The columns added per acquisition by <see cref="CreateTable"/>, removed again on the next build.
        /// </summary>
        private readonly List<ColumnBase> acquisitionColumns = new List<ColumnBase>();

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionResultsTablesTubesView"/> class.
        /// </summary>
        public TargetDetectionResultsTablesTubesView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds the acquisition columns when the view model is set.
        /// </summary>
        /// <param name="newViewModel">The view model.</param>
        protected override void OnAddAllViewModelHandlers(IViewModel newViewModel)
        {
            base.OnAddAllViewModelHandlers(newViewModel);
            this.CreateTable();
        }

        /// <summary>
        /// Replaces the flag columns by one per acquisition of the first tube; the cells read the
        /// row's target result of the acquisition's point id.
        /// </summary>
        public void CreateTable()
        {
            foreach (var column in this.acquisitionColumns)
            {
                this.TubesDataGrid.Columns.Remove(column);
            }

            this.acquisitionColumns.Clear();

            var viewModel = (IResultsTablesTubesViewModel)this.ViewModel;
            foreach (var acquisitionInformation in viewModel.TubeResults.Take(1).SelectMany(tubeResults => tubeResults.Tube.AcquisitionInformations))
            {
                var acquisition = acquisitionInformation.Acquisition;
                var path = StringFormatter.Format(CultureInfo.InvariantCulture, "TargetResultsDictionary[{0}].Flags", acquisition.AcquisitionPointID);
                var column = new Column(path, acquisition.Name + Labels.Space + Labels.ResultsTablesTubesView_TargetFlag_ColHeader, new Binding(path)) { ReadOnly = true };
                this.TubesDataGrid.Columns.Add(column);
                this.acquisitionColumns.Add(column);
            }
        }
    }
}
