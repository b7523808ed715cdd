/*
 * Declares one call that returns nothing and updates the given tube results using the given sample
 * results.
 */
using System.Collections.Generic;
using Dalsario.AnalysisLibrary.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Services
{
	public interface ITubesSamplesAssociationService
	{
		void UpdateTubeResults(IEnumerable<TubeResults> tubesResults, IEnumerable<SampleResults> samplesResults);
	}
}
