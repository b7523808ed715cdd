using System.Collections.ObjectModel;
using System.Windows;

using Microsoft.Practices.Unity;

using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Wizard.Dialogs
{
    /// <summary>
    /// ViewModel for the add target dialog
    /// </summary>
    public class AddTargetViewModel : ModalDialogViewModelBase, IAddTargetViewModel
    {
        /// <summary>
        /// Holds the observable collection of acquisitions
        /// </summary>
        private ObservableCollection<Acquisition> acquisitions;

        /// <summary>
        /// Flag indicating whether the cancel button is visible or not.
        /// </summary>
        private bool isCancelButtonVisible;

        /// <summary>
        /// The observable collection of selectable acquisitions.
        /// </summary>
        private readonly ObservableCollection<SelectableAcquisition> selectableAcquisitions;

        /// <summary>
        /// Initializes a new instance of the <see cref="AddTargetViewModel" /> class.
        /// </summary>
        /// <param name="container">unity container</param>
        /// <param name="dispatcher">dispatcher of the application</param>
        /// <param name="componentDispatcher">wrapper to the ComponentDispatcher to make it testable</param>
        /// <param name="acquisitions">tha available fluorophores</param>
        public AddTargetViewModel(
            IUnityContainer container,
            IDispatcher dispatcher,
            IComponentDispatcher componentDispatcher,
            ObservableCollection<Acquisition> acquisitions) 
            : base(container, dispatcher, componentDispatcher)
        {
            // The cancel button is visible by default; callers hide it by setting
            // IsCancelButtonVisible to false.
            this.isCancelButtonVisible = true;
            // The selectable list is created before Acquisitions is set, because that setter
            // clears and refills it.
            this.selectableAcquisitions = new ObservableCollection<SelectableAcquisition>();
            // Goes through the property setter so the selectable wrappers are built from the given
            // acquisitions.
            this.Acquisitions = acquisitions;
            this.DisplayName = "Add targets";
        }

        /// <summary>
        /// Invokes the logic of the close command
        /// </summary>
        /// <param name="result">The message box result.</param>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            // Every close result, including cancel, just closes the dialog; the outcome is read
            // from the value ShowDialog returns.
            this.Close();
        }

        /// <summary>
        /// Gets or sets false to hide the cancel button, default is true, true to show to cancel button
        /// </summary>
        public bool IsCancelButtonVisible
        {
            get
            {
                return this.isCancelButtonVisible;
            }

            set
            {
                // Notifies only on a real change, so assigning the same value raises no event.
                if (this.isCancelButtonVisible != value)
                {
                    this.isCancelButtonVisible = value;
                    this.OnPropertyChanged("IsCancelButtonVisible");
                }
            }
        }

        /// <summary>
        /// Gets or sets the acquisitions.
        /// </summary>
        /// <value>The acquisitions.</value>
        public ObservableCollection<Acquisition> Acquisitions
        {
            get
            {
                return this.acquisitions;
            }

            set
            {
                // Reference comparison only: assigning the same collection instance again does not
                // rebuild the wrappers, and items added to it later get no wrapper.
                if (this.acquisitions != value)
                {
                    this.acquisitions = value;
                    this.OnPropertyChanged("Acquisitions");
                    // The selectable list is cleared and refilled in place instead of replaced, so
                    // bindings to SelectableAcquisitions keep the same instance.
                    this.selectableAcquisitions.Clear();

                    // A null collection leaves the selectable list empty.
                    if (this.acquisitions != null)
                    {
                        foreach (Acquisition acquisition in this.acquisitions)
                        {
                            // One wrapper per acquisition in the same order; any selection state
                            // held by earlier wrappers is lost on each reassignment.
                            this.selectableAcquisitions.Add(new SelectableAcquisition(acquisition));
                        }
                    }
                   
                    // Raised after the refill so listeners see the finished list.
                    this.OnPropertyChanged("SelectableAcquisitions");
                }
            }
        }

        /// <summary>
        /// Gets the selectable acquisitions.
        /// </summary>
        /// <value>The selectable acquisitions.</value>
        public ObservableCollection<SelectableAcquisition> SelectableAcquisitions
        {
            get
            {
                return this.selectableAcquisitions;
            }
        }

        /// <summary>
        /// Shows the modal dialog and returns result
        /// </summary>
        /// <returns>message box result</returns>
        public MessageBoxResult ShowDialog() 
        {
            // Blocks until the dialog closes and returns its result.
            return this.ShowModal();
        }

        /// <summary>
        /// OnCloseCommandCanExecute.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <returns>
        ///   <c>true</c> if [is close command execute allowed] [the specified result]; otherwise, <c>false</c>.
        /// </returns>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            // Closing is always allowed, whatever the result.
            return true;
        }
    }
}
