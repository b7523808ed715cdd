namespace Dalsario.Process.Dialogs.RalsatraKits
{
    using System.Collections.ObjectModel;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.Infrastructure.Interfaces.RalsatraKits.Dialogs;
    using Dalsario.ObjectModel.Kits;
    using Dalsario.Process.Resources;

    /// <summary>
    /// The list of the kit lots selected (for an experiment, or in the add kit dialog), in which
    /// the lot number and the expiry date can be edited and lots removed. Every lot needs its lot
    /// number and expiry date.
    /// </summary>
    public class RalsatraKitSelectionListViewModel : ViewModelBase, IRalsatraKitSelectionListViewModel
    {
        private ObservableCollection<RalsatraKitLot> selectedRalsatraKits;

        private bool isLotNumberEditable;

        private bool isKitExpireDateEditable;

        private bool isEditable;

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraKitSelectionListViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public RalsatraKitSelectionListViewModel(IUnityContainer container)
            : base(container)
        {
            this.selectedRalsatraKits = new ObservableCollection<RalsatraKitLot>();
            this.isEditable = true;
            this.DeleteKitCommand = new RalsatraParameterCommand<RalsatraKitLot>(this, this.OnDeleteKit, kit => this.IsEditable && kit != null);
        }

        /// <summary>
        /// Gets or sets the kit lots selected.
        /// </summary>
        public ObservableCollection<RalsatraKitLot> SelectedRalsatraKits
        {
            get
            {
                return this.selectedRalsatraKits;
            }

            set
            {
                if (this.selectedRalsatraKits != value)
                {
                    this.selectedRalsatraKits = value ?? new ObservableCollection<RalsatraKitLot>();
                    this.OnPropertyChanged("SelectedRalsatraKits");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the lot numbers can be edited.
        /// </summary>
        public bool IsLotNumberEditable
        {
            get
            {
                return this.isLotNumberEditable;
            }

            set
            {
                if (this.isLotNumberEditable != value)
                {
                    this.isLotNumberEditable = value;
                    this.OnPropertyChanged("IsLotNumberEditable");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the expiry dates can be edited.
        /// </summary>
        public bool IsKitExpireDateEditable
        {
            get
            {
                return this.isKitExpireDateEditable;
            }

            set
            {
                if (this.isKitExpireDateEditable != value)
                {
                    this.isKitExpireDateEditable = value;
                    this.OnPropertyChanged("IsKitExpireDateEditable");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the list can be changed at all.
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
                    this.DeleteKitCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Gets the command removing a kit lot from the list.
        /// </summary>
        public RalsatraParameterCommand<RalsatraKitLot> DeleteKitCommand { get; private set; }

        /// <see cref="ViewModelBase"/>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// Every lot needs its lot number and its expiry date.
        /// </summary>
        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            foreach (var kit in this.SelectedRalsatraKits)
            {
                if (string.IsNullOrWhiteSpace(kit.LotNumber))
                {
                    results.AddResult(new ValidationResult(new RalsatraMessage(Labels.MessageKeys.RalsatraKitBarcodeScannerDialogView_LotNumber_lbl), kit, "LotNumber", null, null));
                }

                if (!kit.ExpiryDate.HasValue)
                {
                    results.AddResult(new ValidationResult(new RalsatraMessage(Labels.MessageKeys.RalsatraKitBarcodeScannerDialogView_KitExpiryDate_lbl), kit, "ExpiryDate", null, null));
                }
            }
        }

        private void OnDeleteKit(RalsatraKitLot kit)
        {
            this.SelectedRalsatraKits.Remove(kit);
        }
    }
}
