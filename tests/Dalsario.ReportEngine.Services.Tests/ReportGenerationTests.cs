namespace Dalsario.ReportEngine.Services.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using iTextSharp.text.pdf;
    using Microsoft.Practices.Unity;
    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
    using Dalsario.ObjectModel.Cycler;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.PluginInterface.Core.Interfaces;
    using Dalsario.Report.Resources;
    using Dalsario.Report.Services;
    using Xunit;

    /// <summary>
    /// The report of an analysed experiment: the report engine performs the selected analysis,
    /// renders the report with the analysis's sub-report and saves it as a PDF file encrypted with
    /// the owner password.
    /// </summary>
    public class ReportGenerationTests
    {
        private const int Cycles = 40;

        private const string ExperimentName = "ReportExperiment42";

        [Fact]
        public async Task AnalysedExperimentGivesEncryptedPdfWithItsNameAndTargetResults()
        {
            var container = ReportContainer.Create();
            var plugin = new TargetResultsPlugin(container);
            plugin.Initialize();
            container.Resolve<IPluginController>().AddPlugin(plugin);

            var targets = new[] { "GeneA", "GeneB" };
            var shifts = new double[] { 18, 23, 28 };
            var experiment = BuildExperiment(targets, shifts, plugin, out var analysis);

            var service = container.Resolve<IReportGenerationService>();
            var payload = await service.GenerateReportPayloadAsync(experiment);

            // The report engine performed the analysis, as the results were not available yet.
            Assert.Single(payload.SubReports);
            Assert.Equal(ExperimentName, payload.ExperimentSummary.Name);
            Assert.Equal(targets.Length * shifts.Length, analysis.CQValues.Sum(tube => tube.Value.Count));

            var path = Path.Combine(Path.GetTempPath(), "dalsario-report-" + Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                try
                {
                    service.SaveReportToFileSystem(payload, path, ReportType.Detailed, "Test User");
                }
                catch (Win32Exception)
                {
                    // The saved file is then opened with the program the shell associates with
                    // PDF files; a machine without one cannot open it, the file is written before.
                }

                Assert.True(File.Exists(path));

                // Without the owner password the file opens, but restricted (encrypted, no user password).
                var restricted = new PdfReader(path);
                Assert.True(restricted.IsEncrypted());
                Assert.False(restricted.IsOpenedWithFullPermissions);
                restricted.Close();

                var reader = new PdfReader(path, Encoding.ASCII.GetBytes(ConstantValues.RenderReportFilePassword));
                Assert.True(reader.IsOpenedWithFullPermissions);
                var text = ReadText(reader);
                reader.Close();

                Assert.Contains(ExperimentName, text);
                foreach (var tube in experiment.Runs[0].Tubes)
                {
                    foreach (var result in analysis.CQValues[tube.Position - 1])
                    {
                        Assert.Contains(result.Key.Name, text);
                        Assert.Contains(TargetResultsController.FormatCq(result.Value), text);
                    }
                }

                // The Cq values are those of curves shifted by 5 cycles from tube to tube.
                foreach (var target in experiment.Targets)
                {
                    var cqs = experiment.Runs[0].Tubes.Select(tube => analysis.CQValues[tube.Position - 1][target]).ToList();
                    for (int i = 1; i < cqs.Count; i++)
                    {
                        Assert.InRange(cqs[i] - cqs[i - 1], 4.5, 5.5);
                    }
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public async Task ReportSavedTwiceHoldsTheTargetResultsBothTimes()
        {
            var container = ReportContainer.Create();
            var plugin = new TargetResultsPlugin(container);
            plugin.Initialize();
            container.Resolve<IPluginController>().AddPlugin(plugin);
            var experiment = BuildExperiment(new[] { "GeneA" }, new double[] { 20 }, plugin, out var analysis);
            var service = container.Resolve<IReportGenerationService>();
            var payload = await service.GenerateReportPayloadAsync(experiment);
            var cq = TargetResultsController.FormatCq(analysis.CQValues[0][experiment.Targets[0]]);

            foreach (var attempt in new[] { "first", "second" })
            {
                var path = Path.Combine(Path.GetTempPath(), "dalsario-report-" + Guid.NewGuid().ToString("N") + ".pdf");
                try
                {
                    try
                    {
                        service.SaveReportToFileSystem(payload, path, ReportType.Detailed, "Test User");
                    }
                    catch (Win32Exception)
                    {
                        // No program opens PDF files here; the file is written before.
                    }

                    var reader = new PdfReader(path, Encoding.ASCII.GetBytes(ConstantValues.RenderReportFilePassword));
                    var text = ReadText(reader);
                    reader.Close();
                    Assert.True(text.Contains(cq), "The " + attempt + " report lacks the Cq " + cq + ".");
                }
                finally
                {
                    File.Delete(path);
                }
            }
        }

        /// <summary>
        /// An experiment whose tubes hold logistic amplification curves, one per target (channel),
        /// shifted by the given cycles, with a quantification analysis selected for the report.
        /// </summary>
        private static Experiment BuildExperiment(string[] targetNames, double[] shifts, TargetResultsPlugin plugin, out TestQuantificationAnalysis analysis)
        {
            var experiment = new Experiment { ExperimentFileName = ExperimentName, ExperimentOperator = "Operator", Comment = "Report test" };
            experiment.RunProfile.Carrier = "Rotor-Gene 72";
            var step = new CycleStep { Duration = 30, Temperature = 60 };
            var cycling = new Cycling { RepetitionCount = Cycles };
            cycling.CycleSteps.Add(step);
            experiment.RunProfile.RunPhases.Add(cycling);

            var run = new Run { Tubes = new ObservableCollection<Tube>(), AppliedGainValues = new SerializableDictionary<string, double>() };
            run.StartTime = new DateTime(2026, 12, 14, 8, 0, 0);
            run.EndTime = run.StartTime.AddHours(1);
            experiment.Runs.Add(run);

            analysis = new TestQuantificationAnalysis { Name = "Quantification", PluginKey = plugin.PluginKey, IsSelected = true, IsAnalysisValid = true };
            var acquisitions = new List<Tuple<Acquisition, Target>>();
            foreach (var name in targetNames)
            {
                var acquisition = new Acquisition { Name = name + " channel", Channel = new Channel { Name = name + "Dye" }, AcquisitionOrigin = AcquisitionOrigin.Cycling };
                step.Acquisitions.Add(acquisition);
                var target = new Target { Name = name, AcquisitionPointId = acquisition.AcquisitionPointID };
                experiment.Targets.Add(target);
                run.AppliedGainValues.Add(acquisition.AcquisitionPointID, 5);
                acquisitions.Add(Tuple.Create(acquisition, target));

                analysis.NormalizationSettings.Add(target, new NormalizationSettings
                {
                    AreNormalizationOptionsEnabled = true,
                    UseDynamicTube = true,
                    Filter = Filter.Light
                });
                analysis.FluorescenceThreshold.Add(target, 0.1);
                analysis.IsFluorescenceThresholdReadOnly.Add(target, false);
                analysis.LeftThreshold.Add(target, 1);
                analysis.IsLeftThresholdReadOnly.Add(target, false);
            }

            var sample = new Sample { Name = "Unknown", SampleType = SampleType.TestSample };
            experiment.Samples.Add(sample);
            foreach (var shift in shifts)
            {
                var tube = new Tube { Position = run.Tubes.Count + 1, Sample = sample, IsSelected = true };
                foreach (var acquisition in acquisitions)
                {
                    var information = new AcquisitionInformation { Acquisition = acquisition.Item1, Target = acquisition.Item2 };
                    for (int cycle = 1; cycle <= Cycles; cycle++)
                    {
                        information.FluorescenceCurve.Data.Add(100 + (1000 / (1 + Math.Exp(-(cycle - shift) / 1.5))));
                    }

                    tube.AcquisitionInformations.Add(information);
                }

                run.Tubes.Add(tube);
            }

            experiment.Analyses.Add(analysis);
            experiment.ReportSettings.ReportType = ReportType.Detailed;
            experiment.ReportSettings.SelectedAnalyses.Add(analysis);
            return experiment;
        }

        /// <summary>
        /// Reads the text the pages show: the literal strings of their content streams, joined.
        /// </summary>
        private static string ReadText(PdfReader reader)
        {
            var text = new StringBuilder();
            for (int page = 1; page <= reader.NumberOfPages; page++)
            {
                var content = Encoding.GetEncoding("ISO-8859-1").GetString(reader.GetPageContent(page));
                for (int i = 0; i < content.Length; i++)
                {
                    if (content[i] != '(')
                    {
                        continue;
                    }

                    for (i++; i < content.Length && content[i] != ')'; i++)
                    {
                        if (content[i] == '\\' && i + 1 < content.Length)
                        {
                            i++;
                        }

                        text.Append(content[i]);
                    }
                }
            }

            return text.ToString();
        }
    }
}
