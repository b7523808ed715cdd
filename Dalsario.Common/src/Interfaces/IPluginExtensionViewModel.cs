/*
 * Declares what a plugin graph view model exposes beyond IControlledViewModel: commands to reset
 * zoom and request auto-scaling, flags for auto-scale and graph selection, the selectable targets,
 * and its curve type.
 */
using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.Common.DataTypes;
using Dalsario.Common.ViewModel;

namespace Dalsario.Common.Interfaces {
	public interface IPluginExtensionViewModel : IControlledViewModel {

		RalsatraCommand ZoomResetRequestedCommand { get; }
		RalsatraCommand AutoScaleRequestedCommand { get; }
		bool IsAutoScaled { get; set; }
		ObservableCollection<SelectableTarget> AvailableTargets { get; set; }
		bool IsGraphSelected { get; set; }
		/// <summary>
		/// Read-only, unlike the other state on this interface, so callers cannot switch the curve
		/// type through it.
		/// </summary>
		CurveDataType CurveType { get; }
	}
}
