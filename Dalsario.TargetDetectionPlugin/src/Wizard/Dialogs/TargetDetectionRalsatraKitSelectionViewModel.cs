/*
 * Drives a kit selection dialog. On prepare it loads kits from the kits service and builds three
 * option lists (application, start material, reagent type), each with an empty first entry. The
 * current selections are combined into an expression that filters kits into FilteredKits, and the
 * search text then narrows those into ListedKits. Changing any selection reruns that pipeline.
 * Commands publish event-aggregator events, either for a chosen kit or for a kit lot built from
 * the barcode scanner dialog, and SelectedKit keeps its previous value so ResetSelectedKit can
 * switch back.
 */
namespace Dalsario.TargetDetectionPlugin.Wizard.Dialogs
{
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Dalsario.ObjectModel.Kits;
    using Services;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Infrastructure.Events.Process;
    using System.Collections.ObjectModel;
    using System;

    using ObjectModel.Extensions;
    using Microsoft.Practices.Unity;
    using System.Globalization;
    using Dalsario.TargetDetectionPlugin.Events;
    using System.Windows;
    using System.Linq.Expressions;
    using Expression = System.Linq.Expressions.Expression;
    using System.Collections.Generic;
    using System.Linq;
    using Dalsario.TargetDetectionPlugin.Common.Extensions;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Ralsatra.ApplicationFramework.Presentation.Utility;
    using Microsoft.Practices.Composite.Events;
    using Dalsario.TargetDetectionPlugin.Events.Arguments;
    using Dalsario.TargetDetectionPlugin.Resources;
    using Dalsario.TargetDetectionPlugin.Services;

    public partial class TargetDetectionRalsatraKitSelectionViewModel : ViewModelBase, ITargetDetectionRalsatraKitSelectionViewModel
    {
        /// <summary>
        /// Option lists for the three filter selectors; InitializeKitSources refills each one with
        /// an empty first entry followed by the distinct sorted values.
        /// </summary>
        private readonly ObservableCollection<string> kitApplications;
        private readonly ObservableCollection<string> startMaterial;
        private readonly ObservableCollection<string> reagentTypes;
        /// <summary>
        /// Created on first read through the FilteredKits getter, so reads through the property
        /// never see null; holds the kits matching the three filters before the search text is
        /// applied.
        /// </summary>
        private ObservableCollection<RalsatraKit> filteredKits;
        
        /// <summary>
        /// Subset of FilteredKits that matches SearchText; SearchFilteredKits clears and refills
        /// this same instance, so bindings to ListedKits stay attached without a property change.
        /// </summary>
        private readonly ObservableCollection<RalsatraKit> listedKits 
            = new ObservableCollection<RalsatraKit>();

        private RalsatraKit selectedKit;
        /// <summary>
        /// Value SelectedKit held before its last change; ResetSelectedKit assigns it back.
        /// </summary>
        private RalsatraKit formerSelectedKit;
        private string selectedReagentType;
        private string selectedStartMaterial;
        private string selectedKitApplication;

        private readonly IEventAggregator eventAggregator;
        /// <summary>
        /// This field informs if thee template is used from Ralsatra or from external (i.e. from user).
        /// </summary>
        private bool usageOfRalsatraTemplateEnabled;

        /// <summary>
        /// Source of kits; GetTargetDetectionKitsList is called in InitializeKitSources and again
        /// on each UpdateFilteredKits.
        /// </summary>
        private readonly ITargetDetectionKitsService targetDetectionKitsService;
        /// <summary>
        /// Kept between filter changes so UpdateFilteredKits can reapply it; setting SearchText by
        /// itself neither refreshes ListedKits nor raises a notification.
        /// </summary>
        private string searchText;

        #region ctor

        #endregion ctor

        #region Command Properties

        /// <summary>
        /// Runs SearchFilteredKits with its string argument, and is enabled only while
        /// HasFilteredKits is true.
        /// </summary>
        public RalsatraParameterCommand<string> InKitSearchCommand
        {
            get { return searchCommand; }
            private set
            {
                searchCommand = value;
            }
        }
        private RalsatraParameterCommand<string> searchCommand; 


        public RalsatraParameterCommand<RalsatraKit> AddRalsatraKitCommand
        {
            get { return addRalsatraKitCommand; }
            private set
            {
                addRalsatraKitCommand = value;
            }
        }
        private RalsatraParameterCommand<RalsatraKit> addRalsatraKitCommand;

