namespace Dalsario.Process.Dialogs.RalsatraKits;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using IEventAggregator = Microsoft.Practices.Composite.Events.IEventAggregator;

using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Dalsario.Infrastructure.Events.Process;
using Dalsario.Infrastructure.Interfaces.RalsatraKits;
using Dalsario.Infrastructure.Interfaces.RalsatraKits.Dialogs;
using Dalsario.ObjectModel.Kits;


/// <summary>
/// Class <c>RalsatraKitSelectionViewModel</c> is a class used to manage the view model when
/// selecting ralsatra kits.
/// </summary>
public class RalsatraKitSelectionViewModel : ViewModelBase, IRalsatraKitSelectionViewModel
{
    private static readonly ParameterExpression ralsatraKitExpressionParameter
        = Expression.Parameter(typeof(RalsatraKit), "ralsatraKit");

    private readonly Expression kitApplicationExpression;
    private readonly Expression reagentTypeExpression;
    private readonly Expression startMaterialExpression;
    private readonly ObservableCollection<string> kitApplications;
    private readonly ObservableCollection<string> startMaterials;
    private readonly ObservableCollection<string> reagentTypes;
    private readonly ObservableCollection<string> kitNames;
    private readonly ObservableCollection<RalsatraKit> listedKits;

    private ObservableCollection<RalsatraKit> filteredKits;
    private RalsatraKit selectedRalsatraKit;

    private string selectedKitApplication;
    private string selectedReagentType;
    private string selectedStartMaterial;
    private IEventAggregator eventAggregator;
    private string searchText;


    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="container">Instance of a Unity container.</param>
    /// <param name="eventAggregator">Instance of event aggregator to send events.</param>
    public RalsatraKitSelectionViewModel(IUnityContainer container, IEventAggregator eventAggregator)
        : base(container)
    {
        // The property accesses share the static parameter, so the filters built in
        // GetFilteredRalsatraKits can be combined and compiled against that single parameter.
        kitApplicationExpression
            = Expression.Property(ralsatraKitExpressionParameter, "KitApplication");

        reagentTypeExpression
            = Expression.Property(ralsatraKitExpressionParameter, "ReagentType");

        startMaterialExpression
            = Expression.Property(ralsatraKitExpressionParameter, "StartMaterial");

        kitApplications = new ObservableCollection<string>();
        startMaterials = new ObservableCollection<string>();
        reagentTypes = new ObservableCollection<string>();
        kitNames = new ObservableCollection<string>();
        listedKits = new ObservableCollection<RalsatraKit>();
        filteredKits = new ObservableCollection<RalsatraKit>();

        this.eventAggregator = eventAggregator;

        CreateLocalCommands();

        DisplayName = Resources.Labels.RalsatraKitSelectionTitle;
    }


    /// <summary>
    ///  Called once, when the view root visual has been created.
    /// </summary>
    protected override void OnPrepare()
    {
        // Kit sources are loaded here, once the view exists, and not in the constructor.
        base.OnPrepare();

        // Resolve controller
        Container.Resolve<IRalsatraKitsController>();

        InitializeKitSources();
    } // End of method OnPrepare



    /// <summary>
    /// Returns a collection of available kits applications.
    /// </summary>
    public ObservableCollection<string> KitApplications
    {
        get { return kitApplications; }
    }

    /// <summary>
    /// Returns a collection of available start materials.
    /// </summary>
    public ObservableCollection<string> StartMaterial
    {
        get { return startMaterials; }
    }

    /// <summary>
    /// Returns a collection of available reagent types.
    /// </summary>
    public ObservableCollection<string> ReagentTypes
    {
        get { return reagentTypes; }
    }

    /// <summary>
    /// Returns a collection of available kit names.
    /// </summary>
    public ObservableCollection<string> KitNames
    {
        get { return kitNames; }
    }


    /// <summary>
    /// Returns the selected reagent type.
    /// </summary>
    /// <remarks>This property is used to receive the user's selection.</remarks>
    public string SelectedReagentType
    {
        get
        {
            return this.selectedReagentType;
        }

        set
        {
            // Reassigning the same value does not refilter. Any other change rebuilds FilteredKits
            // and ListedKits.
            if (this.selectedReagentType != value)
            {
                this.selectedReagentType = value;
                OnPropertyChanged("SelectedReagentType");

                UpdateFilteredKits();
            }
        }
    }

    /// <summary>
    /// Returns the selected start material.
    /// </summary>
    /// <remarks>This property is used to receive the user's selection.</remarks>
    public string SelectedStartMaterial
    {
        get
        {
            return selectedStartMaterial;
        }

        set
        {
            if (selectedStartMaterial != value)
            {
                selectedStartMaterial = value;
                OnPropertyChanged("SelectedStartMaterial");

                UpdateFilteredKits();
            }
        }
    }

