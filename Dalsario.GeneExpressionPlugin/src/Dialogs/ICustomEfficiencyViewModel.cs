/*
 * Declares a view model that edits per-target efficiencies in a modal dialog; it takes in and
 * hands back target-to-nullable-efficiency maps of the shape the analysis controller's
 * SetEfficiencies accepts.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.GeneExpressionPlugin.ContainerObject;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
	public interface ICustomEfficiencyViewModel : IViewModel
	{
		#region Public properties

		MessageBoxResult ShowModalDialog();

		/// <summary>
		/// Reports whether any edited efficiency entry is invalid.
		/// </summary>
		bool AnyEfficiencyInvalid { get; }

		ObservableCollection<TargetEfficiencyContainer> Efficiencies { get; }

		Dictionary<Target, double?> GetEditedEfficiencies();

		void SetEfficiencies(Dictionary<Target, double?> list);

		bool UseSameEfficiencyForAllTargets { get; set; }

		#endregion
	}
}