        /// <summary>
        /// Opens the barcode scanner dialog and, on OK, publishes the scanned kit lot.
        /// </summary>
        public RalsatraCommand AddOrScanKitBarcodeCommand
        {
            get { return addOrScanKitBarcodeCommand; }
            private set
            {
                addOrScanKitBarcodeCommand = value;
            }
        }
        private RalsatraCommand addOrScanKitBarcodeCommand;
        #endregion Command Properties

        #region Commands
        private bool OnAddRalsatraKitCommandCanExecute(RalsatraKit args)
        {
            return true;
        }

        /// <summary>
        /// A null argument publishes nothing; otherwise the kit is wrapped in a new RalsatraKitLot,
        /// so subscribers receive a lot rather than the kit itself.
        /// </summary>
        private void OnAddRalsatraKitCommandExecute(RalsatraKit args)
        {
            if (args != null)
            {
                //raise an event that has the data of the selected RalsatraKit
                eventAggregator.GetEvent<AddRalsatraKitEvent>()
                    .Publish(new AddRalsatraKitEventArgs(new RalsatraKitLot(args)));
            }
        }

        /// <summary>
        /// With no filtered kits there is nothing to search, so the command is disabled.
        /// </summary>
        private bool OnInKitSearchCommandCanExecute(string searchCriteria)
        {
            return HasFilteredKits;
        }

        private void OnInKitSearchCommandExecute(string searchText)
        {
            this.SearchFilteredKits(searchText);
        }

        private bool OnAddOrScanKitBarcodeCommandCanExecute(EmptyCommandArgument args)
        {
            return true;
        }

        private void OnAddOrScanKitBarcodeCommandExecute(EmptyCommandArgument args)
        {
            // The scanner dialog view model is resolved from the container each time the command
            // runs.
            var viewModel = Container.Resolve<ITargetDetectionRalsatraKitBarcodeScannerDialogViewModel>();

            // Only an OK result publishes an event; any other dialog result ends the command
            // without effect.
            if (viewModel.ShowDialog() == MessageBoxResult.OK)
            {
                // The lot combines the kit the scanner matched with the scanned lot number.
                var ralsatraKitLot = new RalsatraKitLot(viewModel.MatchingRalsatraKit) { LotNumber = viewModel.LotNumber };
                // ExpiryDate is set by property name through SetPropertyValue; when the scanner
                // supplied no date, default(DateTime) is stored.
                ralsatraKitLot.SetPropertyValue(nameof(RalsatraKitLot.ExpiryDate), viewModel.KitExpiryDate.GetValueOrDefault());

                eventAggregator.GetEvent<TargetDetectionKitBarcodeAddedEvent>()
                    .Publish(new TargetDetectionKitBarcodeAddedEventArgs(ralsatraKitLot));
            }
        }
        #endregion Commands

        #region overrides