    /// <summary>
    /// Returns the selected kit application.
    /// </summary>
    /// <remarks>This property is used to receive the user's selection.</remarks>
    public string SelectedKitApplication
    {
        get
        {
            return selectedKitApplication;
        }

        set
        {
            if (selectedKitApplication != value)
            {
                selectedKitApplication = value;
                OnPropertyChanged("SelectedKitApplication");

                UpdateFilteredKits();
            }
        }
    }

    /// <summary>
    /// Returns the list of filtered ralsatra kits.
    /// </summary>
    /// <remarks>This list includes all the kits that match the user's selection.</remarks>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RC: No need to change.")]
    public ObservableCollection<RalsatraKit> FilteredKits
    {
        get
        {
            // The collection is recreated on demand, so readers never get null, even after null
            // has been assigned through the setter.
            if (filteredKits == null)
            {
                filteredKits = new ObservableCollection<RalsatraKit>();
            }
            return filteredKits;
        }

        set
        {
            if (filteredKits != value)
            {
                filteredKits = value;
                // Assigning a new collection reapplies the current search text, so ListedKits
                // follows the new list.
                SearchFilteredKits(SearchText);
                OnPropertyChanged("FilteredKits");
            }
        }
    }

    /// <summary>
    /// Returns the list of listed ralsatra kits.
    /// </summary>
    public ObservableCollection<RalsatraKit> ListedKits
    {
        get { return listedKits; }
    }

    /// <summary>
    /// Returns a boolean value indicating whether the <c>FilteredKits</c> collection has
    /// any results.
    /// </summary>
    public bool HasFilteredKits
    {
        get
        {
            return FilteredKits != null && FilteredKits.Count > 0;
        }
    }

    /// <summary>
    /// Returns the selected ralsatra kit.
    /// </summary>
    /// <remarks>This property is used to receive the user's selection.</remarks>
    public RalsatraKit SelectedRalsatraKit
    {
        get
        {
            return selectedRalsatraKit;
        }

        set
        {
            if (selectedRalsatraKit != value)
            {
                selectedRalsatraKit = value;
                OnPropertyChanged("SelectedRalsatraKit");
            }
        }
    } // End of property SelectedRalsatraKit


    /// <summary>
    /// Returns a boolean value indicating whether the kits application selection is enabled.
    /// </summary>
    public bool IsKitApplicationsEnabled
    {
        get
        {
            return kitApplications != null && kitApplications.Count > 0;
        } // End of getter IsKitApplicationsEnabled
    } // End of property IsKitApplicationsEnabled

    /// <summary>
    /// Setting this does not rerun the search; it is read the next time the filters change or a new
    /// FilteredKits list is assigned.
    /// </summary>
    public string SearchText
    {
        get { return searchText; }
        set { searchText = value; }
    } // End of property SearchText


    /// <summary>
    /// Initializes the needed sources.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Mock code, will be removed")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1012:OpeningCurlyBracketsMustBeSpacedCorrectly", Justification = "LY: Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1011:ClosingSquareBracketsMustBeSpacedCorrectly", Justification = "LY: Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1010:OpeningSquareBracketsMustBeSpacedCorrectly", Justification = "LY: Reviewed.")]
    private void InitializeKitSources()
    {
        // A wait cursor is shown while the catalog is read; the using block restores it even if
        // loading throws.
        using (new WaitCursorBlock())
        {
            kitApplications.Clear();
            OnPropertyChanged("KitApplications");

            var controller
                = Container.Resolve<IRalsatraKitsController>();

            var dataTable = controller.RalsatraKitsDataTable;

            // With no data table, all lists stay empty, so IsKitApplicationsEnabled is false and
            // no kits are listed.
            if (dataTable != null)
            {
                // Columns are read by position: 0 is the kit application, 3 the kit name, 4 the
                // reagent type and 5 the start material. A change to the data table's column order
                // changes which list each column feeds.
                var rows = dataTable.AsEnumerable().Skip(0).ToList();

                var kitApps
                    = rows.Select(fields => fields.Field<string>(0))
                        .Distinct()
                        .OrderBy(x => x);

                // The leading empty entry lets the user clear this filter, since an empty
                // selection applies no condition. Kit names get no such entry.
                kitApplications.Add(string.Empty);

                foreach (var kitApp in kitApps)
                {
                    kitApplications.Add(kitApp);
                }

                OnPropertyChanged("KitApplications");
                OnPropertyChanged("IsKitApplicationsEnabled");

                var startMaterialList = rows.Select(fields => fields.Field<string>(5))
                .Distinct()
                .OrderBy(x => x);

                // Unlike kitApplications, this list and the ones below are not cleared first, so a
                // second call adds their values again.
                startMaterials.Add(string.Empty);

                foreach (var startMaterial in startMaterialList)
                {
                    startMaterials.Add(startMaterial);
                }
                OnPropertyChanged("StartMaterial");

                var reagentTypesList = rows.Select(fields => fields.Field<string>(4))
                .Distinct()
                .OrderBy(x => x);

                reagentTypes.Add(string.Empty);

                foreach (var reagentType in reagentTypesList)
                {
                    reagentTypes.Add(reagentType);
                }
                OnPropertyChanged("ReagentTypes");

                var kitNameList = rows.Select(fields => fields.Field<string>(3))
                .Distinct()
                .OrderBy(x => x);

                foreach (var kitName in kitNameList)
                {
                    kitNames.Add(kitName);
                }
                OnPropertyChanged("KitNames");

                // Fills FilteredKits and ListedKits once the selection lists exist, so the dialog
                // opens showing all kits.
                UpdateFilteredKits();
            }
        }// End of using
    }


