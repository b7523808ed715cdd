/*
 * Builds a report payload from an experiment, then renders it into an encrypted PDF on disk and
 * opens that file through the shell. GenerateReportPayloadAsync gathers the summary, protocol,
 * reagent, gain, audit trail, file header and workflow data. It also runs the selected analyses
 * through their plugin controllers and keeps each valid analysis's data sources in a weak table
 * keyed by the returned payload. SaveReportToFileSystem is then called with that same payload: it
 * rebuilds the subreport usage map from the table, and AddReportToReportViewer loads the
 * translated template, parameters, data sources and subreport definitions before rendering. While
 * the report renders, LocalReportOnSubreportProcessing gives each subreport the first analysis
 * data set not yet marked used, and GetFormattedDateTime turns date values into text labelled UTC.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml.Linq;
using iTextSharp.text.pdf;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Microsoft.Practices.Unity;
using Microsoft.Reporting.WinForms;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.MitavikAuth.Services;
using Dalsario.Infrastructure;
using Dalsario.Infrastructure.Converter;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Utility;
using Dalsario.ObjectModel.Enums;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.PluginInterface.Core.Interfaces;
using Dalsario.Report.Extensions;
using Dalsario.Report.ObjectModel;
using Dalsario.Report.ObjectModel.DataSources;
using Dalsario.Report.Resources;
using Dalsario.Report.Services;

namespace Dalsario.ReportEngine.Services
{
    /// <summary>
    ///  This class is responsible to generate and open the report.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "RV: Report engine depends on many different moudle input to generate report.")]
    public class ReportGenerationService : ServiceBase, IReportGenerationService
    {
        #region Private Constants

        /// <summary>
        /// Placeholder shown in the report for missing text values, through GetStringValue and the
        /// kit expiry date. FillRalsatraWorkflowIssuesDS also compares rows against it to find rows
        /// that have no issue yet.
        /// </summary>
        private const string EmptyPropertyValue = "--";

        #endregion

        #region Private Fields

        /// <summary>
        /// Used as a service locator: the settings, plugin controller, gain, XML modification and
        /// security services are resolved from it where they are needed, not in the constructor.
        /// </summary>
        private readonly IUnityContainer ContainerFrameworkContainer;
        /// <summary>
        /// Receives the exceptions the report viewer raises, through ViewerReportError.
        /// </summary>
        private readonly IRalsatraLoggerFacade DalsarioLogger;
        /// <summary>
        /// Turns a workflow step status into its display string in
        /// WriteRalsatraWorkflowStepInfoToDataSource.
        /// </summary>
        private readonly EnumValueToStringConverter WorkflowStatusConverter;

        /// <summary>
        /// Name of the ReportType value for the save in progress. SaveReportToFileSystem sets it
        /// before calling AddReportToReportViewer, which passes it to ConfigureSubReportType for
        /// every subreport.
        /// </summary>
        private string reportType;

        /// <summary>
        /// Stores the Key and Value pair of Porduct number and its corrsponding reporttemplate names
        /// Actually "Key" is the MaterialNumber (aka "material number", "production number", "market number") of the assay.
        /// </summary>		
        private KeyValuePair<string, string>[] subReportTemplates;

        /// <summary>
        /// Maps each analysis data set (a dictionary from data source name to ReportDataSource) to
        /// whether a rendered subreport has already used it. Keys compare by reference, so adding
        /// the same dictionary instance twice throws ArgumentException.
        /// LocalReportOnSubreportProcessing reads and updates it while the report renders.
        /// </summary>
        private Dictionary<Dictionary<string, ReportDataSource>, bool> subReportsUsedStatus;

        /// <summary>
        /// Links a payload returned by GenerateReportPayloadAsync to the analysis data sets
        /// collected for it, without keeping the payload alive; the entry goes away once the
        /// payload is no longer referenced. SaveReportToFileSystem uses it to restore the usage map
        /// for the payload it is given.
        /// </summary>
        private readonly ConditionalWeakTable<ReportPayload, List<Dictionary<string, ReportDataSource>>> subReportDataPayloads =
            new ConditionalWeakTable<ReportPayload, List<Dictionary<string, ReportDataSource>>>();

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportGenerationService"/> class.
        /// </summary>        
        /// <param name="container">Application container.</param>
        /// <param name="eventAggregator">Event Aggregator for the application.</param>
        /// <param name="logger">The logger.</param>
        public ReportGenerationService(IUnityContainer container, IEventAggregator eventAggregator,
            IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
            ContainerFrameworkContainer = container;
            DalsarioLogger = logger;
            WorkflowStatusConverter = new EnumValueToStringConverter();
        }

        #endregion

        /// <summary>
        /// This method will take experiment an input and generates experiment object and return ReportPayload.
        /// </summary>
        /// <param name="experiment">The experiment object.</param>
        /// <returns>ReportPayload for the experiment</returns>
        public async Task<ReportPayload> GenerateReportPayloadAsync(Experiment experiment)
        {
            // Builds the payload section by section: header and footer images and run profile
            // settings come first, analysis subreports last. Runs[0] is read for the summary, the
            // gains and the instrument, so the experiment needs at least one run.
            var reportPayload = new ReportPayload();

            SetHeaderFooterInReportPayload(reportPayload);

            SetRunProfileBasicSettings(experiment.RunProfile, reportPayload);

            // Run start and end are converted from local time to UTC before formatting, because
            // GetFormattedDateTime labels its output UTC; an unset time (DateTime.MinValue)
            // becomes an empty string. A missing software version shows as "--", and instrument
            // name and signature stay empty.
            reportPayload.ExperimentSummary = new ExperimentSummary
            {
                Name = experiment.ExperimentFileName,
                RunStart = GetFormattedDateTime(ToUniversalTime(experiment.Runs[0].StartTime)),
                RunFinished = GetFormattedDateTime(ToUniversalTime(experiment.Runs[0].EndTime)),
                User = experiment.ExperimentOperator,
                Notes = experiment.Comment,
                RunOnSoftwareVersion = string.IsNullOrEmpty(experiment.Runs[0].ExperimentRunWithVersion)
                    ? EmptyPropertyValue
                    : experiment.Runs[0].ExperimentRunWithVersion,
                RunOnInstrument = GetRunOnInstrumentDescription(experiment),
                InstrumentName = string.Empty,
                RunSignature = string.Empty
            };

            // Resolved once here and reused for every applied gain entry below.
            var rgasAppAssay = ContainerFrameworkContainer.Resolve<IRetrieveAcquisitionGainService>();

            var protocol = GenerateQPcrProtocol(experiment);
            reportPayload.QpcrProtocol = protocol;

            var reagents = GenerateQPcrReagentInformation(experiment);
            reportPayload.QpcrReagentInformation = reagents;

            // Produces one gain information entry per key/value pair in AppliedGainValues, in the
            // collection's enumeration order; an empty collection gives an empty list.
            var gainList = experiment.Runs[0].AppliedGainValues.Select(entry => rgasAppAssay.GetGainInformationForAcquisition(entry.Key, entry.Value, experiment)).ToList();

            reportPayload.DetailedGainInformation = gainList;

            // Starts without a file name; SaveReportToFileSystem fills FileName from the save path
            // before rendering.
            reportPayload.ReportMetadata = new ReportMetadata();

            // Only information, warning and error entries reach the report, and other message
            // types are dropped. Error entries appear twice: in the audit trail, with the message
            // text combined with its id through the translated format, and in MajorErrors, with
            // the raw text and the id in separate fields.
            foreach (var entry in experiment.ExperimentAuditTrail)
            {
                if (entry.MessageType == MessageType.Information || entry.MessageType == MessageType.Warning ||
                    entry.MessageType == MessageType.Error)
                {
                    reportPayload.ExperimentAuditTrail.Add(
                        new Report.ObjectModel.DataSources.ExperimentAuditTrail
                        {
                            ApplicationId = entry.ApplicationId,
                            CreationDateTime = entry.CreationDateTime,
                            MessageInt = entry.MessageInt,
                            MessageLocal = StringFormatter.Format(Report.Resources.ReportTranslation.ExperimentAuditTrailMessage_Format, entry.MessageLocal, entry.MessageId),
                            UserId = entry.UserId,
                            UserName = entry.UserName
                        });
                    if (entry.MessageType == MessageType.Error)
                    {
                        reportPayload.MajorErrors.Add((new MajorErrors
                        {
                            ApplicationId = entry.ApplicationId,
                            CreationDateTime = entry.CreationDateTime,
                            MessageId = entry.MessageId,
                            MessageInt = entry.MessageInt,
                            MessageLocal = entry.MessageLocal,
                            UserId = entry.UserId,
                            UserName = entry.UserName
                        }));
                    }
                }
            }

            // GenerateQdefFileHeaderDS reads the header's fields directly, so QdefFileHeader must
            // be set; GenerateRalsatraWorkflowDS likewise enumerates the workflow collection
            // without a null check.
            reportPayload.QdefFileHeader = GenerateQdefFileHeaderDS(experiment.QdefFileHeader);

            reportPayload.RalsatraWorkflows = GenerateRalsatraWorkflowDS(experiment.RalsatraWorkflow);

            // Counter used to tell duplicate analysis names apart. One counter serves all names,
            // so analyses named A, A, B, B get the keys "A", "A 1", "B" and "B 2".
            int index = 0;
            var settings = experiment.ReportSettings;
            var dataPayloads = new List<Dictionary<string, ReportDataSource>>();
            // Registered before any analysis runs, so the table holds the same list that is filled
            // below. ConditionalWeakTable.Add would throw if the payload were already a key, which
            // cannot happen for the payload created at the top of this method.
            subReportDataPayloads.Add(reportPayload, dataPayloads);
            // With no selected analysis, the payload gets no subreports and its list in the weak
            // table stays empty.
            if (settings.SelectedAnalyses.Any(x => x.IsSelected))
            {
                // The status map is rebuilt only when at least one analysis is selected. Otherwise
                // the previous call's map stays in place.
                subReportsUsedStatus = new Dictionary<Dictionary<string, ReportDataSource>, bool>();

                // Selected analyses are processed one after another, each awaited before the next
                // starts, in their order in SelectedAnalyses. The subreports and the data sets are
                // both stored in this same order.
                foreach (var currentAnalysis in settings.SelectedAnalyses.Where(x => x.IsSelected))
                {
                    // A controller is looked up for each analysis and given that analysis and the
                    // experiment before it is asked for results or a report.
                    var analysisController =
                        ContainerFrameworkContainer.Resolve<IPluginController>()
                            .GetControllerForAnalysis(currentAnalysis);
                    analysisController.TryAssignAnalysisToController(currentAnalysis);
                    analysisController.Experiment = experiment;

                    // An invalid analysis is skipped entirely and adds neither a data set nor a
                    // subreport.
                    if (currentAnalysis.IsAnalysisValid)
                    {
                        // The DataPayload may be available for some analysis even when they cannot perform analysis due
                        // to lack of sufficient data. In such cases we need to generate a subreport anyway.
                        if (!analysisController.IsAnalysisResultsAvailable)
                        {
                            // The analysis runs here only when no results exist yet and the run
                            // finished with enough fluorescence. Otherwise the controller's
                            // existing data payload is used as it is.
                            if (analysisController.RunFinishedAndEnoughFluorescence)
                                await analysisController.PerformAnalysisAsync();
                        }

                        // The data set is recorded in two places: in the usage map for this call,
                        // and in the list kept in the weak table, from which
                        // SaveReportToFileSystem later rebuilds the map.
                        this.subReportsUsedStatus.Add(analysisController.ReportDataPayload, false);
                        dataPayloads.Add(analysisController.ReportDataPayload);
                        // Only the second item of the tuple returned for the configured report
                        // type is kept, as this analysis's subreport definition.
                        var report = analysisController.GetReport(settings.ReportType);
                        string key = analysisController.Analysis.Name;
                        // Dictionary.Add would throw on a duplicate key, so a repeated analysis
                        // name gets a space and the incremented counter appended.
                        if (reportPayload.SubReports.ContainsKey(key))
                        {
                            key = key + " " + ++index;
                        }
                        reportPayload.SubReports.Add(key, report.Item2);
                    }
                }
            }
            return reportPayload;
        }

        /// <summary>
        /// Save the report to hard disk of the computer.
        /// </summary>
        /// <param name="payload">Report payload containing all the data to be printed in a report.</param>
        /// <param name="path">Path where the report should be saved.</param>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters",
             MessageId =
                 "Ralsatra.ApplicationFramework.Internationalization.StringFormatter.Format(System.Globalization.CultureInfo,System.String,System.Object[])",
             Justification = "RV: Globalization of {0} {1} {2} {3} not required")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "RC: DALSARIO-2961.")]
        [ExcludeFromCodeCoverage]
        public void SaveReportToFileSystem(ReportPayload payload, string path, ReportType reportType, string userInfo)
        {
            // A new viewer is created for each save; the finally block below resets it and
            // releases its sandbox once rendering ends.
            var viewer = new ReportViewer();
            // Stored before the path check because AddReportToReportViewer reads it for every
            // subreport. With a null path the method does nothing further.
            this.reportType = Enum.GetName(typeof(ReportType), reportType);

            if (path != null)
            {
                // Rendering errors the viewer reports are logged through ViewerReportError, and
                // the finally block removes this handler again.
                viewer.ReportError += ViewerReportError;

                // The metadata file name is the translated file label combined with only the file
                // name part of the path; for example, a path ending in "run1.pdf" contributes
                // "run1.pdf".
                payload.ReportMetadata.FileName = StringFormatter.Format(CultureInfo.CurrentUICulture, ReportTranslation.ReportFile_Format,
                    ReportTranslation.TranslationFileName, Path.GetFileName(path));

                List<Dictionary<string, ReportDataSource>> dataPayloads;
                // Every data set of this payload is flagged unused again, so a payload can be
                // saved more than once and each render starts again from the first data set. If
                // the payload is not in the table, the map from the previous call stays in place.
                if (subReportDataPayloads.TryGetValue(payload, out dataPayloads))
                {
                    subReportsUsedStatus = new Dictionary<Dictionary<string, ReportDataSource>, bool>();
                    dataPayloads.ForEach(entry => subReportsUsedStatus.Add(entry, false));
                }

                // Loads the template, parameters, data sources and subreport definitions into the
                // viewer and attaches the subreport handler that rendering relies on.
                AddReportToReportViewer(viewer, payload, reportType, userInfo);

                try
                {
                    // FileMode.Create creates the file or truncates an existing one, and the
                    // stream is closed before the file is opened below.
                    using (var stream = new FileStream(path, FileMode.Create))
                    {
                        viewer.LocalReport.ListRenderingExtensions();
                        // Render runs the whole report, and each subreport raises
                        // SubreportProcessing during this call; that is when the usage map is used
                        // up.
                        var bytes = viewer.LocalReport.Render(ConstantValues.RenderReportFileExtension, ConstantValues.RenderReportDeviceInfo);

                        // The rendered PDF bytes are read back and written to the file with
                        // 128-bit encryption, no user password and the configured owner password.
                        // Printing and copying are allowed.
                        var pdfReader = new PdfReader(bytes);
                        PdfEncryptor.Encrypt(pdfReader, stream, true, null, ConstantValues.RenderReportFilePassword, PdfWriter.ALLOW_PRINTING | PdfWriter.ALLOW_COPY);
                        pdfReader.Close();
                    }

                    // UseShellExecute has the operating system open the saved file with the
                    // program associated with its extension.
                    var pdfViewer = new Process
                    {
                        StartInfo =
                        {
                            UseShellExecute = true,
                            FileName = path
                        }
                    };
                    pdfViewer.Start();
                }
                catch (IOException)
                {
                    // Raised, for example, when another program holds the target file open. The
                    // fixed message goes to standard error and the exception is not rethrown, so
                    // the caller sees no failure.
                    Console.Error.WriteLine(ConstantValues.PdfAlreadyOpened);
                }
                catch (UnauthorizedAccessException e)
                {
                    // Access problems on the path are likewise written to standard error and not
                    // rethrown.
                    Console.Error.WriteLine(e.Message);
                }
                finally
                {
                    // Cleanup runs whether or not saving succeeded. Both handlers are detached so
                    // the viewer no longer references this service, data source values are
                    // cleared, the report's sandbox AppDomain is released and the viewer is reset.
                    viewer.ReportError -= ViewerReportError;
                    viewer.LocalReport.SubreportProcessing -= LocalReportOnSubreportProcessing;
                    foreach (ReportDataSource rds in viewer.LocalReport.DataSources)
                    {
                        rds.Value = null;
                    }
                    viewer.LocalReport.DataSources.Clear();

                    viewer.LocalReport.ReleaseSandboxAppDomain();

                    viewer.Reset();
                }
            }
        }

        /// <summary>
        /// Generates the RalsatraRunSetup protocol data for all configured set points carrying aquisitions
        /// </summary>
        /// <param name="experimentController">The experiment controller.</param>
        /// <returns></returns>
        public List<QpcrProtocol> GenerateQPcrProtocol(IExperimentController experimentController)
        {
            // Delegates to the private overload, using the controller's current experiment.
            return GenerateQPcrProtocol(experimentController.Experiment);
        }

        /// <summary>
        /// Generates the RalsatraRunSetup reagent information.
        /// </summary>
        /// <param name="experimentController">The experiment controller.</param>
        /// <returns></returns>
        public List<QpcrReagentInformation> GenerateQPcrReagentInformation(IExperimentController experimentController)
        {
            // Delegates to the private overload, using the controller's current experiment.
            return GenerateQPcrReagentInformation(experimentController.Experiment);
        }

        /// <summary>
        /// Generate qdef file header data source.
        /// </summary>
        /// <param name="qdefFileHeader">Modification info extracted from qdef file.</param>
        /// <returns>QdefFileHeader datasource</returns>
        private QdefFileHeaderDataSource GenerateQdefFileHeaderDS(Ralsatra.ApplicationFramework.DataExchange.ObjectModel.Modification qdefFileHeader)
        {
            // Maps the header fields one to one. Only the timestamp is transformed, through
            // GetFormattedDateTime, which gives an empty string for DateTime.MinValue.
            var FileHeaderDS = new QdefFileHeaderDataSource
            {
                System = qdefFileHeader.System,
                Software = qdefFileHeader.Software,
                SoftwareVersion = qdefFileHeader.SoftwareVersion,
                SerialNumber = qdefFileHeader.SerialNumber,
                Operator = qdefFileHeader.Operator,
                Timestamp = GetFormattedDateTime(qdefFileHeader.TimeStamp)
            };
            return FileHeaderDS;
        }

        /// <summary>
        /// Generate ralsatra workflow data sources
        /// </summary>
        /// <param name="ralsatraWorkflows">Extracted workflow process log information</param>
        /// <returns>RalsatraWorkflow datasource</returns>
        private List<RalsatraWorkflowDataSource> GenerateRalsatraWorkflowDS(ObservableCollection<Ralsatra.ApplicationFramework.DataExchange.ObjectModel.ProcessLog> ralsatraWorkflows)
        {
            // Flattens the workflows into one list of rows. Each workflow gives either one generic
            // row (when it has no steps) or one row per step, followed by one row per issue. For
            // example, a workflow with three steps and two issues yields five rows, and every row
            // carries the workflow's generic fields.
            var ralsatraWorkflowsDS = new List<RalsatraWorkflowDataSource>();
            foreach (var ralsatraWorkflow in ralsatraWorkflows)
            {
                //If no workflow step and issue, populate empty workflow
                if ((ralsatraWorkflow.ProcessSteps == null) || (ralsatraWorkflow.ProcessSteps.Count == 0))
                {
                    // A workflow without steps still gets one row, so it appears in the report.
                    FillRalsatraWorkflowDS(ralsatraWorkflowsDS, ralsatraWorkflow);
                }
                else
                {
                    //Prepare for every process step in the workflow
                    FillRalsatraWorkflowStepsDS(ralsatraWorkflowsDS, ralsatraWorkflow);
                }

                //Prepare for every process step issue in the workflow
                FillRalsatraWorkflowIssuesDS(ralsatraWorkflowsDS, ralsatraWorkflow);
            }

            return ralsatraWorkflowsDS;
        }

        /// <summary>
        /// Populates the workflow generic information to workflow data source.
        /// </summary>
        /// <param name="ralsatraWorkflowsDS">The RalsatraWorkflow data sources.</param>
        /// <param name="workflow">Ralsatra workflow information.</param>
        private void FillRalsatraWorkflowDS(List<RalsatraWorkflowDataSource> ralsatraWorkflowsDS, Ralsatra.ApplicationFramework.DataExchange.ObjectModel.ProcessLog workflow)
        {
            //Validation, no results
            if (workflow == null)
            {
                // A null workflow adds no row.
                return;
            }

            //Prepare empty list contain first time
            if (ralsatraWorkflowsDS == null)
            {
                ralsatraWorkflowsDS = new List<RalsatraWorkflowDataSource>();
            }

            //Add to datasource
            var wrkflowDataSource = new RalsatraWorkflowDataSource();

            //Populate for different generic information
            WriteRalsatraWorkflowInfoToDataSource(wrkflowDataSource, workflow);

            // This single row carries only the generic workflow fields; its step and issue fields
            // keep the defaults of RalsatraWorkflowDataSource.
            ralsatraWorkflowsDS.Add(wrkflowDataSource);
        }

        /// <summary>
        /// Populates the workflow generic and step information to workflow data source.
        /// </summary>
        /// <param name="ralsatraWorkflowsDS">The RalsatraWorkflow data sources.</param>
        /// <param name="workflow">Ralsatra workflow information.</param>
        private void FillRalsatraWorkflowStepsDS(List<RalsatraWorkflowDataSource> ralsatraWorkflowsDS, Ralsatra.ApplicationFramework.DataExchange.ObjectModel.ProcessLog workflow)
        {
            //Validation, no results
            if (workflow == null)
            {
                return;
            }

            //Prepare empty list contain first time
            if (ralsatraWorkflowsDS == null)
            {
                ralsatraWorkflowsDS = new List<RalsatraWorkflowDataSource>();
            }

            RalsatraWorkflowDataSource wrkflowDataSource;
            // ProcessSteps is non-empty here, because GenerateRalsatraWorkflowDS calls this method
            // only in that case. Each step gets its own row, which repeats the workflow's generic
            // fields.
            foreach (var workflowStep in workflow.ProcessSteps)
            {
                //Add to datasource
                wrkflowDataSource = new RalsatraWorkflowDataSource();

                //Populate for different generic information
                WriteRalsatraWorkflowInfoToDataSource(wrkflowDataSource, workflow);

                //Populate for different step information
                WriteRalsatraWorkflowStepInfoToDataSource(wrkflowDataSource, workflowStep);

                ralsatraWorkflowsDS.Add(wrkflowDataSource);
            }
        }

        /// <summary>
        /// Populate ralsatra workflow issues to individual workflow property value
        /// </summary>
        /// <param name="ralsatraWorkflowsDS">The RalsatraWorkflow data sources.</param>
        /// <param name="workflow">Ralsatra workflow information.</param>
        [SuppressMessage("Stylecop.CSharp.ReadabilityRules", "SA1119:StatementMustNotUseUnnecessaryParenthesis", Justification = "Needed for Code Analysis.")]
        private void FillRalsatraWorkflowIssuesDS(List<RalsatraWorkflowDataSource> ralsatraWorkflowsDS, Ralsatra.ApplicationFramework.DataExchange.ObjectModel.ProcessLog workflow)
        {
            //Validation, no results
            if ((workflow == null))
            {
                return;
            }

            //Prepare empty list contain first time
            if (ralsatraWorkflowsDS == null)
            {
                ralsatraWorkflowsDS = new List<RalsatraWorkflowDataSource>();
            }

            RalsatraWorkflowDataSource wrkflowDataSource;
            // Issue positions start at 1 and count the workflow's issues in enumeration order.
            var issuePosition = 1;
            // Issues is enumerated without a null check, so a workflow whose issue collection is
            // null throws here.
            foreach (var workflowIssue in workflow.Issues)
            {
                wrkflowDataSource = new RalsatraWorkflowDataSource();

                //Populate for different generic information
                WriteRalsatraWorkflowInfoToDataSource(wrkflowDataSource, workflow);

                //Populate for workflow issues information
                WriteRalsatraWorkflowIssueInfoToDataSource(wrkflowDataSource, workflowIssue, issuePosition);

                // Earlier rows with the same LogId whose IssuePosition still equals "--" receive
                // this issue's position, description and timestamp. Once filled they no longer
                // match, so such a row takes only the first issue that reaches it. The issue row
                // built above is added to the list only afterwards, so it is never matched here.
                ralsatraWorkflowsDS.Where(wrkflowDS => (wrkflowDS.LogId == workflow.LogId) && (wrkflowDS.IssuePosition == EmptyPropertyValue))
                    .ForEach(wrkflowDS => WriteRalsatraWorkflowIssueInfoToDataSource(wrkflowDS, workflowIssue, issuePosition));

                //Add to datasource
                ralsatraWorkflowsDS.Add(wrkflowDataSource);

                issuePosition++;
            }
        }

        /// <summary>
        /// Populate ralsatra workflow information to individual workflow property value
        /// </summary>
        /// <param name="ralsatraWorklowDS">The single RalsatraWorkflow data source.</param>
        /// <param name="ralsatraWorkflow">Ralsatra workflow information.</param>
        private void WriteRalsatraWorkflowInfoToDataSource(RalsatraWorkflowDataSource ralsatraWorklowDS, Ralsatra.ApplicationFramework.DataExchange.ObjectModel.ProcessLog ralsatraWorkflow)
        {
            //Validation, no results
            if ((ralsatraWorklowDS == null) || (ralsatraWorkflow == null))
            {
                return;
            }

            // Every row gets these generic fields. MetaData is read directly, so it must be set,
            // and its start and end times pass through GetFormattedDateTime, so an unset time
            // becomes empty.
            ralsatraWorklowDS.LogId = ralsatraWorkflow.LogId;
            ralsatraWorklowDS.Name = ralsatraWorkflow.Name;
            ralsatraWorklowDS.Description = ralsatraWorkflow.MetaData.Description;
            ralsatraWorklowDS.Software = ralsatraWorkflow.MetaData.Software;
            ralsatraWorklowDS.SoftwareVersion = ralsatraWorkflow.MetaData.SoftwareVersion;
            ralsatraWorklowDS.SerialNumber = ralsatraWorkflow.MetaData.SerialNumber;
            ralsatraWorklowDS.GeneratingSystem = ralsatraWorkflow.MetaData.GeneratingSystem;
            ralsatraWorklowDS.StartTime = GetFormattedDateTime(ralsatraWorkflow.MetaData.StartTime);
            ralsatraWorklowDS.EndTime = GetFormattedDateTime(ralsatraWorkflow.MetaData.EndTime);
        }

        /// <summary>
        /// Populate ralsatra workflow step information to individual workflow property value
        /// </summary>
        /// <param name="ralsatraWorklowDS">The single RalsatraWorkflow data source.</param>
        /// <param name="workflowStep">Ralsatra workflow step information.</param>
        private void WriteRalsatraWorkflowStepInfoToDataSource(RalsatraWorkflowDataSource ralsatraWorklowDS, Ralsatra.ApplicationFramework.DataExchange.ObjectModel.ProcessStep workflowStep)
        {
            //Validation, no results
            if ((ralsatraWorklowDS == null) || (workflowStep == null))
            {
                return;
            }

            // The step index is shown as text in the current culture.
            ralsatraWorklowDS.StepPosition = workflowStep.Index.ToString(CultureInfo.CurrentCulture);
            ralsatraWorklowDS.StepName = workflowStep.Name;
            ralsatraWorklowDS.StepDescription = workflowStep.Description;
            ralsatraWorklowDS.StepStartTime = GetFormattedDateTime(workflowStep.StartTime);
            ralsatraWorklowDS.StepEndTime = GetFormattedDateTime(workflowStep.EndTime);
            // The converter created in the constructor turns the status into display text, and the
            // cast expects it to return a string.
            ralsatraWorklowDS.StepStatus = (string)WorkflowStatusConverter.Convert(workflowStep.Status, null, null, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Populate ralsatra workflow issue information to individual workflow property value.
        /// </summary>
        /// <param name="ralsatraWorklowDS">The single RalsatraWorkflow data source.</param>
        /// <param name="workflowIssue">Ralsatra workflow issue information.</param>
        /// <param name="issuePosition">Position of the issue.</param>
        private void WriteRalsatraWorkflowIssueInfoToDataSource(RalsatraWorkflowDataSource ralsatraWorklowDS, Ralsatra.ApplicationFramework.DataExchange.ObjectModel.ProcessStepIssue workflowIssue, int issuePosition)
        {
            //Validation, no results
            if ((ralsatraWorklowDS == null) || (workflowIssue == null))
            {
                return;
            }

            // Once "--" is replaced by a position, FillRalsatraWorkflowIssuesDS no longer treats
            // the row as lacking an issue.
            ralsatraWorklowDS.IssuePosition = issuePosition.ToString(CultureInfo.CurrentCulture);
            ralsatraWorklowDS.IssueDescription = workflowIssue.Description;
            ralsatraWorklowDS.IssueTimestamp = GetFormattedDateTime(workflowIssue.TimeStamp);
        }

        /// <summary>
        /// Adds the report to report viewer.
        /// </summary>
        /// <param name="viewer">Report viewer control.</param>
        /// <param name="Payload">Report payload containing all the data to be printed in a report.</param>
        /// <param name="type">Type of the report that needs to be generated.</param>
        /// <param name="userInfo">The logged in user username.</param>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters",
             MessageId =
                 "Ralsatra.ApplicationFramework.Internationalization.StringFormatter.Format(System.Globalization.CultureInfo,System.String,System.Object[])",
             Justification = "RV: Globalization of {0} ({1} {2}) not required")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
             Justification = "MR: This will be fixed with DALSARIO-2961.")]
        [ExcludeFromCodeCoverage]
        private void AddReportToReportViewer(ReportViewer viewer, ReportPayload Payload, ReportType type, string userInfo)
        {
            // Picks the title text for the report type. Any other value would leave it empty, but
            // the next switch returns first in that case.
            var reportTitle = string.Empty;
            switch (type)
            {
                case ReportType.Short:
                    reportTitle = ReportTranslation.ReportTitle_Short;
                    break;
                case ReportType.Standard:
                    reportTitle = ReportTranslation.ReportTitle_Standard;
                    break;
                case ReportType.Detailed:
                    reportTitle = ReportTranslation.ReportTitle_Detailed;
                    break;
            }

            // since the template is not hard coded any more we don't need to specify different templates.
            switch (type)
            {
                case ReportType.Detailed:
                case ReportType.Standard:
                case ReportType.Short:
                    break;
                default:
                    // Any other report type returns here, before anything is cleared or loaded
                    // into the viewer.
                    return;
            }

            // One template serves all three types. The type takes effect through the parameters
            // from GetReportParameters and through ConfigureSubReportType.
            string reportTemplate = Resources.ReportEngineTemplates.DetailedReport;

            // The viewer is cleared and reset before the new definition is loaded, so no data
            // source from a previous report stays attached.
            viewer.LocalReport.DataSources.Clear();
            viewer.Reset();
            var xmlModificationService = ContainerFrameworkContainer.Resolve<IXmlModificationService>();
            // The template goes through three passes, each taking the previous result:
            // RemoveRedundantSubReports with the payload's subreport count, ResetBodySize with
            // "11200", and TranslateReport with the report resource manager.
            XDocument changedDocument = xmlModificationService.RemoveRedundantSubReports(reportTemplate, Payload.SubReports.Count);
            changedDocument = xmlModificationService.ResetBodySize(changedDocument, "11200");
            changedDocument = xmlModificationService.TranslateReport(changedDocument, ReportTranslation.ResourceManager);

            // Read from the template itself, not from the changed document. Its entries are used
            // by position below: the Value of entry n names the definition loaded for the
            // payload's n-th subreport. The template must therefore list at least as many
            // subreports as the payload holds.
            subReportTemplates = xmlModificationService.GetSubReports(reportTemplate);
            using (var reportDesign = xmlModificationService.SaveReportToStream(changedDocument))
            {
                viewer.LocalReport.EnableExternalImages = true;
                viewer.ProcessingMode = ProcessingMode.Local;

                viewer.LocalReport.LoadReportDefinition(reportDesign);
                viewer.LocalReport.SetParameters(new ReportParameter(ConstantValues.CaptionParameter, reportTitle));
                // The created-by line pairs the given user text with the current UTC time.
                viewer.LocalReport.SetParameters(new ReportParameter(ConstantValues.CreatedByOnDateTimeParameter, GetCreatedByOnDateTime(userInfo)));
                var securityConfiguration = ContainerFrameworkContainer.Resolve<ISecurityConfiguration>();
                var dalsarioSecurityConfiguration = ContainerFrameworkContainer.Resolve<IDalsarioSecurityConfiguration>();
                // The version text combines the application title, the translated version label
                // and the application version, formatted with the invariant culture.
                var version = StringFormatter.Format(CultureInfo.InvariantCulture, Report.Resources.ReportTranslation.ProductVersion_2_Strings_Format,
                                                    dalsarioSecurityConfiguration.ApplicationTitle,
                                                    ReportTranslation.TranslationVersion,
                                                    securityConfiguration.ApplicationVersion);
                viewer.LocalReport.SetParameters(new ReportParameter(ConstantValues.ProductVersionParameter, version));
                // Tells the template whether any subreport exists, as "True" or "False".
                viewer.LocalReport.SetParameters(new ReportParameter(ConstantValues.SubReportGenerated,Payload.SubReports.Count > 0 ? bool.TrueString : bool.FalseString));
            }

            // Sections holding a single object are wrapped in one-element lists so the report can
            // bind them as data sets; list-valued sections are passed as they are.
            viewer.LocalReport.DataSources.Add(new ReportDataSource(ConstantValues.ExperimentSummaryReportDataSource, new List<ExperimentSummary>() { Payload.ExperimentSummary }));
            viewer.LocalReport.DataSources.Add(new ReportDataSource(ConstantValues.QpcrProtocolReportDataSource, Payload.QpcrProtocol));
            viewer.LocalReport.DataSources.Add(new ReportDataSource(ConstantValues.QpcrReagentInformationReportDataSource, Payload.QpcrReagentInformation));
            viewer.LocalReport.DataSources.Add(new ReportDataSource(ConstantValues.DetailedGainInformation, Payload.DetailedGainInformation));
            viewer.LocalReport.DataSources.Add(new ReportDataSource(ConstantValues.ReportHeaderFooterDataSource, new List<HeaderFooterImages>() { Payload.HeaderFooterImages }));
            viewer.LocalReport.DataSources.Add(new ReportDataSource(ConstantValues.MajorErrors, Payload.MajorErrors));
            viewer.LocalReport.DataSources.Add(new ReportDataSource(ConstantValues.ExperimentAuditTrailReportDataSource, Payload.ExperimentAuditTrail));
            viewer.LocalReport.DataSources.Add(new ReportDataSource(ConstantValues.ReportMetadataReportDataSource, new List<ReportMetadata>() { Payload.ReportMetadata }));
            viewer.LocalReport.DataSources.Add(new ReportDataSource(ConstantValues.QdefFileHeaderReportDataSource, new List<QdefFileHeaderDataSource>() { Payload.QdefFileHeader }));
            viewer.LocalReport.DataSources.Add(new ReportDataSource(ConstantValues.RalsatraWorkflowReportDataSource, Payload.RalsatraWorkflows));

            // Summary report does not contain sections that are optional, but full/detailed report does. Therefore still need to provide optional values.
            bool isAnalysisDataEmpty = type == ReportType.Short || Payload.QdefFileHeader.IsDataSourceEmpty();
            // The qdef header section is flagged empty for a short report or when the header data
            // source reports itself empty. The value is "True" or "False", from bool.ToString.
            viewer.LocalReport.SetParameters(new ReportParameter(ConstantValues.EmptyQdefHeaderParameter, isAnalysisDataEmpty.ToString()));

            // The workflow section is shown only for a detailed report with at least one workflow
            // row. A standard report, for example, sets this flag to "True" even when workflows
            // exist.
            bool isRalsatraWorkflowEmpty = type != ReportType.Detailed || Payload.RalsatraWorkflows.Count == 0;
            viewer.LocalReport.SetParameters(new ReportParameter(ConstantValues.RalsatraWorkflowParameter, isRalsatraWorkflowEmpty.ToString()));

            // The chemistry parameter takes the run profile's carrier, which
            // SetRunProfileBasicSettings stored as RotorType.
            viewer.LocalReport.SetParameters(new ReportParameter(ConstantValues.ChemistryParameter, Payload.RunProfileSettings.RotorType));
            viewer.LocalReport.SetParameters(new ReportParameter(ConstantValues.ReactionVolume, Payload.RunProfileSettings.ReactionVolume));

            // Applies the parameter set for the report type. GetReportParameters cannot throw
            // here, because unknown types have already returned above.
            foreach (var parameterEntry in GetReportParameters(type))
            {
                viewer.LocalReport.SetParameters(new ReportParameter(parameterEntry.Key, parameterEntry.Value));
            }
            // Subscribed after the data sources are set and before rendering;
            // SaveReportToFileSystem removes the handler in its finally block.
            viewer.LocalReport.SubreportProcessing += LocalReportOnSubreportProcessing;

            // Position in subReportTemplates, advanced once per subreport.
            int index = 0;

            foreach (var entry in Payload.SubReports)
            {
                // Each subreport definition is adjusted for the current report type name, then
                // loaded under the template's subreport name at the same position.
                var subReportDocument = xmlModificationService.SaveReportToStream(xmlModificationService.ConfigureSubReportType(entry, this.reportType));

                using (var reportDesign = subReportDocument)
                    viewer.LocalReport.LoadSubreportDefinition(
                        subReportTemplates[index++].Value, reportDesign);

                // index has already been incremented, so parameter names start at 1: the first
                // subreport sets SubReportTitle + "1" + SubReportUsed to "False".
                viewer.LocalReport.SetParameters(new ReportParameter(ConstantValues.SubReportTitle + index + ConstantValues.SubReportUsed, bool.FalseString));
            }

            // Call refresh on SSRS
            viewer.LocalReport.Refresh();

            // Call refresh on WinForm viewer, which is need to make local report work.
            viewer.RefreshReport();
        }

        /// <summary>
        /// Generates the RalsatraRunSetup protocol.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <returns></returns>
        private List<QpcrProtocol> GenerateQPcrProtocol(Experiment experiment)
        {
            // Produces one protocol row per run phase, in phase order. Hold, Cycling and Melt
            // phases get a formatted description; any other phase keeps its PhaseType as Cycle and
            // gets no CyclePoint text.
            var protocol = new List<QpcrProtocol>();
            var runProfile = experiment.RunProfile;
            foreach (var runPhase in runProfile.RunPhases)
            {
                var cyclePoint = new QpcrProtocol { Cycle = runPhase.PhaseType};

                // A hold row keeps PhaseType as Cycle, and its text combines the hold type name,
                // the temperature and the duration. For example, a 120-second hold becomes a
                // TimeSpan of 00:02:00, and a missing duration counts as zero.
                var hold = runPhase as Hold;
                if (hold != null)
                {
                    var holdType = Enum.GetName(typeof(RunPhaseTypes), hold.PhaseTypesType);
                    cyclePoint.CyclePoint = StringFormatter.Format(CultureInfo.CurrentCulture, ReportTranslation.TranslationHoldCyclePoint_Format,
                        holdType, hold.Temperature, TimeSpan.FromSeconds(hold.Duration.GetValueOrDefault()));
                }
                else
                {
                    var cycling = runPhase as Cycling;
                    if (cycling != null)
                    {
                        // The Cycle column becomes the phase type name followed by the translated
                        // repetition text.
                        cyclePoint.Cycle = Enum.GetName(typeof(RunPhaseTypes), cycling.PhaseTypesType) + StringFormatter.Format(CultureInfo.CurrentCulture, ReportTranslation.TranslationCyclingRepeat_Format, cycling.RepetitionCount);

                        // Steps are numbered from 1 and separated by line breaks. Appending to the
                        // still-null CyclePoint works because string concatenation treats null as
                        // empty.
                        var i = 1;
                        foreach (var cycle in cycling.CycleSteps)
                        {
                            if (i != 1)
                                cyclePoint.CyclePoint += Environment.NewLine;
                            cyclePoint.CyclePoint += StringFormatter.Format(CultureInfo.CurrentCulture, ReportTranslation.TranslationCyclingCyclePoint_Format, i++, cycle.Temperature, TimeSpan.FromSeconds(cycle.Duration.GetValueOrDefault()));

                            // Acquisition names are appended after the translated label, separated
                            // by single spaces.
                            if (cycle.Acquisitions != null && cycle.Acquisitions.Any())
                            {
                                var acquisitionNames = cycle.Acquisitions.Select(acq => acq.Name).ToList();
                                cyclePoint.CyclePoint += " ";
                                cyclePoint.CyclePoint += ReportTranslation.TranslationCyclePoint_AcquisitionOn;
                                cyclePoint.CyclePoint += " ";
                                cyclePoint.CyclePoint += string.Join(" ", acquisitionNames);
                            }

                            if (cycle.TouchdownCycleAmount > 0)
                            {
                                cyclePoint.CyclePoint += " ";
                                // The sign of the delta picks the wording, and its absolute value
                                // is shown. A delta of -0.5 over 10 cycles uses the touchdown text
                                // with 0.5 and 10; a delta of 0.5, or of zero, uses the touchup
                                // text.
                                string messageFormat = cycle.TouchdownTemperatureDelta < 0
                                    ? ReportTranslation.TranslationCyclePoint_Touchdown
                                    : ReportTranslation.TranslationCyclePoint_Touchup;

                                cyclePoint.CyclePoint += StringFormatter.Format(CultureInfo.CurrentCulture, messageFormat, Math.Abs(cycle.TouchdownTemperatureDelta),
                                    cycle.TouchdownCycleAmount);
                            }
                            // A long-range step appends its duration delta and its cycle count.
                            if (cycle.LongRangeCycleAmount > 0)
                            {
                                cyclePoint.CyclePoint += " ";
                                cyclePoint.CyclePoint += StringFormatter.Format(CultureInfo.CurrentCulture, ReportTranslation.TranslationCyclePoint_LongRange, cycle.LongRangeDurationDelta, cycle.LongRangeCycleAmount);
                            }
                        }
                    }
                    else
                    {
                        var melt = runPhase as Melt;
                        if (melt != null)
                        {
                            // A melt row takes the Name of the DisplayAttribute on its melt type
                            // as Cycle. Its text holds the ramp (start, end, step) on one line and
                            // the hold time on the next.
                            cyclePoint.Cycle = melt.MeltType.GetAttributeOfType<DisplayAttribute>().Name;
                            cyclePoint.CyclePoint += StringFormatter.Format(CultureInfo.CurrentCulture, ReportTranslation.TranslationMeltRamp_Format, melt.StartTemperature,
                                melt.EndTemperature, melt.TemperatureDelta);

                            //Prepare for Environment.NewLine on next append, easier for readability
                            cyclePoint.CyclePoint += Environment.NewLine;

                            cyclePoint.CyclePoint += StringFormatter.Format(CultureInfo.CurrentCulture, ReportTranslation.TranslationMeltHold_Format, melt.HoldFor);
                            if (melt.Acquisitions != null && melt.Acquisitions.Any())
                            {
                                // Unlike cycling steps, melt acquisition names are trimmed before
                                // joining.
                                var acquisitionNames = melt.Acquisitions.Select(acq => acq.Name.Trim()).ToList();
                                cyclePoint.CyclePoint += " ";
                                cyclePoint.CyclePoint += ReportTranslation.TranslationCyclePoint_AcquisitionOn;
                                cyclePoint.CyclePoint += " ";
                                cyclePoint.CyclePoint += string.Join(" ", acquisitionNames);
                            }
                        }
                    }
                }

                // Every phase adds a row, even when none of the branches above matched it.
                protocol.Add(cyclePoint);
            }
            return protocol;
        }

        /// <summary>
        /// Generates the RalsatraRunSetup reagent information.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <returns></returns>
        private List<QpcrReagentInformation> GenerateQPcrReagentInformation(Experiment experiment)
        {
            // Produces one row per kit, in the order of the experiment's kits. Empty or missing
            // text fields show "--", and the expiry date uses the current culture's short date
            // format, or "--" when unset.
            var reagents = new List<QpcrReagentInformation>();
            var kits = experiment.Kits;
            foreach (var kitInfo in kits)
            {
                var reagent = new QpcrReagentInformation
                    {
                        KitName = GetStringValue(kitInfo.KitName),
                        KitExpiryDate = kitInfo.ExpiryDate.HasValue ? kitInfo.ExpiryDate.Value.ToShortDateString() : EmptyPropertyValue,
                        LotNumber = GetStringValue(kitInfo.LotNumber),
                        ProductNumber = GetStringValue(kitInfo.MaterialNumber), //Production Number is the same as MaterialNumber. 
                        CatalogNumber = GetStringValue(kitInfo.CatalogNumber)
                    };

                reagents.Add(reagent);
            }
            return reagents;
        }

        /// <summary>
        /// Combines the printing user with the current date and time.
        /// </summary>
        /// <param name="userInfo">The user info.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Ralsatra.ApplicationFramework.Internationalization.StringFormatter.Format(System.Globalization.CultureInfo,System.String,System.Object[])", Justification = "RV: Globalization of {0} ({1}) not required")]
        [ExcludeFromCodeCoverage]
        private string GetCreatedByOnDateTime(string userInfo)
        {
            // The label texts and the user are combined with the current time taken as UTC, which
            // matches the UTC label that GetFormattedDateTime adds.
            object[] messageArgs =
            {
               Report.Resources.ReportTranslation.TranslationPrintedBy, 
               userInfo, 
               ReportTranslation.TranslationOn, 
               GetFormattedDateTime(DateTime.UtcNow),
            };

             var created = StringFormatter.Format(CultureInfo.CurrentUICulture, ReportTranslation.CreatedBy_On_DateTime_Format,
                                                    messageArgs);
            return created;
        }

        /// <summary>
        /// Converts a run time, which the run holds as local time, to UTC; DateTime.MinValue (not
        /// set) stays as it is.
        /// </summary>
        /// <param name="localTime">The local time.</param>
        /// <returns>The UTC time.</returns>
        private static DateTime ToUniversalTime(DateTime localTime)
        {
            // DateTime.ToUniversalTime leaves a value of kind Utc unchanged and treats Local or
            // Unspecified values as local time.
            return localTime == DateTime.MinValue ? localTime : localTime.ToUniversalTime();
        }

        /// <summary>
        /// Returns the date as a formatted string.
        /// </summary>
        /// <param name="dateTime">The date time.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Ralsatra.ApplicationFramework.Internationalization.StringFormatter.Format(System.Globalization.CultureInfo,System.String,System.Object[])", Justification = "TD: Globalization of {0}, {1} {2} {3} not required")]
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.DateTime.ToString(System.String,System.IFormatProvider)", Justification = "MR: CurrentUICulture is the correct IFormatProvider.")]
        private string GetFormattedDateTime(DateTime dateTime)
        {
            // DateTime.MinValue marks an unset time and yields an empty string, so missing start,
            // end or step times leave blank cells.
            if (dateTime == DateTime.MinValue)
            {
                return string.Empty;
            }

            // The date, time and seconds are formatted separately, and the result is always
            // labelled UTC, so the value passed in must be a UTC time.
            var date = dateTime.ToString(ReportTranslation.Date_Format, CultureInfo.CurrentCulture);
            var time = dateTime.ToString(ReportTranslation.Time_Format, CultureInfo.CurrentCulture);
            var seconds = dateTime.ToString(ReportTranslation.Secons_Format_no_colon, CultureInfo.CurrentCulture);

            object[] messageArgs =
            {
               date,
               time,
               seconds,
               ReportTranslation.TranslationUTC
            };

            // The resource format assembles the date, time and seconds parts and the translated
            // UTC label into the final text.
            var result = StringFormatter.Format(CultureInfo.CurrentCulture, ReportTranslation.CreatedOnDateTime_Format, messageArgs);
            return result;
        }

        /// <summary>
        /// Gets the Report Parameters.
        /// </summary>
        /// <param name="reportType">Type of Report.</param>
        /// <returns>Returns the set of report parameters.</returns>
        [ExcludeFromCodeCoverage]
        private Dictionary<string, string> GetReportParameters(ReportType reportType)
        {
            // The dictionaries come from ConstantValues and are returned as they are. Any value
            // other than the three known types throws ArgumentException.
            Dictionary<string, string> reportParameter;

            switch (reportType)
            {
                case ReportType.Short:
                    reportParameter = ConstantValues.ShortReportParameter;
                    break;
                case ReportType.Standard:
                    reportParameter = ConstantValues.StandardReportParameter;
                    break;
                case ReportType.Detailed:
                    reportParameter = ConstantValues.DetailedReportParameter;
                    break;
                default:
                    throw new ArgumentException(ConstantValues.SubReportTypeNotFound);
            }

            return reportParameter;
        }

        /// <summary>
        /// Handles the SubreportProcessing event of the LocalReport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="subreportProcessingEventArgs">The <see cref="SubreportProcessingEventArgs" /> instance containing the event data.</param>
        [ExcludeFromCodeCoverage]
        private void LocalReportOnSubreportProcessing(object sender, SubreportProcessingEventArgs subreportProcessingEventArgs)
        {
            // Acts only when the subreport still lacks data sources, that is, when it names more
            // sources than it has been given.
            if (subreportProcessingEventArgs.DataSourceNames.Count != subreportProcessingEventArgs.DataSources.Count)
            {
                // Takes the first data set still flagged unused, so subreports receive the
                // analyses' data sets one by one, in the order the map yields them. When all are
                // used, the subreport gets nothing here.
                var subReportPayload = this.subReportsUsedStatus.FirstOrDefault(payload => payload.Value == false).Key;
                if (subReportPayload != null)
                {
                    // Only requested names that the data set contains are added; the others stay
                    // unfilled.
                    subreportProcessingEventArgs.DataSourceNames.ForEach(name =>
                    {
                        if (subReportPayload.ContainsKey(name))
                        {
                            subreportProcessingEventArgs.DataSources.Add(subReportPayload
                                [name]);
                        }
                    });
                    // The data set is marked used even if none of its names matched, so the next
                    // subreport moves on to the next data set.
                    this.subReportsUsedStatus[subReportPayload] = true;
                }
            }
        }

        /// <summary>
        /// Sets the header footer in report payload.
        /// </summary>
        /// <param name="reportPayload">The report payload.</param>
        private void SetHeaderFooterInReportPayload(ReportPayload reportPayload)
        {
            // Header and footer images are stored in the system settings as base64 text and
            // decoded here. Invalid base64 throws FormatException and a null value throws
            // ArgumentNullException, either of which ends payload generation.
            var headerFooterImages = new HeaderFooterImages();

            var settingsManager = ContainerFrameworkContainer.Resolve<ISettingsManager>();
            var settings = settingsManager.GetSystemSettings();

            var header = settings.ReportSystemSettings.ReportPageHeaderImage;
            var footer = settings.ReportSystemSettings.ReportConcludingImage;

            headerFooterImages.Header = Convert.FromBase64String(header);
            headerFooterImages.Footer = Convert.FromBase64String(footer);
            reportPayload.HeaderFooterImages = headerFooterImages;
        }

        /// <summary>
        /// Gets the Run Profile basic settings.
        /// </summary>
        /// <param name="runProfile">The run profile.</param>
        /// <param name="reportPayload">The report payload.</param>
        /// <returns></returns>
        private void SetRunProfileBasicSettings(RunProfile runProfile, ReportPayload reportPayload)
        {
            var runProfileSettings = new RunProfileSettingsDataSource();

            // The reaction volume is formatted with the current culture through the translated
            // format.
            runProfileSettings.ReactionVolume = StringFormatter.Format(CultureInfo.CurrentCulture, Report.Resources.ReportTranslation.TranslationReactionVolumeValue,
                                                         runProfile.ReactionVolume);
            runProfileSettings.RotorType = runProfile.Carrier;

            reportPayload.RunProfileSettings = runProfileSettings;
        }

        /// <summary>
        /// Event handler for error triggered by report viewer.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="errorEventArgs">The <see cref="ReportErrorEventArgs" /> instance containing the event data.</param>
        [ExcludeFromCodeCoverage]
        private void ViewerReportError(object sender, ReportErrorEventArgs errorEventArgs)
        {
            // Only logs the exception, at error level.
            this.DalsarioLogger.Log(RalsatraLogCategory.Error, errorEventArgs.Exception);
        }

        /// <summary>
        /// Returns the Run On Instrument description.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Ralsatra.ApplicationFramework.Internationalization.StringFormatter.Format(System.Globalization.CultureInfo,System.String,System.Object[])", Justification = "RV: Globalization of {0} ({1}) not required")]
        private string GetRunOnInstrumentDescription(Experiment experiment)
        {
            string description;
            // Three cases: no cycler gives an empty text; a named cycler gives its serial number
            // and name through the format; an unnamed cycler gives only its serial number.
            if (experiment.Runs[0].Cycler == null)
            {
                description = string.Empty;
            }
            else if (!string.IsNullOrEmpty(experiment.Runs[0].Cycler.Name))
            {
                description = StringFormatter.Format(
                    CultureInfo.CurrentUICulture,
                    ReportTranslation.InstrumentIDUserFriendlyName_Format,
                    experiment.Runs[0].Cycler.SerialNumber,
                    experiment.Runs[0].Cycler.Name);
            }
            else
            {
                description = experiment.Runs[0].Cycler.SerialNumber;
            }

            return description;
        }

        /// <summary>
        /// Returns the string value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private string GetStringValue(string value)
        {
            // Null and empty both become "--"; text made only of whitespace is kept as it is.
            string stringValue = !string.IsNullOrEmpty(value) ? value : EmptyPropertyValue;
            return stringValue;
        }
    }
}