        /// <summary>
        /// Execute actions needed to bind data to target dialog before showing it.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            // Reloads the option lists and filtered kits every time the dialog is prepared.
            InitializeKitSources();
        }

        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            // Adds the add-kit command to the refresh, so its enabled state is re-queried whenever
            // the filters change.
            AddRalsatraKitCommand.RaiseCanExecuteChanged();
        }
        #endregion overrides

        #region Internal methods

        /// <summary>
        /// Initialize kits data
        /// </summary>
        private void InitializeKitSources()
        {
            // The wait cursor lasts for the whole load and is removed when the using block
            // disposes it.
            using (new WaitCursorBlock())
            {
                // Fill in list of Kit Applications
                this.kitApplications.Clear();
                // When the service returns null, only this list is cleared; start materials,
                // reagent types and filtered kits keep their previous contents.
                OnPropertyChanged(nameof(KitApplications));

                var ralsatraKits = targetDetectionKitsService.GetTargetDetectionKitsList();
                if (ralsatraKits != null)
                {
                    // The empty first entry lets the user clear the application filter, because an
                    // empty selection adds no condition in GetFilteredRalsatraKits.
                    kitApplications.Add(string.Empty);

                    // Duplicates are dropped before sorting; for example, applications "B", "A",
                    // "B" yield the entries "", "A", "B".
                    var kitApps = ralsatraKits.Select(x => x.Application).Distinct().OrderBy(x => x);
                    foreach (var kitApp in kitApps)
                    {
                        kitApplications.Add(kitApp);
                    }
                    OnPropertyChanged(nameof(KitApplications));
                    OnPropertyChanged(nameof(IsKitApplicationsEnabled));

                    // Fill in list of Start Material
                    startMaterial.Clear();
                    // The empty entry clears the start material filter, as it does for
                    // applications.
                    startMaterial.Add(string.Empty);
                
                    var startMaterials = ralsatraKits.Select(x => x.StartMaterial).Distinct().OrderBy(x => x);
                    foreach (var startMaterial in startMaterials)
                    {
                        this.startMaterial.Add(startMaterial);
                    }
                    OnPropertyChanged(nameof(StartMaterial));

                    // Fill in list of Reagent Types
                    this.reagentTypes.Clear();
                    this.reagentTypes.Add(string.Empty);
                    var reagentTypes = ralsatraKits.Select(x => x.ReagentType).Distinct().OrderBy(x => x);

                    foreach (var reagentType in reagentTypes)
                    {
                        this.reagentTypes.Add(reagentType);
                    }
                    OnPropertyChanged(nameof(ReagentTypes));

                    // Runs after the lists are built, so FilteredKits reflects whatever selections
                    // are already set.
                    UpdateFilteredKits();
                }
            }
        }

        // Populate the filteredKits collection based on filter criteria
        private void UpdateFilteredKits()
        {
            // The collection is refilled in place rather than replaced, so the FilteredKits setter
            // doesn't run; search and notifications are therefore triggered explicitly below.
            FilteredKits.Clear();
            var kitData = GetFilteredRalsatraKits();

            if (kitData != null)
            {
                foreach (var newKit in kitData)
                {
                    FilteredKits.Add(newKit);
                }
            }

            // Reapplies the kept search text so ListedKits narrows the new filter result.
            this.SearchFilteredKits(this.SearchText);
            this.ReevaluateCommandsCanExecute();
            this.OnPropertyChanged(nameof(FilteredKits));
            this.OnPropertyChanged(nameof(HasFilteredKits));
        }

        // Get list of RalsatraKit objects based on property filter criteria
        private IEnumerable<RalsatraKit> GetFilteredRalsatraKits()
        {

            // Built up as a conjunction of one equality test per active filter, and stays null
            // when no filter is set.
            Expression expression = null;

            if (!string.IsNullOrEmpty(this.SelectedKitApplication))
            {
                expression = Expression.Equal(kitAppPropertyAccess, Expression.Constant(this.SelectedKitApplication));
            }

            // A reagent type equal to Labels.HyphenSeparator is treated like an empty selection
            // and adds no condition.
            if (!string.IsNullOrEmpty(this.SelectedReagentType) &&
                !this.SelectedReagentType.Equals(Labels.HyphenSeparator))
            {
                BinaryExpression equalExp = Expression.Equal(reagentTypePropertyAccess, Expression.Constant(this.SelectedReagentType));

                // For example, application "X" plus reagent type "Y" gives valueOfRalsatraKit =>
                // valueOfRalsatraKit.Application == "X" && valueOfRalsatraKit.ReagentType == "Y".
                expression = expression == null ? equalExp : Expression.AndAlso(expression, equalExp);
            }

            // A start material equal to Labels.Space is likewise treated as no selection.
            if (!string.IsNullOrEmpty(this.SelectedStartMaterial) && !this.SelectedStartMaterial.Equals(Labels.Space))
            {
                BinaryExpression equalExp = Expression.Equal(startMaterialPropertyAccess, Expression.Constant(this.SelectedStartMaterial));

                expression = expression == null ? equalExp : Expression.AndAlso(expression, equalExp);
            }

            if (expression != null)
            {
                // The lambda binds the same static parameter used inside the three property-access
                // expressions; a different parameter object would leave the body referring to an
                // unbound parameter.
                var lambda = Expression.Lambda<Func<RalsatraKit, bool>>(expression, valueOfRalsatraKitParameter);
                var ralsatraKits = targetDetectionKitsService.GetTargetDetectionKitsList();
                // For a sequence that isn't already queryable, AsQueryable wraps it so the
                // expression tree is compiled and evaluated in memory.
                return ralsatraKits.AsQueryable().Where(lambda).AsEnumerable();
            }

            // With no active filter, every kit the service returns is passed through.
            return targetDetectionKitsService.GetTargetDetectionKitsList();
        }

        /// <summary>
        /// A single shared parameter referenced by every property-access expression below; instance
        /// field initializers may read it because it is static.
        /// </summary>
        private static readonly ParameterExpression valueOfRalsatraKitParameter = Expression.Parameter(typeof(RalsatraKit), "valueOfRalsatraKit");

        /// <summary>
        /// Properties are looked up by name string; if a name doesn't match a RalsatraKit property,
        /// GetProperty returns null and Expression.Property throws while the view model is being
        /// constructed.
        /// </summary>
        private readonly Expression kitAppPropertyAccess = Expression.Property(
                  valueOfRalsatraKitParameter,
                  typeof(RalsatraKit).GetProperty("Application")
        );

        private readonly Expression reagentTypePropertyAccess = Expression.Property(
                  valueOfRalsatraKitParameter,
                  typeof(RalsatraKit).GetProperty("ReagentType")
        );

        private readonly Expression startMaterialPropertyAccess = Expression.Property(
                  valueOfRalsatraKitParameter,
                  typeof(RalsatraKit).GetProperty("StartMaterial")
        );

        /// <summary>
        /// Pairs each command with its execute and can-execute handlers; the three command
        /// properties stay null until this runs.
        /// </summary>
        private void CreateLocalCommands()
        {
            this.AddRalsatraKitCommand = new RalsatraParameterCommand<RalsatraKit>(this,
                this.OnAddRalsatraKitCommandExecute,
                this.OnAddRalsatraKitCommandCanExecute);

            this.InKitSearchCommand = new RalsatraParameterCommand<string>(this,
                this.OnInKitSearchCommandExecute,
                this.OnInKitSearchCommandCanExecute);

            this.AddOrScanKitBarcodeCommand = new RalsatraCommand(this,
                this.OnAddOrScanKitBarcodeCommandExecute,
                this.OnAddOrScanKitBarcodeCommandCanExecute);
        }

        // Lists the filtered kits matching the search text by kit name, material number or catalog number
        private void SearchFilteredKits(string searchText)
        {


            // Kits are added in three passes (name matches, then material number matches, then
            // catalog number matches), and later passes skip kits already listed, so each kit
            // appears once.
            this.ListedKits.Clear();

            // A null or empty search lists every filtered kit.
            if (string.IsNullOrEmpty(searchText))
            {
                foreach (var kit in this.FilteredKits)
                {
                    this.ListedKits.Add(kit);
                }
                return;
            }

            var culture = CultureInfo.InvariantCulture;

            // The name match ignores case under the invariant culture; for example, "abc" matches
            // the kit name "My ABC Kit". FirstOrDefault only checks whether any match exists
            // before the full Where runs.
            var kitMatch = this.FilteredKits.FirstOrDefault(x => culture.CompareInfo.IndexOf(x.KitName, searchText, CompareOptions.IgnoreCase) >= 0);
            if (kitMatch != null)
            {
                var kits = this.FilteredKits.Where(x => culture.CompareInfo.IndexOf(x.KitName, searchText, CompareOptions.IgnoreCase) >= 0).ToList();
                foreach (var kit in kits)
                {
                    this.ListedKits.Add(kit);
                }
            }

            // Material and catalog numbers use string.Contains, an ordinal, case-sensitive test,
            // unlike the name match.
            var materialMatches = this.FilteredKits.Where(x => x.MaterialNumber.Contains(searchText)).ToList();
            if (materialMatches.Any())
            {
                // ListedKits.Contains relies on RalsatraKit's default equality to decide what is
                // already listed.
                foreach (var kit in materialMatches.Where(ralsatraKit => !this.ListedKits.Contains(ralsatraKit)))
                {
                    this.ListedKits.Add(kit);
                }
            }

            var catalogMatches = this.FilteredKits.Where(x => x.CatalogNumber.Contains(searchText)).ToList();
            if (catalogMatches.Any())
            {
                foreach (var kit in catalogMatches.Where(ralsatraKit => !this.ListedKits.Contains(ralsatraKit)))
                {
                    this.ListedKits.Add(kit);
                }
            }

        }
        #endregion Internal methods
        
        #region ITargetDetectionRalsatraKitSelectionViewModel interface implementation

        /// <summary>
        /// Gets a list of Kit Type strings
        /// </summary>
        public ObservableCollection<string> KitApplications
        {
            get { return this.kitApplications; }
        }

        /// <summary>
        /// Gets a list of start material strings
        /// </summary>
        public ObservableCollection<string> StartMaterial
        {
            get { return this.startMaterial; }
        }

        /// <summary>
        /// Gets a list of reagent type strings
        /// </summary>
        public ObservableCollection<string> ReagentTypes
        {
            get { return this.reagentTypes; }
        }

        /// <summary>
        /// Gets or sets actual selected kit.
        /// </summary>
        public RalsatraKit SelectedKit
        {
            get { return this.selectedKit; }
            set
            {
                // AreEqual decides whether the value changed; only then is the old kit remembered
                // and the notification raised.
                if (this.selectedKit == null && value != null || 
                    !this.selectedKit.AreEqual(value))
                {
                    this.formerSelectedKit = this.selectedKit;
                    this.selectedKit = value;
                    this.OnPropertyChanged(nameof(this.SelectedKit));
                }
            }
        }

        /// <summary>
        /// Occurs when reagent type selection changes.
        /// </summary>
        public string SelectedReagentType
        {
            get { return this.selectedReagentType; }

            set
            {
                // Each filter setter reruns UpdateFilteredKits on a real change, which rebuilds
                // both FilteredKits and ListedKits.
                if (this.selectedReagentType != value)
                {
                    this.selectedReagentType = value;
                    this.OnPropertyChanged(nameof(this.SelectedReagentType));
                    this.UpdateFilteredKits();
                }
            }
        }

        /// <summary>
        /// Occurs when start material selection changes.
        /// </summary>
        public string SelectedStartMaterial
        {
            get { return this.selectedStartMaterial; }

            set
            {
                if (this.selectedStartMaterial != value)
                {
                    this.selectedStartMaterial = value;
                    this.OnPropertyChanged(nameof(this.SelectedStartMaterial));
                    this.UpdateFilteredKits();
                }
            }
        }

        /// <summary>
        /// Occurs when kit type selection changes.
        /// </summary>
        public string SelectedKitApplication
        {
            get { return this.selectedKitApplication; }

            set
            {
                if (this.selectedKitApplication != value)
                {
                    this.selectedKitApplication = value;
                    this.OnPropertyChanged(nameof(this.SelectedKitApplication));
                    this.UpdateFilteredKits();
                }
            }
        }

        /// <summary>
        /// Gets or sets list of available ralsatra kits.
        /// </summary>
        public ObservableCollection<RalsatraKit> FilteredKits
        {
            get
            {
                // Creates the collection on first access, so UpdateFilteredKits and
                // SearchFilteredKits can use it directly.
                return this.filteredKits ?? (this.filteredKits = new ObservableCollection<RalsatraKit>());
            }

            set
            {
                if (this.filteredKits != value)
                {
                    this.filteredKits = value;
                    // Replacing the collection reruns the search so that ListedKits matches the
                    // new contents.
                    this.SearchFilteredKits(this.SearchText);
                    this.OnPropertyChanged(nameof(this.FilteredKits));
                }
            }
        }

        /// <summary>
        /// Gets the list of kits displayed in the control
        /// </summary>
        public ObservableCollection<RalsatraKit> ListedKits => this.listedKits;

        public bool IsKitApplicationsEnabled
        {
            // After a successful load the list holds at least the empty entry, so this is true
            // whenever the service returned a list.
            get { return this.kitApplications != null && this.kitApplications.Count > 0; }
        }

        public string SearchText
        {
            get { return this.searchText; }

            set
            {
                this.searchText = value;
            }
        }
         
        /// <summary>
        /// Gets or sets a value indicating whether the field "UsageOfRalsatraTemplateEnabled" is enabled or not.
        /// The field UsageOfRalsatraTemplateEnabled informs if thee template is used from Ralsatra or from external (i.e. from user).
        /// </summary>
        /// <value>
        /// <c>true</c> if the field "UsageOfRalsatraTemplateEnabled" is enabled; otherwise, <c>false</c>.
        /// The field UsageOfRalsatraTemplateEnabled informs if thee template is used from Ralsatra or from external (i.e. from user).
        /// </value>
        public bool UsageOfRalsatraTemplateEnabled 
        {
            get
            {
                return this.usageOfRalsatraTemplateEnabled;
            }
            set
            {
                this.usageOfRalsatraTemplateEnabled = value;
                OnPropertyChanged(nameof(this.UsageOfRalsatraTemplateEnabled));
            }

        }

        public bool HasFilteredKits
        {
            // Feeds InKitSearchCommand's can-execute check.
            get { return FilteredKits != null && FilteredKits.Count > 0; }
        }

        public void ResetSelectedKit()
        {
            // Goes through the setter, which stores the current kit as the former one, so two
            // calls in a row switch back and forth between the same two kits.
            SelectedKit = formerSelectedKit;
        }
        #endregion ITargetDetectionRalsatraKitSelectionViewModel interface implementation
    }
}
