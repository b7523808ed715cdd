namespace Dalsario.TargetDetectionPlugin.Wizard.Dialogs
{
    using System.Collections.Generic;

    using Common.CustomAttributes;
    using Dalsario.ObjectModel.Kits;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.TargetDetectionPlugin.Resources;
    using Dalsario.TargetDetectionPlugin.Services;
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Microsoft.Practices.Unity;
    using System.Windows;

    /// <summary>
    /// Provides services for Ralsatra Kit barcode scanner data input process.
    /// </summary>
    [HasSelfValidation]
    public class TargetDetectionRalsatraKitBarcodeScannerDialogViewModel : ModalDialogViewModelBase, ITargetDetectionRalsatraKitBarcodeScannerDialogViewModel
    {
        #region Attributes

        /// <summary>
        /// Target Detection External Resources Service.
        /// </summary>
        private readonly IConstantsService _constantsService;

        /// <summary>
        /// Full scanned barcode: product or catalog number, then expiry date, then lot number.
        /// </summary>
        private string _kitBarcode;

        private string _productNumberOrXCatalogNumber;

        private DateTime? _kitExpiryDate;

        private string _lotNumber;

        private readonly ObservableCollection<RalsatraKit> _kits;

        private bool _matchingKitFound;

        private string _matchingKitWarningMessage;

        private string _multipleMatchingKitsTooltip;

        private RalsatraKit _matchingRalsatraKit;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionRalsatraKitBarcodeScannerDialogViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="dispatcher">The dispatcher.</param>
        /// <param name="componentDispatcher">The Prism component dispatcher.</param>
        /// <param name="kitsService">The kits service.</param>
        public TargetDetectionRalsatraKitBarcodeScannerDialogViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher, ITargetDetectionKitsService kitsService )
            : base(container, dispatcher, componentDispatcher)
        {
            DisplayName = "RalsatraKitBarcodeScannerDialog";

            //// Default values
            _kitBarcode = string.Empty;
            _productNumberOrXCatalogNumber = string.Empty;
            _kitExpiryDate = null;
            _lotNumber = string.Empty;
            _constantsService = container.Resolve<IConstantsService>();

            // Starts as true so no warning shows before anything is scanned.
            _matchingKitFound = true;
            // The kit list is copied once at construction, so kits added later are not matched.
            _kits = new ObservableCollection<RalsatraKit>(kitsService.GetTargetDetectionKitsList());

            _matchingKitWarningMessage = Labels.Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_NoMatchingKit;
        }

        #endregion

        #region ITargetDetectionRalsatraKitBarcodeScannerDialogViewModel

        /// <summary>
        /// Gets the kit barcode read by the Ralsatra kit barcode scanning device.
        /// </summary>
        public string KitBarcode
        {
            get
            {
                return _kitBarcode;
            }

            set
            {
                _kitBarcode = value;
                // Parsing runs after the change notice; the parsed parts raise their own notices.
                OnPropertyChanged("KitBarcode");
                ParseKitBarCodeNumber();
                ReevaluateCommandsCanExecute();
            }
        }

        /// <summary>
        /// Gets the Ralsatra kit product number or the X catalog number parsed out of the barcode.
        /// </summary>
        public string ProductNumberOrXCatalogNumber
        {
            get
            {
                return _productNumberOrXCatalogNumber;
            }

            private set
            {
                _productNumberOrXCatalogNumber = value;

                // Matching runs before the notice, so the warning properties are current when the
                // view reacts to the new number.
                FindMatchingKitBasedOnProductNumberOrCatalogNumber();
                
                OnPropertyChanged("ProductNumberOrXCatalogNumber");
            }
        }

        /// <summary>
        /// Gets the Ralsatra Kit expiry date parsed out of the barcode.
        /// </summary>
        /// <value>
        /// The kit expiry date.
        /// </value>
        public DateTime? KitExpiryDate
        {
            get
            {
                return _kitExpiryDate;
            }

            private set
            {
                _kitExpiryDate = value;
                OnPropertyChanged("KitExpiryDate");
            }
        }

        /// <summary>
        /// Gets the Ralsatra Kit lot number parsed out of the barcode.
        /// </summary>
        /// <value>
        /// The lot number.
        /// </value>
        public string LotNumber
        {
            get
            {
                return _lotNumber;
            }

            private set
            {
                _lotNumber = value;
                OnPropertyChanged("LotNumber");
            }
        }

        /// <summary>
        /// Gets the Ralsatra Kit barcode maximal length.
        /// </summary>
        public int RalsatraKitBarcodeMaximalLength
        {
            get
            {
                return _constantsService.RalsatraKitBarcodeMaximalLength;
            }
        }

        /// <summary>
        /// Gets the Ralsatra Kit lot number maximal length.
        /// </summary>
        public int RalsatraKitLotNumberMaximalLength
        {
            get
            {
                return _constantsService.RalsatraKitLotNumberMaximalLength;
            }
        }

        /// <summary>
        /// Gets the matching RalsatraKit that has been found based on the product number or the X catalog number.
        /// </summary>
        public RalsatraKit MatchingRalsatraKit
        {
            get
            {
                return _matchingRalsatraKit;
            }

            private set
            {
                // No change notice is raised, so bindings to this property do not refresh on their
                // own.
                _matchingRalsatraKit = value;
            }
        }

        /// <summary>
        /// Multiple matching kits tooltip.
        /// </summary>
        public string MultipleMatchingKitsTooltip
        {
            get
            {
                return _multipleMatchingKitsTooltip;
            }

            private set
            {
                if (_multipleMatchingKitsTooltip != value)
                {
                    _multipleMatchingKitsTooltip = value;
                    OnPropertyChanged("MultipleMatchingKitsTooltip");
                }
            }
        }

        /// <summary>
        /// Gets the warning message if matching kit not found.
        /// </summary>
        /// <value>
        /// The warning message if the matching kit could not not found.
        /// </value>
        public string MatchingKitWarningMessage
        {
            get
            {
                return _matchingKitWarningMessage;
            }

            private set
            {
                if (_matchingKitWarningMessage != value)
                {
                    _matchingKitWarningMessage = value;
                    OnPropertyChanged("MatchingKitWarningMessage");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether a matching kit has been found after parsing the barcode.
        /// OR
        /// SetMatchingKitFound.
        /// </summary>
        /// <value><c>true</c> if [matching kit found]; otherwise, <c>false</c>.</value>
        public bool MatchingKitFound
        {
            get
            {
                return _matchingKitFound;
            }

            private set
            {
                if (_matchingKitFound != value)
                {
                    _matchingKitFound = value;
                    OnPropertyChanged("MatchingKitFound");
                }
            }
        }
        #endregion

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <returns>The user selection (yes/no).</returns>
        public MessageBoxResult ShowDialog()
        {
            return ShowModal();
        }

        /// <summary>
        /// Parses the kit bar code number.
        /// </summary>
        private void ParseKitBarCodeNumber()
        {
            int kitBarcodeLength = KitBarcode.Length;
            // Takes the first product-number-length characters, or the whole barcode if it is
            // shorter. For example, with length 6, "12345" gives "12345" and "1234567" gives
            // "123456".
            ProductNumberOrXCatalogNumber = kitBarcodeLength < _constantsService.RalsatraKitProductNumberLength ? KitBarcode.Substring(0, kitBarcodeLength) : KitBarcode.Substring(0, _constantsService.RalsatraKitProductNumberLength);
            // The date and lot are read only when the barcode is long enough to hold the full date
            // field after the product number.
            if (kitBarcodeLength >= _constantsService.RalsatraKitProductNumberLength + _constantsService.RalsatraKitExpiryDateLength)
            {
                DateTime expiryDate;
                // The date field is parsed as day, month and two-digit year (for example "310125"
                // becomes 31 Jan 2025). An invalid date clears the expiry date but still reads the
                // lot.
                if (DateTime.TryParseExact(KitBarcode.Substring(_constantsService.RalsatraKitProductNumberLength, _constantsService.RalsatraKitExpiryDateLength), "ddMMyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out expiryDate))
                {
                    KitExpiryDate = expiryDate;
                }
                else
                {
                    KitExpiryDate = null;
                }

                // Everything after the date is the lot. A barcode that ends right after the date
                // gives an empty lot.
                LotNumber = kitBarcodeLength > _constantsService.RalsatraKitProductNumberLength + _constantsService.RalsatraKitExpiryDateLength ? KitBarcode.Substring(_constantsService.RalsatraKitProductNumberLength + _constantsService.RalsatraKitExpiryDateLength) : string.Empty;
            }
            else
            {
                KitExpiryDate = null;
                LotNumber = string.Empty;
            }
        }

        /// <summary>
        /// Finds the matching kit based on product number or catalog number.
        /// </summary>
        private void FindMatchingKitBasedOnProductNumberOrCatalogNumber()
        {
            // If the barcode can not be parsed with the parameters given
            // so that the RalsatraKit could not been identified, do not
            // display a warning the user intentionally to avoid confusion.
            if (ProductNumberOrXCatalogNumber.Length < _constantsService.RalsatraKitProductNumberLength)
            {
                // A barcode too short to hold a full product number counts as a match, so no
                // warning shows while the user is still typing.
                MatchingKitFound = true;
                return;
            }

            // Matching is by substring, not equality. A catalog match is tried only when the first
            // character equals the catalog prefix, and then the prefix is removed before
            // comparing.
            List<RalsatraKit> candidates = _kits.Where(x => x.MaterialNumber.Contains(ProductNumberOrXCatalogNumber) || (ProductNumberOrXCatalogNumber.Substring(0, 1).Equals(RalsatraKit.CatalogNumberPrefix) && x.CatalogNumber.Contains(ProductNumberOrXCatalogNumber.Substring(1)))).ToList();

            if (candidates.Count > 1)
            {
                // Multiple kits contain this PPNr/catalog number.
                MultipleMatchingKitsTooltip = StringFormatter.Format(CultureInfo.CurrentUICulture, Messages.Barcode_MultipleKits_Tooltip, new object[] { string.Join(Labels.CommaSeparator, candidates.Select(x => x.KitName)) });
                // The warning text is set before the flag, so it is already correct when the flag
                // change shows it.
                MatchingKitWarningMessage = Errors.Barcode_RalsatraKits_Multiple_matching_txt;
                MatchingKitFound = false;
                MatchingRalsatraKit = null;
            }
            else if (candidates.Count == 1)
            {
                // Only one RalsatraKit matches the criteria.
                MultipleMatchingKitsTooltip = null;
                // The warning message is left unchanged here; it is only shown while
                // MatchingKitFound is false.
                MatchingRalsatraKit = candidates.Single();
                MatchingKitFound = true;
            }
            else
            {
                // No kit could be found
                MultipleMatchingKitsTooltip = null;
                MatchingKitWarningMessage = Labels.Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_NoMatchingKit;
                MatchingKitFound = false;
                MatchingRalsatraKit = null;
            }
        }

        /// <summary>
        /// Determines whether this instance is validation active.
        /// </summary>
        /// <returns>True if validation is active, false otherwise</returns>
        protected override bool IsValidationActive()
        {
            // Validation is always on, so the self-validation below runs on every check.
            return true;
        }

        /// <summary>
        /// Validates the Ralsatra kit barcode.
        /// </summary>
        /// <param name="validationResults">
        /// The validation Results.
        /// </param>
        [SelfValidation]
        public void ValidateRalsatraKitBarcode(ValidationResults validationResults)
        {
            // Check if the whole kit barcode is invalid and display error message on screen.
            if (KitBarcode.Length < _constantsService.RalsatraKitBarcodeMinimalLength)
            {
                var errorMessage = StringFormatter.Format(CultureInfo.CurrentUICulture, Errors.Wizard_RunProfile_RalsatraKitBarcodeScannerDialogView_InvalidKitBarcode, _constantsService.RalsatraKitBarcodeMinimalLength);
                // The error is tied to the KitBarcode property so the view can show it next to the
                // barcode box.
                validationResults.AddResult(new ValidationResult(errorMessage, null, "KitBarcode", "Tag", null));
            }
        }

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        /// <param name="result">The user's response to the dialog (e.g. OK or Cancel)</param>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            Close();
        }

        /// <summary>
        /// Determines whether the specified close command can be executed.
        /// </summary>
        /// <param name="result">The close command result.</param>
        /// <returns>
        ///   <c>True</c> if this instance can handle close command; otherwise, <c>false</c>.
        /// </returns>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            // Cancel always closes. Any other result needs a single matching kit, or a barcode too
            // short to match, and a valid barcode. Since a too-short barcode fails the length
            // check, a confirmed barcode needs exactly one matching kit, assuming the minimal
            // length is at least the product-number length.
            return result == MessageBoxResult.Cancel || (MatchingKitFound && IsValid());
        }
    }
}