    /// <summary>
    /// Updates the list of filtered ralsatra kits.
    /// </summary>
    private void UpdateFilteredKits()
    {
        // The same collection instance is cleared and refilled rather than replaced, so the
        // FilteredKits setter and its search step are not used here; the search is run explicitly
        // below instead.
        this.FilteredKits.Clear();
        var filteredRalsatraKits = GetFilteredRalsatraKits();

        if (filteredRalsatraKits != null)
        {
            foreach (var kit in filteredRalsatraKits)
            {
                FilteredKits.Add(kit);
            }
        }
        // The text search runs on the freshly filtered kits, so changing a filter keeps the
        // current search text applied.
        SearchFilteredKits(SearchText);

        // Command states and the dependent properties are refreshed only after both the filter and
        // the search have run, so bindings read the final lists.
        ReevaluateCommandsCanExecute();
        OnPropertyChanged("FilteredKits");
        OnPropertyChanged("HasFilteredKits");
    }

    /// <summary>
    /// Returns the list of filtered ralsatra kits.
    /// </summary>
    /// <returns>The list of filtered ralsatra kits.</returns>
    private IEnumerable<RalsatraKit> GetFilteredRalsatraKits()
    {
        // The selected values are turned into an expression tree over RalsatraKit so the
        // controller's KitsQuery can apply them as one Where clause. Every selection that is set
        // adds an equality test, and the tests are joined with AndAlso. For example, application
        // "A" and reagent type "B" give ralsatraKit => ralsatraKit.KitApplication == "A" &&
        // ralsatraKit.ReagentType == "B".
        Expression kitAppBinaryExpression = null;

        if (!string.IsNullOrEmpty(this.SelectedKitApplication))
        {
            kitAppBinaryExpression
            = Expression.Equal(
                    kitApplicationExpression,
                    Expression.Constant(this.SelectedKitApplication));
        }

        // An empty selection or the value "All" applies no reagent type filter. The kit
        // application filter treats only an empty selection that way.
        if (!string.IsNullOrEmpty(SelectedReagentType) && !SelectedReagentType.Equals("All"))
        {
            var reagentTypeBinaryExpression
                = Expression.Equal(
                        reagentTypeExpression,
                        Expression.Constant(this.SelectedReagentType));

            kitAppBinaryExpression = kitAppBinaryExpression == null
                ? reagentTypeBinaryExpression
                : Expression.AndAlso(kitAppBinaryExpression, reagentTypeBinaryExpression);
        }

        if (!string.IsNullOrEmpty(SelectedStartMaterial))
        {
            if (!SelectedStartMaterial.Equals("All"))
            {
                var startMaterialBinaryExpression
                = Expression.Equal(
                        startMaterialExpression,
                        Expression.Constant(this.SelectedStartMaterial));

                kitAppBinaryExpression = kitAppBinaryExpression == null
                    ? startMaterialBinaryExpression
                    : Expression.AndAlso(kitAppBinaryExpression, startMaterialBinaryExpression);
            }
        }

        // With no filter selected, the whole KitsQuery is returned unchanged.
        if (kitAppBinaryExpression != null)
        {
            var kitAppLambdaExpression =
                Expression.Lambda<Func<RalsatraKit, bool>>(kitAppBinaryExpression, ralsatraKitExpressionParameter);



            // Resolve controller
            var localKitQuery
                = Container.Resolve<IRalsatraKitsController>();

            return localKitQuery.KitsQuery.Where(kitAppLambdaExpression).AsEnumerable<RalsatraKit>();
        }

        // Resolve controller
        var kitQuery
            = Container.Resolve<IRalsatraKitsController>();

        return kitQuery.KitsQuery;
    } // End of method GetFilteredRalsatraKits



