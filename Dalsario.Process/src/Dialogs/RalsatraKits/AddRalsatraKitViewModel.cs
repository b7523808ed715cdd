namespace Dalsario.Process.Dialogs.RalsatraKits
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.Infrastructure.Events.Process;
    using Dalsario.Infrastructure.Interfaces.RalsatraKits.Dialogs;
    using Dalsario.ObjectModel.Kits;
    using Dalsario.Process.Resources;

    /// <summary>
    /// The dialog adding kit lots to an experiment: kits are chosen from the catalogue (or read
    /// from a barcode), and collected as lots whose lot number and expiry date are entered.
    /// </summary>
    public class AddRalsatraKitViewModel : ModalDialogViewModelBase, IAddRalsatraKitViewModel
    {
        private readonly IEventAggregator eventAggregator;

        private IRalsatraKitSelectionViewModel ralsatraKitSelectionViewModel;

        private IRalsatraKitSelectionListViewModel ralsatraKitSelectionListViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="AddRalsatraKitViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="dispatcher">The dispatcher of the dialog.</param>
        /// <param name="componentDispatcher">The component dispatcher of the dialog.</param>
        /// <param name="eventAggregator">Tells which kit the catalogue adds.</param>
        public AddRalsatraKitViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher, IEventAggregator eventAggregator)
            : base(container, dispatcher, componentDispatcher)
        {
            this.eventAggregator = eventAggregator;
            this.DisplayName = Labels.AddRalsatraKit_Header;
            this.SelectedRalsatraKits = new ObservableCollection<RalsatraKitLot>();
            this.ScanBarcodeCommand = new RalsatraCommand(this, this.OnScanBarcode);
        }

        /// <summary>
        /// Gets the kit lots added.
        /// </summary>
        public ObservableCollection<RalsatraKitLot> SelectedRalsatraKits { get; private set; }

        /// <summary>
        /// Gets the catalogue of the kits.
        /// </summary>
        public IRalsatraKitSelectionViewModel RalsatraKitSelectionViewModel
        {
            get { return this.ralsatraKitSelectionViewModel; }
        }

        /// <summary>
        /// Gets the list of the kit lots added.
        /// </summary>
        public IRalsatraKitSelectionListViewModel RalsatraKitSelectionListViewModel
        {
            get { return this.ralsatraKitSelectionListViewModel; }
        }

        /// <summary>
        /// Gets the command reading a kit lot from its barcode.
        /// </summary>
        public RalsatraCommand ScanBarcodeCommand { get; private set; }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <returns><see cref="MessageBoxResult.OK"/> if the lots are to be added.</returns>
        public MessageBoxResult ShowDialog()
        {
            return this.ShowModal();
        }

        /// <see cref="ViewModelBase"/>
        protected override void OnPrepare()
        {
            base.OnPrepare();
            this.ralsatraKitSelectionViewModel = this.Container.Resolve<IRalsatraKitSelectionViewModel>();
            this.ralsatraKitSelectionListViewModel = this.Container.Resolve<IRalsatraKitSelectionListViewModel>();
            this.ralsatraKitSelectionListViewModel.IsLotNumberEditable = true;
            this.ralsatraKitSelectionListViewModel.IsKitExpireDateEditable = true;
            this.ralsatraKitSelectionListViewModel.SelectedRalsatraKits = this.SelectedRalsatraKits;
            this.ralsatraKitSelectionViewModel.Prepare(this.ScopedRegionManager, RalsatraKitsRegionNames.KitSelectionRegion);
            this.ralsatraKitSelectionListViewModel.Prepare(this.ScopedRegionManager, RalsatraKitsRegionNames.SelectedKitsRegion);
            this.eventAggregator.GetEvent<AddRalsatraKitEvent>().Subscribe(this.OnAddRalsatraKit);
        }

        /// <see cref="ViewModelBase"/>
        protected override void OnRelease()
        {
            this.eventAggregator.GetEvent<AddRalsatraKitEvent>().Unsubscribe(this.OnAddRalsatraKit);
            if (this.ralsatraKitSelectionViewModel != null && this.ralsatraKitSelectionViewModel.CanRelease)
            {
                this.ralsatraKitSelectionViewModel.Release();
            }

            if (this.ralsatraKitSelectionListViewModel != null && this.ralsatraKitSelectionListViewModel.CanRelease)
            {
                this.ralsatraKitSelectionListViewModel.Release();
            }

            base.OnRelease();
        }

        /// <see cref="ModalDialogViewModelBase"/>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            if (result != MessageBoxResult.OK)
            {
                this.SelectedRalsatraKits.Clear();
            }

            this.Close();
        }

        /// <summary>
        /// OK needs at least one lot, each with lot number and expiry date.
        /// </summary>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            if (result != MessageBoxResult.OK)
            {
                return true;
            }

            return this.SelectedRalsatraKits.Count > 0
                && this.SelectedRalsatraKits.All(k => !string.IsNullOrWhiteSpace(k.LotNumber) && k.ExpiryDate.HasValue);
        }

        private void OnAddRalsatraKit(AddRalsatraKitEventArgs args)
        {
            if (args != null && args.Kit != null)
            {
                this.SelectedRalsatraKits.Add(new RalsatraKitLot(args.Kit));
                this.ReevaluateCommandsCanExecute();
            }
        }

        private void OnScanBarcode(EmptyCommandArgument argument)
        {
            using (var scanner = this.Container.Resolve<IRalsatraKitBarcodeScannerDialogViewModel>())
            {
                if (scanner.ShowDialog() == MessageBoxResult.OK && scanner.ScannedKitLot != null)
                {
                    this.SelectedRalsatraKits.Add(scanner.ScannedKitLot);
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }
    }
}
