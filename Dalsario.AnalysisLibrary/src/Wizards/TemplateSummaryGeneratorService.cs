namespace Dalsario.AnalysisLibrary.Wizards
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    using Microsoft.Practices.Composite.Events;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Internationalization;

    using Dalsario.AnalysisLibrary.ObjectModel.ContainerObjects;
    using Dalsario.AnalysisLibrary.Resources;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;

    /// <summary>
    /// Builds the readable summary of the run profile of an experiment used as a template: one
    /// thermal profile line per run phase, in run profile order.
    /// </summary>
    public class TemplateSummaryGeneratorService : ServiceBase, ITemplateSummaryGeneratorService
    {
        /// <summary>
        /// Separator between the parts of one cycle point.
        /// </summary>
        private const string PartSeparator = ", ";

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateSummaryGeneratorService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public TemplateSummaryGeneratorService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Generates the template summary of the given experiment.
        /// </summary>
        /// <param name="experimentAsTemplate">Experiment to be used as a template.</param>
        /// <returns>The summary; empty when the experiment has no run profile.</returns>
        public TemplateSummary GenerateTemplateSummary(Experiment experimentAsTemplate)
        {
            if (experimentAsTemplate == null)
            {
                throw new ArgumentNullException("experimentAsTemplate");
            }

            var templateSummary = new TemplateSummary();
            if (experimentAsTemplate.RunProfile == null || experimentAsTemplate.RunProfile.RunPhases == null)
            {
                return templateSummary;
            }

            foreach (IRunPhase runPhase in experimentAsTemplate.RunProfile.RunPhases)
            {
                var thermalProfile = new TemplateThermalProfile { Cycle = runPhase.PhaseType };

                var hold = runPhase as Hold;
                var cycling = runPhase as Cycling;
                var melt = runPhase as Melt;
                if (hold != null)
                {
                    thermalProfile.CyclePoint = StringFormatter.Format(
                        CultureInfo.CurrentCulture,
                        TemplateSummaryTranslation.TranslationHoldCyclePoint_Format,
                        Enum.GetName(typeof(RunPhaseTypes), hold.PhaseTypesType),
                        hold.Temperature,
                        TimeSpan.FromSeconds(hold.Duration.GetValueOrDefault()));
                }
                else if (cycling != null)
                {
                    var lines = new List<string>();
                    int stepNumber = 1;
                    foreach (CycleStep step in cycling.CycleSteps)
                    {
                        lines.Add(StringFormatter.Format(
                                      CultureInfo.CurrentCulture,
                                      TemplateSummaryTranslation.TranslationCyclingCyclePoint_Format,
                                      stepNumber++,
                                      step.Temperature,
                                      TimeSpan.FromSeconds(step.Duration.GetValueOrDefault()))
                                  + FormatAcquisitions(step.Acquisitions));
                    }

                    lines.Add(StringFormatter.Format(
                        CultureInfo.CurrentCulture,
                        TemplateSummaryTranslation.TranslationCyclingRepeat_Format,
                        cycling.RepetitionCount.GetValueOrDefault()));
                    thermalProfile.CyclePoint = string.Join(Environment.NewLine, lines);
                }
                else if (melt != null)
                {
                    thermalProfile.Cycle = Enum.GetName(typeof(MeltType), melt.MeltType);
                    thermalProfile.CyclePoint =
                        StringFormatter.Format(CultureInfo.CurrentCulture, TemplateSummaryTranslation.TranslationMeltRamp_Format, melt.StartTemperature, melt.EndTemperature)
                        + Environment.NewLine
                        + StringFormatter.Format(CultureInfo.CurrentCulture, TemplateSummaryTranslation.TranslationMeltHold_Format, melt.HoldFor, melt.TemperatureDelta)
                        + FormatAcquisitions(melt.Acquisitions);
                }

                templateSummary.ThermalProfiles.Add(thermalProfile);
            }

            return templateSummary;
        }

        /// <summary>
        /// Lists the names of the acquisitions taken at a cycle point, for example
        /// ", acquisition on FAM, HEX"; empty when there is none.
        /// </summary>
        private static string FormatAcquisitions(IEnumerable<Acquisition> acquisitions)
        {
            if (acquisitions == null || !acquisitions.Any())
            {
                return string.Empty;
            }

            return PartSeparator + TemplateSummaryTranslation.TranslationCyclePoint_AcquisitionOn + " "
                   + string.Join(PartSeparator, acquisitions.Select(acquisition => acquisition.Name));
        }
    }
}