    private void CreateLocalCommands()
    {
        // Use the following code to create commands.
        AddRalsatraKitCommand
            = new RalsatraCommand(
                this,
                OnAddRalsatraKitCommandExecute,
                OnAddRalsatraKitCommandCanExecute);

        InKitSearchCommand
            = new RalsatraParameterCommand<string>(
                this,
                OnInKitSearchCommandExecute,
                OnInKitSearchCommandCanExecute);
    } // End of method CreateLocalCommands


    protected override void ReevaluateCommandsCanExecute()
    {
        base.ReevaluateCommandsCanExecute();
        AddRalsatraKitCommand.RaiseCanExecuteChanged();
    } // End of method ReevaluateCommandsCanExecute

    /// <summary>
    /// Rebuilds ListedKits from FilteredKits. An empty search shows every filtered kit; otherwise
    /// the result holds the name matches, then the material number matches, then the catalog number
    /// matches.
    /// </summary>
    private void SearchFilteredKits(string searchText)
    {
        listedKits.Clear();
        if (string.IsNullOrEmpty(searchText))
        {
            foreach (var kit in this.FilteredKits)
            {
                listedKits.Add(kit);
            }
        }
        else
        {
            var culture = System.Globalization.CultureInfo.InvariantCulture;

            // This lookup only decides whether any kit name matches; the full list of name matches
            // is then built by a second pass with the same test.
            var kit = FilteredKits.FirstOrDefault(x => culture.
                CompareInfo.IndexOf(x.KitName, searchText, System.Globalization.CompareOptions.IgnoreCase) >= 0);


            if (kit != null)
            {
                var results = FilteredKits.Where(
                    x => culture.CompareInfo.IndexOf
                    (x.KitName, searchText, System.Globalization.CompareOptions.IgnoreCase) >= 0).ToList();

                foreach (var k in results)
                {
                    listedKits.Add(k);
                }
            }

            // Material and catalog number matches are ordinal and case-sensitive, unlike the kit
            // name match. Kits already listed from an earlier pass are skipped, so a kit that
            // matches several ways appears once, in the order of the first pass that found it.
            var results2 = FilteredKits.Where(x => x.MaterialNumber.Contains(searchText)).ToList();
            if (results2.Any())
            {
                foreach (var ralsatraKit in results2.Where(ralsatraKit => !listedKits.Contains(ralsatraKit)))
                {
                    listedKits.Add(ralsatraKit);
                }
            }

            // Catalog numbers are matched with one leading '0' dropped from the search text, so
            // "0123" also finds catalog numbers containing "123". The search text is known to be
            // non-empty here, so reading its first character is in range.
            var results3 = FilteredKits.Where(x => x.CatalogNumber.Contains(searchText[0] == '0' ? searchText.Substring(1) : searchText)).ToList();
            if (results3.Any())
            {
                foreach (var ralsatraKit in results3.Where(ralsatraKit => !listedKits.Contains(ralsatraKit)))
                {
                    listedKits.Add(ralsatraKit);
                }
            }
        }
    }

    /// <summary>
    /// Property <c>InKitSearchCommand</c> is a command to execute an in kit search.
    /// </summary>
    public RalsatraParameterCommand<string> InKitSearchCommand
    {
        get; private set;
    } // End of property InKitSearchCommand


    /// <summary>
    /// Property <c>AddRalsatraKitCommand</c> is a command to add the selected kit.
    /// </summary>
    public RalsatraCommand AddRalsatraKitCommand
    {
        get; private set;
    } // End of property AddRalsatraKitCommand


    /// <summary>
    /// The search is offered only while the filters leave at least one kit.
    /// </summary>
    private bool OnInKitSearchCommandCanExecute(string searchCriteria)
    {
        return HasFilteredKits;
    } // End of method OnInKitSearchCommandCanExecute

    private void OnInKitSearchCommandExecute(string searchText)
    {
        // The selection is cleared first so a kit that the new search hides cannot stay selected
        // and be added.
        SelectedRalsatraKit = null;
        SearchFilteredKits(searchText);
    } // End of method OnInKitSearchCommandExecute


    private bool OnAddRalsatraKitCommandCanExecute(EmptyCommandArgument args)
    {
        return true;
    } // End of method OnAddRalsatraKitCommandCanExecute

    /// <summary>
    /// Nothing is published when no kit is selected, even though the command can always be
    /// executed.
    /// </summary>
    private void OnAddRalsatraKitCommandExecute(EmptyCommandArgument args)
    {
        if (SelectedRalsatraKit == null)
        {
            return;
        }

        // The selected kit is announced through the event aggregator; the dialog itself does
        // nothing else with it.
        eventAggregator.GetEvent<AddRalsatraKitEvent>().Publish(new AddRalsatraKitEventArgs(SelectedRalsatraKit));

    } // End of method OnAddRalsatraKitCommandExecute
} // End of class RalsatraKitSelectionViewModel
