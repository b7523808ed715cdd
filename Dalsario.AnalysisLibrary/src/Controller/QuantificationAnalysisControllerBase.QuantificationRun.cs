using Microsoft.Practices.Unity;

namespace Dalsario.AnalysisLibrary.Controller
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Xml.Serialization;

    using Microsoft.Practices.Composite.Events;

    using Ralsatra.ApplicationFramework.Internationalization;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.Events.Analysis;
    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.PluginInterface.Interfaces;

    /// <summary>
    /// The Quantification analysis controller base class.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "RV: It acts as facade.")]
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "KC: By Design.")]
    public abstract partial class QuantificationAnalysisControllerBase : Ralsatra.ApplicationFramework.Foundation.Services.ServiceBase, IQuantificationAnalysisControllerBase, IAnalysisController
    {
        #region Methods

        #region Methods

        /// <summary>
        /// Create Analysis.
        /// </summary>
        /// <param name="target">
        /// The target.
        /// </param>
        /// <param name="triggeredPropertyName">
        /// the triggered property name
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public async Task CreateAnalysisAsync(Target target, string triggeredPropertyName)
        {
            // No analysis is started until the run has finished with enough fluorescence.
            // Otherwise the call returns without doing anything.
            if (this.RunFinishedAndEnoughFluorescence)
            {
                try
                {
                    if (this.cancellationTokenSource != null)
                    {
                        // Cancelling the previous source makes a run that is still waiting or
                        // analysing throw OperationCanceledException at its next check, so only
                        // the newest request publishes results.
                        this.cancellationTokenSource.Cancel();
                    }

                    this.cancellationTokenSource = new CancellationTokenSource();

                    var token = this.cancellationTokenSource.Token;

                    // Only one analysis runs at a time. A cancelled run still holds the semaphore
                    // until its own check throws, so the newer run waits here first.
                    await this.updatingLock.WaitAsync();

                    // A request replaced while it waited for the semaphore stops here, before any
                    // service call.
                    token.ThrowIfCancellationRequested();

                    await this.InternalPerformAnalysisAsync(target, triggeredPropertyName, token);

                    // A request cancelled during the analysis ends here, so the caller sees it as
                    // cancelled and not as finished.
                    token.ThrowIfCancellationRequested();
                }
                catch (OperationCanceledException)
                {
                    // Do nothing, as the user started a new analysis
                }
                finally
                {
                    // The semaphore is released on every path out of the try, including
                    // cancellation, so later runs are not blocked.
                    this.updatingLock.Release();
                }
            }
        }

        /// <summary>
        /// Performs the quantification analysis.
        /// </summary>
        /// <param name="target">
        /// The target.
        /// </param>
        /// <param name="triggeredPropertyName">
        /// The triggered property name.
        /// </param>
        /// <param name="token">
        /// The Cancellation Token.
        /// </param>
        /// <returns>
        /// The <see cref="Task" />.
        /// </returns>
        [SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "CK: The GC is always called by the Dispose method.")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "CK: Necessary to catch all exceptions.")]
        protected async virtual Task InternalPerformAnalysisAsync(Target target, string triggeredPropertyName, CancellationToken token)
        {
            var quanService = this.container.Resolve<IQuantificationAnalysisService>();

            // Services that also implement the target-aware interface get the target and the
            // token. Others analyse all targets with no way to cancel the call.
            var targetAwareQuanService = quanService as ITargetAwareQuantificationAnalysisService;

            if (targetAwareQuanService != null)
            {
                this.BasicQuantificationAnalysisBase.NormalizedQuantificationResults = await targetAwareQuanService.AnalyzeAsync(this.Experiment, this.BasicQuantificationAnalysisBase, target, token);
            }
            else
            {
                this.BasicQuantificationAnalysisBase.NormalizedQuantificationResults = await quanService.AnalyzeAsync(this.Experiment, this.BasicQuantificationAnalysisBase);
            } 
            
            // The service call may finish without watching the token. This check keeps a replaced
            // run from overwriting tube results and publishing a change event.
            token.ThrowIfCancellationRequested();

            // Tube results are cleared and rebuilt from the new normalized results. Blanking and
            // aggregation below must run on the rebuilt set.
            this.ClearAnalysisTubeResults();
            this.UpdateAnalysisTubeResults();

            // A target is blanked if any one of its validation flags is false, whether Cq, end
            // point, melt peak or sigmoid.
            foreach (var propertyValuesForTarget in this.PropertiesValidationForTargets.Where(x => (x.Value.IsCqValueValid == false) || (x.Value.IsEndPointESValid == false) || (x.Value.IsMeltPeakValid == false) || (x.Value.IsSigmoidValid == false)))
            {
                this.ChangeCqValuesToNull(propertyValuesForTarget.Key);
            }

            // Aggregation runs after blanking, so blanked Cq values do not feed the aggregated
            // results.
            this.UpdateAggregatedQuantificationResults();

            this.EventAggregator.GetEvent<QuantificationDataInResultsChangedEvent>().Publish(new AnalysisControllerArgs(this.UniqueId, triggeredPropertyName, target));

            // After an analysis has been performed
            this.QuantificationAnalysisForAllSettingsPerformed = true;
        }

        // Left out (README): CreateMeltAnalysisAsync and the OnNormalizedTube* overrides belong to a variant with a base class that raises normalized tube events and keeps per-tube melt result dictionaries; neither exists. PerformMeltAnalysisAsync runs the melt analysis through OnAnalysisPropertiesChanged (QuantificationAnalysisControllerBase.MeltAnalysisRun.cs).
