namespace Dalsario.Controls.RunPhaseControl
{
    using System;
    using System.Collections.ObjectModel;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.Controls.Resources;
    using Dalsario.Infrastructure.Events.Process;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;
    using ObjectModelMessages = Dalsario.ObjectModel.Resources.Messages;

    /// <summary>
    /// The tool box of the run phase editor: one preview per phase type the user can add (hold,
    /// two- and three-step cycling, melt, HRM, hybridization, HRM hybridization). Adding a preview
    /// (double click) publishes a <see cref="RunPhaseDoubleClickedEvent"/>, on which the editor
    /// appends a phase of that type.
    /// </summary>
    public class RunPhaseToolBoxViewModel : ViewModelBase, IRunPhaseToolBoxViewModel
    {
        /// <summary>
        /// The event aggregator.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        /// <summary>
        /// See <see cref="RunPhasePreviews"/>.
        /// </summary>
        private ObservableCollection<IRunPhaseViewModel> runPhasePreviews;

        /// <summary>
        /// See <see cref="IsEditable"/>.
        /// </summary>
        private bool isEditable = true;

        /// <summary>
        /// See <see cref="AreAnyRunPhasesDefined"/>.
        /// </summary>
        private bool areAnyRunPhasesDefined;

        /// <summary>
        /// Initializes a new instance of the <see cref="RunPhaseToolBoxViewModel"/> class.
        /// </summary>
        /// <param name="container">The Unity container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        public RunPhaseToolBoxViewModel(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container)
        {
            this.eventAggregator = eventAggregator;
            this.DisplayName = Properties.Resources.RunPhaseToolBox;
            this.AddRunPhaseCommand = new RalsatraParameterCommand<IRunPhaseViewModel>(this, this.AddRunPhase, this.CanAddRunPhase);
            this.RunPhasePreviews = new ObservableCollection<IRunPhaseViewModel>
            {
                this.CreatePreview(RunPhaseTypes.Hold, new Hold(), ObjectModelMessages.Enum_RunPhaseTypes_Hold, IconPaths.Preview_Hold),
                this.CreatePreview(RunPhaseTypes.CyclingTwoSteps, new Cycling(), ObjectModelMessages.Enum_RunPhaseTypes_CyclingTwoSteps, IconPaths.Preview_Cycling_Two_Step),
                this.CreatePreview(RunPhaseTypes.CyclingThreeSteps, new Cycling(), ObjectModelMessages.Enum_RunPhaseTypes_CyclingThreeSteps, IconPaths.Preview_Cycling_Three_Step),
                this.CreatePreview(RunPhaseTypes.Melt, new Melt { MeltType = MeltType.Melt }, ObjectModelMessages.Enum_RunPhaseTypes_Melt, IconPaths.Preview_Melt),
                this.CreatePreview(RunPhaseTypes.Hrm, new Melt { MeltType = MeltType.HRM }, ObjectModelMessages.Enum_RunPhaseTypes_Hrm, IconPaths.Preview_HRM),
                this.CreatePreview(RunPhaseTypes.Hybrid, new Melt { MeltType = MeltType.Hybrid }, ObjectModelMessages.Enum_RunPhaseTypes_Hybrid, IconPaths.Preview_Hybrid),
                this.CreatePreview(RunPhaseTypes.HybridHrm, new Melt { MeltType = MeltType.HRMHybrid }, ObjectModelMessages.Enum_RunPhaseTypes_HybridHrm, IconPaths.Preview_HRM_Hybrid)
            };
        }

        /// <summary>
        /// Gets or sets the previews of the phase types.
        /// </summary>
        public ObservableCollection<IRunPhaseViewModel> RunPhasePreviews
        {
            get
            {
                return this.runPhasePreviews;
            }

            set
            {
                if (this.runPhasePreviews != value)
                {
                    this.runPhasePreviews = value;
                    this.OnPropertyChanged("RunPhasePreviews");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether phases may be added.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return this.isEditable;
            }

            set
            {
                if (this.isEditable != value)
                {
                    this.isEditable = value;
                    this.OnPropertyChanged("IsEditable");
                    this.AddRunPhaseCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the profile has any phase (the tool box shows its
        /// drag hint while it has none).
        /// </summary>
        public bool AreAnyRunPhasesDefined
        {
            get
            {
                return this.areAnyRunPhasesDefined;
            }

            set
            {
                if (this.areAnyRunPhasesDefined != value)
                {
                    this.areAnyRunPhasesDefined = value;
                    this.OnPropertyChanged("AreAnyRunPhasesDefined");
                }
            }
        }

        /// <summary>
        /// Gets the command that adds a phase of the type of the given preview to the profile.
        /// </summary>
        public RalsatraParameterCommand<IRunPhaseViewModel> AddRunPhaseCommand { get; private set; }

        /// <summary>
        /// Publishes that the preview was chosen, so the editor appends a phase of its type.
        /// </summary>
        /// <param name="preview">The preview.</param>
        public void AddRunPhase(IRunPhaseViewModel preview)
        {
            if (this.CanAddRunPhase(preview))
            {
                this.eventAggregator.GetEvent<RunPhaseDoubleClickedEvent>().Publish(new RunPhaseDoubleClickedEventArguments(preview));
            }
        }

        /// <summary>
        /// Re-evaluates the command.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            this.AddRunPhaseCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Whether a phase can be added from the preview.
        /// </summary>
        /// <param name="preview">The preview.</param>
        /// <returns>True for a preview while the profile may be edited.</returns>
        private bool CanAddRunPhase(IRunPhaseViewModel preview)
        {
            return this.IsEditable && preview != null;
        }

        /// <summary>
        /// Creates the preview of a phase type.
        /// </summary>
        /// <param name="runPhaseType">The phase type.</param>
        /// <param name="runPhase">An object model of that type (it carries the phase name).</param>
        /// <param name="headerText">The name of the phase type.</param>
        /// <param name="previewImage">The pack URI of the preview image.</param>
        /// <returns>The preview.</returns>
        private IRunPhaseViewModel CreatePreview(RunPhaseTypes runPhaseType, IRunPhase runPhase, string headerText, string previewImage)
        {
            var preview = this.Container.Resolve<IRunPhaseViewModel>();
            preview.RunPhaseType = runPhaseType;
            preview.RunPhase = runPhase;
            preview.HeaderText = headerText;
            preview.ToolTipText = headerText;
            Uri imageUri;
            if (Uri.TryCreate(previewImage, UriKind.RelativeOrAbsolute, out imageUri))
            {
                preview.RunPhasePreviewImage = imageUri;
            }

            return preview;
        }
    }
}
