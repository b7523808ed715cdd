/*
 * Declares the tubes results table view model: per-tube results, counts of acquisitions and of
 * melt acquisitions, a melt-results flag and a read-only tri-state select-all value.
 */
using System.Collections.ObjectModel;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Interfaces;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
	public interface IResultsTablesTubesViewModel : IResultsTablesViewModelBase, IResultTablesViewModelBase
	{
		#region Public properties

		int NumberOfAcquisitions { get; }

		int NumberOfMeltAcquisitions { get; }

		ObservableCollection<TubeResults> TubeResults { get; }

		/// <summary>
		/// The value is nullable, so it can be null as well as true or false.
		/// </summary>
		bool? AllTubesSelected { get; }
 
		bool HasMeltResults { get; }

		#endregion
	}
}
