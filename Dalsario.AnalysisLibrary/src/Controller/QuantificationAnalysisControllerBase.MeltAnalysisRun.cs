/*
 * Runs melt analysis whenever analysis properties change, but only after the run has finished with
 * enough fluorescence. The resolved melt service returns normalized tubes. Each target curve in
 * them becomes a MeltResultsDetails with its peaks, which is added to the tube result at the same
 * position. MeltAnalysisOnly marks a pass in progress: a change that arrives during a pass only
 * sets MeltAnalysisSettingChanged. The finished pass then calls PerformMeltAnalysisAsync instead
 * of publishing MeltDataInResultsChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Unity;

using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.AnalysisLibrary.Events;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Experiment;
using Dalsario.PluginInterface.Interfaces;

namespace Dalsario.AnalysisLibrary.Controller
{
	/// <summary>
	/// The Base class used by the Analysis Controllers to perform quantification. 
	/// Contains all logic used to trigger the background quantification and melt analysis and generate the results.
	/// </summary>
	/// <seealso cref="Dalsario.Infrastructure.Interfaces.IAnalysisController" />
	public abstract partial class QuantificationAnalysisControllerBase : ServiceBase, IQuantificationAnalysisControllerBase, IAnalysisController
	{
		/// <summary>
		/// Method invoked when the quantification analysis results properties changed.
		/// </summary>
		public async Task OnAnalysisPropertiesChanged(string triggeredPropertyName)
		{
			if (this.RunFinishedAndEnoughFluorescence)
			{
				// A call that arrives while a pass is awaiting the service takes the else branch,
				// so passes never overlap.
				if (!this.MeltAnalysisOnly)
				{
					IMeltAnalysisService meltAnalysisService = this.container.Resolve<IMeltAnalysisService>();

					this.MeltAnalysisOnly = true;
					// Captured before the await, so the normalized results are stored on the
					// analysis object this pass started with.
					BasicQuantificationAnalysisBase baseAnalysis = this.BasicQuantificationAnalysisBase;
					ObservableCollection<INormalizedTube> normalizedMeltResults =
						await
						meltAnalysisService.AnalyzeAsync(this.Experiment, this.BasicQuantificationAnalysisBase,
							this.MappedMeltTargets);

					baseAnalysis.NormalizedMeltResults = normalizedMeltResults;

					// Existing melt details are cleared first so that repeated passes do not
					// append duplicates to a tube.
					this.BasicQuantificationAnalysisBase.AnalysisTubeResults.AsParallel().ForEach(
						resultItem => resultItem.MeltResults.Clear());
					foreach (INormalizedTube normalizedTube in this.BasicQuantificationAnalysisBase.NormalizedMeltResults)
					{
						foreach (KeyValuePair<Target, FluorescenceCurve> targetAndMeltCurve in
							normalizedTube.TargetAndMeltCurves)
						{
							MeltResultsDetails meltResultsDetail = new MeltResultsDetails
							{
								Target = targetAndMeltCurve.Key,
								NormalizedCurve = targetAndMeltCurve.Value,
								TubeIsSelected = normalizedTube.Tube.IsSelected
							};

							// Tubes are matched by position, not by reference, and First throws if
							// no tube result has that position. The matched result's Tube is then
							// the key used to look up MeltPeaks.
							Tube tube =
								this.BasicQuantificationAnalysisBase.AnalysisTubeResults.First(
									result =>
									result.Tube.Position == normalizedTube.Tube.Position).Tube;

							this.BasicQuantificationAnalysisBase.MeltPeaks[targetAndMeltCurve.Key][tube].ForEach(
								peak => meltResultsDetail.MeltPeaks.Add(peak));
							this.BasicQuantificationAnalysisBase.AnalysisTubeResults.First(
								result => result.Tube.Position == normalizedTube.Tube.Position).
								MeltResults.Add(meltResultsDetail);
						}
					}
					// Targets whose min and max melt temperature results both equal the combined
					// IsValid | IsNotValidated flag value have their melt results emptied by
					// EmptyMeltAnalysisResults.
					IEnumerable<KeyValuePair<Target, PropertiesValidationResults>> result = this.PropertiesValidationForTargets.Where(
						item =>
							(item.Value.MeltMinTemperatureValidationResult ==
							 (ValidationResult.IsValid | ValidationResult.IsNotValidated)) &&
							(item.Value.MeltMaxTemperatureValidationResult ==
							 (ValidationResult.IsValid | ValidationResult.IsNotValidated)));
					foreach (KeyValuePair<Target, PropertiesValidationResults> targetValidation in result)
					{
						this.EmptyMeltAnalysisResults(targetValidation.Key);
					}

					// Cleared before the follow-up step, so later calls start a new pass rather
					// than only flagging a change.
					this.MeltAnalysisOnly = false;

					// Any number of changes arriving during the pass lead to one rerun. The event
					// is published and MeltAnalysisForAllSettingsPerformed is set only when no
					// change came in.
					if (this.MeltAnalysisSettingChanged)
					{
						this.MeltAnalysisSettingChanged = false;
						await this.PerformMeltAnalysisAsync(triggeredPropertyName);
					}
					else
					{
						this.EventAggregator.GetEvent<MeltDataInResultsChangedEvent>().Publish(new AnalysisControllerArgs(this.UniqueId, triggeredPropertyName));
						this.MeltAnalysisForAllSettingsPerformed = true;
					}
				}
				else
				{
					// Recorded so that the running pass picks it up after writing its results.
					this.MeltAnalysisSettingChanged = true;
				}
			}
		}
	}
}