#if NORMALIZED_TUBE_EVENTS_VARIANT
        /// <summary>
        /// Create Melt Analysis.
        /// </summary>
        /// <param name="target">
        /// The target.
        /// </param>
        /// <param name="triggeredPropertyName">
        /// The triggered Proberty Name
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "AB: Do not care about the exceptions")]
        public async Task CreateMeltAnalysisAsync(Target target, string triggeredPropertyName)
        {
            if (this.RunFinishedAndEnoughFluorescence)
            {
                var meltService = this.container.Resolve<IMeltAnalysisService>();

                try
                {
                    this.BasicMeltAnalysisBase.NormalizedQuantificationResults = await meltService.AnalyzeAsync(this.Experiment, this.BasicMeltAnalysisBase);

                    this.ClearAnalysisTubeResults();
                    this.UpdateAnalysisTubeResults();
                    this.UpdateAggregatedQuantificationResults();

                    this.EventAggregator.GetEvent<QuantificationDataInResultsChangedEvent>().Publish(new AnalysisControllerArgs(this.UniqueId, triggeredPropertyName, target));

                    // Any tube with at least one melt result that has no peaks is disabled. The
                    // query runs after the results have been rebuilt.
                    var analysisTubeResultDetailsWithoutPeaks = this.normalizedTubes.Where(nt => nt.TubeResult.MeltResults.Any(mt => mt.Value.MeltPeaks.Count == 0));

                    foreach (var normalizedTubeMeltNoPeaks in analysisTubeResultDetailsWithoutPeaks)
                    {
                        // A copy of the tube is added, not the tube itself, so whether the
                        // Contains check matches an earlier copy depends on how tubes compare.
                        if (!this.DisableTubeResults.Contains(normalizedTubeMeltNoPeaks.Tube))
                        {
                            this.DisableTubeResults.Add(normalizedTubeMeltNoPeaks.Tube.CreateCopy());
                        }
                    }

                    // The flag is set only when the whole melt analysis succeeds. Any exception
                    // goes to HandleMeltException and leaves the flag as it was.
                    this.MeltAnalysisForAllSettingsPerformed = true;
                }
                catch (Exception exception)
                {
                    this.HandleMeltException(exception);
                }
            }
        }

        /// <summary>
        /// Executes the action defined for the new tube result. 
        /// The controller overwrites this method if specialized 
        /// handling of the new tube results is necessary.
        /// </summary>
        /// <param name="normalizedTube">
        /// The normalized Tube.
        /// </param>
        protected override void OnNormalizedTubeAdded(INormalizedTube normalizedTube)
        {
            base.OnNormalizedTubeAdded(normalizedTube);

            // Tube results are matched by tube. If the tube already has an entry, only its melt
            // results are replaced, so its other results are kept.
            var tubeResult = this.AllTubeResults.FirstOrDefault(t => t.Tube == normalizedTube.Tube);
            if (tubeResult != null)
            {
                tubeResult.MeltResults = normalizedTube.TubeResult.MeltResults;
            }
            else
            {
                this.AllTubeResults.Add(normalizedTube.TubeResult);
            }

            // Tubes with no melt results add no melt result details.
            if (normalizedTube.TubeResult.MeltResults != null)
            {
                foreach (var meltResult in normalizedTube.TubeResult.MeltResults)
                {
                    var existingMeltResultsDetails = from mr in this.meltResults
                                                     where mr == meltResult.Value
                                                     select mr;

                    // A detail is added only when no existing entry matches, so a tube raised
                    // twice does not add duplicates.
                    if (existingMeltResultsDetails.Count() == 0)
                    {
                        var tubeResult2 = normalizedTube;
                        var meltResultsDetail = new MeltResultsDetails(meltResult.Value, normalizedTube.Tube.SampleName);
                        this.meltResults.Add(meltResultsDetail);

                        // Peaks are gathered from every melt result of the tube, not only from the
                        // current one, so each detail lists all of the tube's peaks.
                        var peaks = from mp in tubeResult2.TubeResult.MeltResults
                                    from mp2 in mp.Value.MeltPeaks
                                    where (mp.Value.MeltPeaks.Count != 0)
                                    select mp2.Value;

                        if (peaks.Count() == 0)
                        {
                            // A single null entry marks a detail with no peaks, so that detail is
                            // never left with an empty peak list.
                            meltResultsDetail.MeltPeaks.Add(null);
                        }
                        else
                        {
                            peaks.ForEach(m => meltResultsDetail.MeltPeaks.Add(m));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Executes the action defined for the remove tube result. 
        /// The controller overwrites this method if specialized 
        /// handling of the removed tube results is necessary.
        /// </summary>
        /// <param name="normalizedTube">The normalized tube.</param>
        protected override void OnNormalizedTubeRemoved(INormalizedTube normalizedTube)
        {
            base.OnNormalizedTubeRemoved(normalizedTube);
            // When the tube is still listed, its entry is removed.
            TubeResults tubeResult = this.AllTubeResults.FirstOrDefault(t => t.Tube == normalizedTube.Tube);
            if (tubeResult != null)
            {
                this.AllTubeResults.Remove(tubeResult);
            }
            else
            {
                this.AllTubeResults.Remove(normalizedTube.TubeResult);
            }

            if (normalizedTube.TubeResult.MeltResults != null)
            {
                foreach (var meltResult in normalizedTube.TubeResult.MeltResults)
                {
                    var meltResultsDetail = from mr in this.meltResults
                                            where mr == meltResult.Value
                                            select mr;

                    // Only the first matching detail is removed for each melt result.
                    if (meltResultsDetail.Count() != 0)
                    {
                        this.meltResults.Remove(meltResultsDetail.First());
                    }
                }
            }
        }
#endif

        /// <summary>
        /// Performs the quantification analysis asynchronous.
        /// </summary>
        /// <returns>Task.</returns>
        public virtual async Task PerformQuantificationAnalysisAsync()
        {
            // An empty triggering property name means the analysis was not started by a property
            // change.
            await this.PerformQuantificationAnalysisAsync(string.Empty);
        }

        #endregion

        #endregion
    }
}
