/*
 * View model for a modal dialog in which the user toggles acquisitions to build a list of new test
 * targets. Each selection of an acquisition adds a target for its acquisition point, and selecting
 * it again removes that target. After each toggle the close command is re-evaluated, so OK can be
 * pressed only while at least one target exists. The caller opens the dialog through ShowDialog
 * and reads CreatedTargets afterwards.
 */
namespace Dalsario.Process.Dialogs.SampleEditor
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows;

    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.ObjectModel.Experiment;
    using Dalsario.Process.Resources;

    /// <summary>
    /// ViewModel for the add target dialog
    /// </summary>
    public class AddTargetViewModel : ModalDialogViewModelBase, IAddTargetViewModel
    {
        #region members

        /// <summary>
        /// The acquisitions are handed in by the caller at construction, and the dialog offers them
        /// for selection.
        /// </summary>
        private ObservableCollection<Acquisition> acquisitions;

        /// <summary>
        /// The result list, keyed by acquisition point, with at most one target per point.
        /// </summary>
        private ObservableCollection<Target> createdTargets;

        /// <summary>
        /// Shows the Cancel button if set to true.
        /// </summary>
        private bool isCancelButtonVisible;



        #endregion
        private RalsatraParameterCommand<Acquisition> acquisitionSelected;

        private RalsatraParameterCommand<Acquisition> acquisitionUnselected;

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AddTargetViewModel" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="dispatcher">The dispatcher.</param>
        /// <param name="componentDispatcher">The component dispatcher.</param>
        /// <param name="acquisitions">The acquisitions to choose from.</param>
        public AddTargetViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher, ObservableCollection<Acquisition> acquisitions)
            : base(container, dispatcher, componentDispatcher)
        {
            // The Cancel button is visible by default; callers can hide it through
            // IsCancelButtonVisible.
            this.isCancelButtonVisible = true;
            this.Acquisitions = acquisitions;
            this.CreateLocalCommands();
            this.DisplayName = Labels.SampleEditor_AddTargetDialog_Title;
            // Starts empty, so OK stays disabled until the first acquisition is selected.
            this.CreatedTargets = new ObservableCollection<Target>();
        }

        #endregion

        #region overrides
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            // Closes for every result; the check on which result is allowed happens in
            // OnCloseCommandCanExecute.
            this.Close();
        }

        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            var canExecute = true;

            if (result == MessageBoxResult.OK)
            {
                // Example: with no targets OK is disabled, and after one selection it becomes
                // enabled; Cancel and other results are always allowed.
                canExecute = this.CreatedTargets.Any();
            }

            return canExecute;
        }
        #endregion


        #region Implementation of IAddTargetViewModel

        /// <summary>
        /// Shows the Cancel button if set to true.
        /// </summary>
        public bool IsCancelButtonVisible
        {
            get
            {
                return this.isCancelButtonVisible;
            }
            set
            {
                if (this.isCancelButtonVisible != value)
                {
                    this.isCancelButtonVisible = value;
                    this.OnPropertyChanged("IsCancelButtonVisible");
                }
            }
        }

        /// <summary>
        /// Gets or sets the acquisitions to choose from
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RC: Rean only makes no sense here")]
        public ObservableCollection<Acquisition> Acquisitions
        {
            get
            {
                return this.acquisitions;
            }

            set
            {
                if (this.acquisitions != value)
                {
                    this.acquisitions = value;
                    this.OnPropertyChanged("Acquisitions");
                }
            }
        }

        /// <summary>
        /// Create targets to add
        /// </summary>
        public ObservableCollection<Target> CreatedTargets
        {
            get
            {
                return this.createdTargets;
            }

            private set
            {
                if (this.createdTargets != value)
                {
                    this.createdTargets = value;
                    this.OnPropertyChanged("CreatedTargets");
                }
            }
        }

        public MessageBoxResult ShowDialog()
        {
            // Blocks until the dialog closes and returns the button result, which the caller
            // checks before using CreatedTargets.
            return this.ShowModal();
        }
        #endregion

        #region properties
        public RalsatraParameterCommand<Acquisition> AcquisitionSelected
        {
            get
            {
                return this.acquisitionSelected;
            }
            set
            {
                this.acquisitionSelected = value;
            }
        }

        public RalsatraParameterCommand<Acquisition> AcquisitionUnselected
        {
            get
            {
                return this.acquisitionUnselected;
            }
            set
            {
                this.acquisitionUnselected = value;
            }
        }

        #endregion

        #region commands

        private void OnAcquisitionSelectedExecute(Acquisition args)
        {
            // The lookup matches on AcquisitionPointId, so selecting the same acquisition twice
            // removes the target that the first selection created.
            var target = this.CreatedTargets.FirstOrDefault(t => t.AcquisitionPointId == args.AcquisitionPointID);

            if (target != null)
            {
                this.CreatedTargets.Remove(target);
            }
            else
            {
                // The new target is a Test target whose colour comes from the acquisition's
                // channel via DeepClone.
                this.CreatedTargets.Add(new Target
                {
                    TargetType = TargetType.Test,
                    Color = args.Channel.Color.DeepClone(),
                    AcquisitionPointId = args.AcquisitionPointID
                });
            }

            // Needed because OK's availability depends on whether CreatedTargets is empty, and
            // that may have just changed.
            this.CloseCommand.RaiseCanExecuteChanged();
        }

        private bool OnAcquisitionSelectedCanExecute(Acquisition args)
        {
            // Any acquisition may be toggled at any time.
            return true;
        }


        #endregion

        #region methods

        private void CreateLocalCommands()
        {
            // The view model passes itself as the command's first argument, and its execute and
            // can-execute callbacks are the two handlers above.
            this.AcquisitionSelected = new RalsatraParameterCommand<Acquisition>(this, this.OnAcquisitionSelectedExecute, this.OnAcquisitionSelectedCanExecute);
        }
        #endregion
    }
}
