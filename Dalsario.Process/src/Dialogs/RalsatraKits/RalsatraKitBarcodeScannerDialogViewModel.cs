namespace Dalsario.Process.Dialogs.RalsatraKits
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.Infrastructure.Interfaces.RalsatraKits;
    using Dalsario.ObjectModel.Kits;

    /// <summary>
    /// The dialog reading a kit lot from the barcode on the kit. The barcode holds the product
    /// (catalogue) number, the lot number and the expiry date, separated by ';' or '|'
    /// (e.g. "222516;163042315;2025-06-30"); the kit is looked up in the catalogue by its
    /// catalogue number.
    /// </summary>
    public class RalsatraKitBarcodeScannerDialogViewModel : ModalDialogViewModelBase, IRalsatraKitBarcodeScannerDialogViewModel
    {
        private static readonly char[] Separators = { ';', '|' };

        private string barcode;

        private string productNumber;

        private string lotNumber;

        private DateTime? expiryDate;

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraKitBarcodeScannerDialogViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="dispatcher">The dispatcher of the dialog.</param>
        /// <param name="componentDispatcher">The component dispatcher of the dialog.</param>
        public RalsatraKitBarcodeScannerDialogViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container, dispatcher, componentDispatcher)
        {
        }

        /// <summary>
        /// Gets or sets the barcode read; setting it reads its fields.
        /// </summary>
        public string Barcode
        {
            get
            {
                return this.barcode;
            }

            set
            {
                if (this.barcode != value)
                {
                    this.barcode = value;
                    this.ParseBarcode();
                    this.OnPropertyChanged("Barcode");
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets the product number read.
        /// </summary>
        public string ProductNumber
        {
            get { return this.productNumber; }
        }

        /// <summary>
        /// Gets the lot number read.
        /// </summary>
        public string LotNumber
        {
            get { return this.lotNumber; }
        }

        /// <summary>
        /// Gets the expiry date read.
        /// </summary>
        public DateTime? ExpiryDate
        {
            get { return this.expiryDate; }
        }

        /// <summary>
        /// Gets the kit lot read, or <c>null</c> while the barcode names no kit of the catalogue.
        /// </summary>
        public RalsatraKitLot ScannedKitLot
        {
            get
            {
                if (string.IsNullOrEmpty(this.productNumber) || !this.Container.IsRegistered<IRalsatraKitsController>())
                {
                    return null;
                }

                var kits = this.Container.Resolve<IRalsatraKitsController>().KitsQuery;
                var kit = kits == null ? null : kits.AsEnumerable().FirstOrDefault(k => k.GetCatalogNumberList().Contains(this.productNumber));
                if (kit == null)
                {
                    return null;
                }

                return new RalsatraKitLot(kit) { LotNumber = this.lotNumber, ExpiryDate = this.expiryDate };
            }
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <returns><see cref="MessageBoxResult.OK"/> if a kit lot was read.</returns>
        public MessageBoxResult ShowDialog()
        {
            return this.ShowModal();
        }

        /// <see cref="ModalDialogViewModelBase"/>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            this.Close();
        }

        /// <see cref="ModalDialogViewModelBase"/>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            return result != MessageBoxResult.OK || this.ScannedKitLot != null;
        }

        private void ParseBarcode()
        {
            var fields = (this.barcode ?? string.Empty).Split(Separators).Select(f => f.Trim()).ToArray();
            this.productNumber = fields.Length > 0 ? fields[0] : null;
            this.lotNumber = fields.Length > 1 ? fields[1] : null;
            DateTime date;
            this.expiryDate = fields.Length > 2 && DateTime.TryParse(fields[2], CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : (DateTime?)null;
            this.OnPropertyChanged("ProductNumber");
            this.OnPropertyChanged("LotNumber");
            this.OnPropertyChanged("ExpiryDate");
        }
    }
}
