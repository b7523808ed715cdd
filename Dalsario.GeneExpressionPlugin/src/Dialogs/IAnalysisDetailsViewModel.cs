/*
 * Declares a disposable view model that adds a single member, an observable collection of per-tube
 * results.
 */
using System;
using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
	public interface IAnalysisDetailsViewModel : IViewModel, IDisposable
	{
		ObservableCollection<TubeResults> TubeResults { get; }
	}
}
