 /*
  * Backs the crosstalk expander by exposing whether crosstalk compensation is applied and whether
  * its settings are defined and valid, with matching button styles and tooltips. Each value is
  * read live from a crosstalk compensation extension that Initialize takes from the analysis
  * controller, so Initialize must run before OnPrepare. OnPrepare subscribes to parameter changes
  * and, while the first run is unfinished, to run completion, both filtered to this controller.
  * Those events, activation, the ApplyCrosstalk setter and an accepted settings dialog all lead to
  * ReevaluateCommandsCanExecute, which refreshes the command states and derived properties.
  * OnRelease drops both subscriptions.
  */
 using System;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Extensions;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Events;
using Dalsario.TargetDetectionPlugin.Common.Services;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources;
using Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Dialogs
{
	public partial class CrosstalkExpanderViewModel : ViewModelBase, ICrosstalkExpanderViewModel
	{
		#region private fields

		private readonly IEventAggregator eventAggregator;

		private readonly IUIService uiService;

		private readonly IRoleService roleService;

		private ICrosstalkCompensationACE crosstalkCompensationACE;

		private SelectableTarget selectableTarget;

		private bool isAdminOrService;

		#endregion private fields

		public CrosstalkExpanderViewModel(IUnityContainer container, IEventAggregator eventAggregator,
										  IUIService currentApplicationService, IRoleService roleService)
            : base(container)
		{
			this.eventAggregator = eventAggregator;

			// The commands must exist from construction on, because ReevaluateCommandsCanExecute
			// raises CanExecuteChanged on both of them.
			CreateLocalCommands();

			DisplayName = GetDisplayNameText();
			uiService = currentApplicationService;
			this.roleService = roleService;
		}

		protected override void OnPrepare()
		{
			base.OnPrepare();

			// The role is read once per preparation, and AreCrosstalkSettingsEnabled returns this
			// cached value, so ReevaluateCommandsCanExecute does not re-raise it.
			isAdminOrService = roleService.IsAdminOrService();

			//listen to crosstalkSettings changes
			eventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Subscribe(
				OnAnalysisParameterChanged, ThreadOption.UIThread, false, args => args.ControllerId == crosstalkCompensationACE.AnalysisControllerId);

			//if Run was not finished => listen for PostRunFinished event
			if (!crosstalkCompensationACE.Experiment.Runs[0].IsRunFinished)
			{
                // Reading Runs[0] requires the experiment to hold at least one run; the filter
                // drops completions reported for other controllers, and the false argument keeps
                // only a weak reference to the handler.
                eventAggregator.GetEvent<PostRunFinishedEvent>().Subscribe(
                    OnPostRunFinished, ThreadOption.UIThread, false, args => args.ControllerId == crosstalkCompensationACE.AnalysisControllerId);
			}
		}

		protected override void OnActivate()
		{
			base.OnActivate();
			ReevaluateCommandsCanExecute();
		}

		protected override void OnRelease()
		{
			eventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Unsubscribe(OnAnalysisParameterChanged);

			//just in case the event was not already triggered
			eventAggregator.GetEvent<PostRunFinishedEvent>().Unsubscribe(OnPostRunFinished);

			base.OnRelease();
		}

		private void OnAnalysisParameterChanged(DataChangedEventArgs obj)
		{
			var changedObjects = obj.DataChangedObjects;
			// Only changes that touch a CrosstalkSettings entity trigger a refresh; other
			// parameter changes for the same controller are ignored.
			if (changedObjects.Any(c => c.Entity is CrosstalkSettings))
			{
				ReevaluateCommandsCanExecute();
			}
		}

		private void OnPostRunFinished(ControllerIdArgument obj)
		{
			// Unsubscribing inside the handler means it acts at most once per subscription.
			eventAggregator.GetEvent<PostRunFinishedEvent>().Unsubscribe(OnPostRunFinished);

			ReevaluateCommandsCanExecute();
		}


		public IQuantificationAnalysisControllerBase AnalysisController { get; set; }

		public bool ApplyCrosstalk
		{
			get { return crosstalkCompensationACE.GetApplyCrosstalkCompensation(); }
			set
			{
				crosstalkCompensationACE.SetApplyCrosstalk(value);
				// A refresh is needed here because SaveCoefficientFactorsCommand can execute only
				// while ApplyCrosstalk is true.
				ReevaluateCommandsCanExecute();
			}
		}

		public SelectableTarget SelectableTarget
		{
			get { return selectableTarget; }
			set
			{
				// Notifies only when the reference actually changes; assigning the same target
				// raises nothing.
				if (selectableTarget != value)
				{
					selectableTarget = value;
					OnPropertyChanged(GetSelectableTargetPropertyName());
				}
			}
		}

		public Style DefineSettingsButtonStyle
		{
			get
			{
				return crosstalkCompensationACE.IsValid()
					? uiService.GetValidButtonStylePB19()
					: uiService.GetInvalidButtonStylePB19();
			}
		}

		public bool IsCrosstalkSettingValid
		{
			get { return crosstalkCompensationACE.IsValid(); }
		}

		public bool AreCrosstalkSettingsDefinedAndValid
		{
			get
			{
				return crosstalkCompensationACE.IsValid() && crosstalkCompensationACE.HasCrosstalkSettingsDefined();
			}
		}

		public bool AreCrosstalkSettingsEnabled
		{
			get { return isAdminOrService; }
		}

		public string CrosstalkRestrictionTooltip
		{
			// Null removes the tooltip for admin or service users; all other users get the
			// non-admin restriction text.
			get { return AreCrosstalkSettingsEnabled ? null : Errors.NonAdmin_Tooltip; }
		}

		public string DefineSettingsButtonTooltip
		{
			get
			{
				// The can-apply check is made before validity, so when both fail only the
				// can-apply tooltip is shown.
				if (!crosstalkCompensationACE.CanApplyCrosstalk())
				{
					return Labels.CrosstalkExpanderView_CanNotApplyCrosstalkSetting_Tooltip;
				}
				if (!IsCrosstalkSettingValid)
				{
					return Labels.CrosstalkExpanderView_CrosstalkSettingInvalid_Tooltip;
				}

				return Labels.CrosstalkExpanderView_DefineSettings_Tooltip;
			}
		}

		public string CompensateCrosstalkTooltip
		{
			get
			{
				if (!crosstalkCompensationACE.HasCrosstalkSettingsDefined())
				{
					return Labels.CrosstalkExpanderView_NoCrosstalkSettingDefined_Tooltip;
				}
				if (!IsCrosstalkSettingValid)
				{
					return Labels.CrosstalkExpanderView_CrosstalkSettingInvalid_Tooltip;
				}

				// Null means no tooltip, which is reached only when settings are both defined and
				// valid.
				return null;
			}
		}

		public void Initialize(IPluginAnalysisControllerBase analysisController)
		{
			// Must be called before OnPrepare and before the crosstalk properties or commands are
			// used, since they all dereference this extension.
			crosstalkCompensationACE = analysisController.GetExtension<ICrosstalkCompensationACE>();
		}


		#region commands

		public RalsatraCommand SaveCoefficientFactorsCommand { get; private set; }

		private void OnSaveCoefficientFactorsCommand(EmptyCommandArgument emptyCommandArgument)
		{
			var saveCoefficientFactorsDialog = Container.Resolve<ISaveCoefficientFactorsDialogViewModel>();
			saveCoefficientFactorsDialog.Initialize(crosstalkCompensationACE.GetCoefficientFactors());
			saveCoefficientFactorsDialog.ShowDialog();
		}

		private bool OnSaveCoefficientFactorsCommandCanExecute(EmptyCommandArgument emptyCommandArgument)
		{
			return ApplyCrosstalk;
		}


		public RalsatraCommand CrosstalkSettingsCommand { get; private set; }

		private bool OnCrosstalkSettingsCommandCanExecute(EmptyCommandArgument emptyCommandArgument)
		{
			return crosstalkCompensationACE.CanApplyCrosstalk();
		}

		private void OnCrosstalkSettingsCommand(EmptyCommandArgument emptyCommandArgument)
		{
			// The dialog receives the result of GetClonedCrosstalkSettings; its settings are
			// passed back through SetCrosstalkSettings only on an OK result.
			var crosstalkSettings = crosstalkCompensationACE.GetClonedCrosstalkSettings();

			// Unity's ParameterOverrides match constructor parameters by name, so the two returned
			// names must equal the settings view model's constructor parameter names.
			var crosstalkSettingsViewModel =
				Container.Resolve<ICrosstalkSettingsViewModel>(
					new ParameterOverrides
					{
						{GetCompensationParameterName(), crosstalkCompensationACE},
						{GetSettingsParameterName(), crosstalkSettings}
					});

			if (MessageBoxResult.OK == crosstalkSettingsViewModel.ShowDialog())
			{
				//the order is important here
				crosstalkCompensationACE.SetCrosstalkSettings(crosstalkSettingsViewModel.CrosstalkSettings);

				// The refresh runs after the settings are stored, so the recomputed style,
				// tooltips and validity reflect the new settings.
				ReevaluateCommandsCanExecute();
			}
		}

		private void CreateLocalCommands()
		{
			CrosstalkSettingsCommand = new RalsatraCommand(this, OnCrosstalkSettingsCommand,
														 OnCrosstalkSettingsCommandCanExecute);
			SaveCoefficientFactorsCommand = new RalsatraCommand(this, OnSaveCoefficientFactorsCommand,
															  OnSaveCoefficientFactorsCommandCanExecute);
		}

		#endregion commands

		protected override void ReevaluateCommandsCanExecute()
		{
			base.ReevaluateCommandsCanExecute();

			CrosstalkSettingsCommand.RaiseCanExecuteChanged();
			SaveCoefficientFactorsCommand.RaiseCanExecuteChanged();

			// The derived properties have no change notification of their own, because each one
			// reads the extension on every get; raising them here is what updates the bindings.
			OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkExpanderViewModel>(vm => vm.DefineSettingsButtonStyle));
			OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkExpanderViewModel>(vm => vm.DefineSettingsButtonTooltip));
			OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkExpanderViewModel>(vm => vm.IsCrosstalkSettingValid));
			OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkExpanderViewModel>(vm => vm.AreCrosstalkSettingsDefinedAndValid));
			OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkExpanderViewModel>(vm => vm.ApplyCrosstalk));
			OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkExpanderViewModel>(vm => vm.CompensateCrosstalkTooltip));
		}
	}
}
