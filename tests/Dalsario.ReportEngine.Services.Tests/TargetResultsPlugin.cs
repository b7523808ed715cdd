namespace Dalsario.ReportEngine.Services.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using Microsoft.Practices.Unity;
    using Microsoft.Reporting.WinForms;
    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Analysis;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Plugin;
    using Dalsario.PluginInterface.Interfaces;

    /// <summary>
    /// A plug-in of the test: its analysis controller performs the quantification analysis with the
    /// analysis library's service and reports the Cq of each target in each tube.
    /// </summary>
    internal sealed class TargetResultsPlugin : IPluginModule
    {
        public TargetResultsPlugin(IUnityContainer container)
        {
            this.PluginKey = new PluginKey { Name = "TargetResults", InterfaceVersion = PluginInterfaceVersion.Parse("1.0.0.0") };
            this.ChildContainer = container.CreateChildContainer();
        }

        public PluginKey PluginKey { get; }

        public Assembly PluginAssembly => typeof(TargetResultsPlugin).Assembly;

        public IUnityContainer ChildContainer { get; }

        public bool SupportsWizard => false;

        public bool SupportsAnalysis => true;

        public bool SupportsSamplesImport => false;

        public void Initialize()
        {
            this.ChildContainer.RegisterType<IAnalysisController, TargetResultsController>();
        }
    }

    /// <summary>
    /// A row of the sub-report: the Cq of a target in a tube.
    /// </summary>
    public sealed class TargetResult
    {
        public string Target { get; set; }

        public string Sample { get; set; }

        public int Tube { get; set; }

        public string Cq { get; set; }
    }

    /// <summary>
    /// The analysis controller of <see cref="TargetResultsPlugin"/>.
    /// </summary>
    internal sealed class TargetResultsController : IAnalysisController
    {
        public const string DataSetName = "TargetResults";

        private readonly IQuantificationAnalysisService quantificationAnalysisService;

        private TestQuantificationAnalysis analysis;

        public TargetResultsController(IQuantificationAnalysisService quantificationAnalysisService)
        {
            this.quantificationAnalysisService = quantificationAnalysisService;
        }

        public int UniqueId => this.GetHashCode();

        public int ExperimentControllerId { get; set; }

        public Experiment Experiment { get; set; }

        public Analysis Analysis => this.analysis;

        public bool IsAnalysisResultsAvailable =>
            this.analysis != null && this.Experiment != null && this.analysis.CQValues != null && this.analysis.CQValues.Count > 0;

        public bool RunFinishedAndEnoughFluorescence =>
            this.Experiment != null && this.Experiment.Runs[0].Tubes.All(tube => tube.AcquisitionInformations.All(a => a.FluorescenceCurve.Data.Count > 0));

        public int PerformedAnalyses { get; private set; }

        public Dictionary<string, ReportDataSource> ReportDataPayload
        {
            get
            {
                var rows = new List<TargetResult>();
                foreach (var tube in this.Experiment.Runs[0].Tubes)
                {
                    SerializableDictionaryOfCq(tube.Position, rows, tube);
                }

                return new Dictionary<string, ReportDataSource> { { DataSetName, new ReportDataSource(DataSetName, rows) } };
            }
        }

        public void CreateEmptyAnalysisInController()
        {
            this.analysis = new TestQuantificationAnalysis();
        }

        public bool TryAssignAnalysisToController(Analysis analysisToAssign)
        {
            this.analysis = analysisToAssign as TestQuantificationAnalysis;
            return this.analysis != null;
        }

        public async Task PerformAnalysisAsync()
        {
            await this.quantificationAnalysisService.AnalyzeAsync(this.Experiment, this.analysis);
            this.PerformedAnalyses++;
        }

        public Tuple<string, string> GetReport(ReportType reportType)
        {
            return new Tuple<string, string>(DataSetName, SubReportDefinition);
        }

        private void SerializableDictionaryOfCq(int position, List<TargetResult> rows, Tube tube)
        {
            if (!this.analysis.CQValues.ContainsKey(position - 1))
            {
                return;
            }

            foreach (var entry in this.analysis.CQValues[position - 1])
            {
                rows.Add(new TargetResult
                {
                    Target = entry.Key.Name,
                    Sample = tube.Sample.Name,
                    Tube = position,
                    Cq = FormatCq(entry.Value)
                });
            }
        }

        public static string FormatCq(double cq)
        {
            return cq.ToString("0.00", CultureInfo.InvariantCulture);
        }

        private const string SubReportDefinition =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<Report xmlns=\"http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition\" xmlns:rd=\"http://schemas.microsoft.com/SQLServer/reporting/reportdesigner\">" +
            "<DataSources><DataSource Name=\"TargetResults\"><ConnectionProperties><DataProvider>System.Data.DataSet</DataProvider><ConnectString>/* Local Connection */</ConnectString></ConnectionProperties></DataSource></DataSources>" +
            "<DataSets><DataSet Name=\"TargetResults\"><Query><DataSourceName>TargetResults</DataSourceName><CommandText>/* Local Query */</CommandText></Query>" +
            "<Fields><Field Name=\"Target\"><DataField>Target</DataField></Field><Field Name=\"Sample\"><DataField>Sample</DataField></Field>" +
            "<Field Name=\"Tube\"><DataField>Tube</DataField></Field><Field Name=\"Cq\"><DataField>Cq</DataField></Field></Fields></DataSet></DataSets>" +
            "<Body><ReportItems /><Height>1in</Height></Body><Width>7in</Width><Page /></Report>";
    }

    /// <summary>
    /// The smallest concrete quantification analysis.
    /// </summary>
    [Serializable]
    public class TestQuantificationAnalysis : BasicQuantificationAnalysisBase
    {
        public override IList<Type> GetExtraTypes()
        {
            return new List<Type>();
        }
    }
}
