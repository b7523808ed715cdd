namespace Dalsario.HRMPlugin.Dialogs
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Data;

    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.HRMPlugin.Converters;
    using Dalsario.HRMPlugin.Resources;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

    using Xceed.Wpf.DataGrid;

    /// <summary>
    /// The results table of the HRM analysis: one row per tube in use, and per HRM acquisition the
    /// genotype called for the tube and its confidence. The table is copied to the clipboard with
    /// the exporters the plug-in's <see cref="IUpdateExporterService"/> sets up.
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small")]
    public partial class HRMGenotypesTubeTableResultView : MitavikViewBase, IHRMGenotypesTubeTableResultView
    {
        /// <summary>
        /// The columns added per acquisition by <see cref="ReloadColumns"/>, removed again on the next reload.
        /// </summary>
        private readonly List<ColumnBase> acquisitionColumns = new List<ColumnBase>();

        /// <summary>
        /// Initializes a new instance of the <see cref="HRMGenotypesTubeTableResultView"/> class.
        /// </summary>
        /// <param name="updateExporterService">The service setting up the clipboard export of the table.</param>
        public HRMGenotypesTubeTableResultView(IUpdateExporterService updateExporterService)
        {
            this.InitializeComponent();
            updateExporterService.UpdateClipboardExporter(this.TubesDataGrid);
        }

        /// <summary>
        /// Builds the acquisition columns for the view model's acquisitions when the view model is set.
        /// </summary>
        /// <param name="newViewModel">The view model.</param>
        protected override void OnAddAllViewModelHandlers(IViewModel newViewModel)
        {
            base.OnAddAllViewModelHandlers(newViewModel);

            var viewModel = newViewModel as IHRMGenotypesTubeTableResultViewModel;
            if (viewModel != null)
            {
                this.ReloadColumns(viewModel.GetAcquisitions());
            }
        }

        /// <summary>
        /// Replaces the genotype and confidence columns by one pair per given acquisition; the cells
        /// read the tube result's entry of the acquisition's point id.
        /// </summary>
        /// <param name="acquisitions">The HRM acquisitions.</param>
        public void ReloadColumns(List<Acquisition> acquisitions)
        {
            foreach (var column in this.acquisitionColumns)
            {
                this.TubesDataGrid.Columns.Remove(column);
            }

            this.acquisitionColumns.Clear();

            var viewModel = this.ViewModel as IHRMGenotypesTubeTableResultViewModel;
            var numberOfDecimals = viewModel != null && viewModel.Experiment != null ? viewModel.Experiment.NumberOfDecimals : 2;

            foreach (var acquisition in acquisitions ?? new List<Acquisition>())
            {
                var path = StringFormatter.Format(CultureInfo.InvariantCulture, "GenotypesConfidencePerTargetResults[{0}]", acquisition.AcquisitionPointID);

                var genotypeBinding = new Binding(path) { Converter = new SingleGenotypeConfidenceToStringConverter(), ConverterParameter = string.Empty };
                this.AddColumn(path + ".Genotype", acquisition.Name + Labels.Space + Labels.ResultsTablesTubesView_Genotype_ColHeader, genotypeBinding);

                var confidenceBinding = new Binding(path) { Converter = new SingleGenotypeConfidenceToDoubleStringConverter(), ConverterParameter = numberOfDecimals, ConverterCulture = CultureInfo.CurrentCulture };
                this.AddColumn(path + ".Confidence", acquisition.Name + Labels.Space + Labels.ResultsTablesTubesView_Confidence_ColHeader, confidenceBinding);
            }
        }

        /// <summary>
        /// Adds a read-only column to the table and remembers it.
        /// </summary>
        private void AddColumn(string fieldName, string title, BindingBase binding)
        {
            var column = new Column(fieldName, title, binding) { ReadOnly = true };
            this.TubesDataGrid.Columns.Add(column);
            this.acquisitionColumns.Add(column);
        }
    }
}
