/*
 * Declares the gene expression analysis controller, which combines three base controller contracts
 * and adds access to the analysis, its aggregated results controller, reference gene targets,
 * acquisitions, efficiencies, samples and the calibrator sample. Efficiencies are read back as a
 * sequence of Efficiency objects but written as a dictionary from target to nullable double.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dalsario.ObjectModel.Experiment;
using Dalsario.GeneExpressionPlugin.DataTypes;
using Dalsario.GeneExpressionPlugin.Services;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.GeneExpressionPlugin.Helpers;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.GeneExpressionPlugin.ObjectModel;

namespace Dalsario.GeneExpressionPlugin.Controller
{
	public interface IGeneExpressionAnalysisController : IPluginAnalysisControllerBase, IQuantificationAnalysisControllerBase, IAnalysisController
	{
		#region Public properties

		GeneExpressionAnalysis GeneExpressionAnalysis { get; }

		/// <summary>
		/// This is the same controller type that the groups table view model exposes.
		/// </summary>
		IAggregatedResultsController GeneExpressionAggregatedResultsController { get; }

		#endregion

		#region Public methods

		bool AreGeneExpressionParametersValid();

		IList<Target> GetReferenceGeneTargets();

		IList<Acquisition> ExperimentAcquisitions { get; }

		bool HasAnyReferenceGeneTargetNoEfficiencyDefined();

		bool UseSameEfficiencyForAllTargets { get; set; }

		IEnumerable<Efficiency> GetAllEfficiencies();

		/// <summary>
		/// The values are nullable, so a target can be passed without an efficiency.
		/// </summary>
		void SetEfficiencies(Dictionary<Target, double?> efficienciesDictionary);

		bool GetUseDefaultEfficiency();

		void SetUseDefaultEfficiencyAsync(bool value);

		ObservableCollection<Sample> GetExperimentSamples();

		Sample GetCalibratorSample();

		void SetCalibratorSampleAsync(Sample value);

		void UpdateReferenceGenesAsync(SelectableTarget selectedTarget);

		#endregion
	}
}
