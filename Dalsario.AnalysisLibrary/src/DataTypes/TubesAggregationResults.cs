/*
 * Tracks a collection of tubes and keeps a group-level selection state and selected count in step
 * with each tube's IsSelected flag, in both directions. Each tube's PropertyChanged and the
 * collection's CollectionChanged are subscribed, so any IsSelected change or collection change
 * ends in UpdateAggregatedResults, which recomputes SelectedState and SelectedCount and then calls
 * the OnUpdateAggregatedResults hook where derived classes can fill the Cq and concentration
 * values. Setting SelectedState from outside goes the other way: UpdateTubesSelectedState writes
 * the value to every tube. Two flags stop each direction from re-entering the other. The Display
 * properties turn the nullable numbers into text, falling back to EmptySymbol.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Dalsario.ObjectModel.Experiment;

#endregion

namespace Dalsario.AnalysisLibrary.DataTypes
{
  /// <summary>
  /// Base class for aggregated AQ result and MC results.
  /// </summary>
  [Serializable]
  public abstract class TubesAggregationResults : Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase
  {
    #region Fields

    private Acquisition acquisition;
    private Target target;
    private ObservableCollection<Tube> tubes;
    private bool? selected;
    private double? cqMean;
    private double? cqStandardDeviation;
    private double? concMean;
    private double? concStandardDeviation;
    private bool hasWarnings;
    /// <summary>
    /// True while UpdateAggregatedResults assigns SelectedState, so the setter's call into
    /// UpdateTubesSelectedState returns at once instead of writing the computed state back to every
    /// tube.
    /// </summary>
    private bool isUpdatingFromViewModel;
    /// <summary>
    /// True while UpdateTubesSelectedState loops over the tubes, so each tube's IsSelected change
    /// skips the recompute; a single recompute runs after the loop.
    /// </summary>
    private bool isUpdatingFromView;
    private int selectedCount;
    private bool hasValidationErrors;
    private double? givenConcentration;
    /// <summary>
    /// Snapshot of the tubes that currently carry OnTubePropertyChanged, needed on Reset because
    /// the collection no longer lists the removed tubes by then; not serialized, so it is null
    /// after binary deserialization until the next change.
    /// </summary>
    [NonSerialized]
    private List<Tube> subscribedTubes;

    #endregion

    #region Constructors

    /// <summary>
    /// Assigning GroupedTubes here subscribes to the empty collection and runs
    /// UpdateAggregatedResults, which calls the virtual OnUpdateAggregatedResults before a derived
    /// constructor body has run.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",
      Justification = "RV: It is required.")]
    protected TubesAggregationResults()
    {
      EmptySymbol = DisplayStrings.NotAvailable;
      CqFormatPattern = DisplayStrings.CqValueFormatPattern;
      this.GroupedTubes = new ObservableCollection<Tube>();
    }

    /// <summary>
    /// Chains to the parameterless constructor so the empty collection and its subscriptions exist,
    /// then replaces the default text and pattern.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",
      Justification = "RC: DALSARIO-3245")]
    protected TubesAggregationResults(string emptyCqValueSymbol, string cqValueFormat)
      : this()
    {
      this.EmptySymbol = emptyCqValueSymbol;
      this.CqFormatPattern = cqValueFormat;
    }

    #endregion

    #region Properties

    [IgnoreDataMember]
    public virtual string EmptySymbol { get; set; }

    [IgnoreDataMember]
    public virtual string CqFormatPattern { get; set; }

    public virtual Acquisition Acquisition
    {
      get
      {
        return acquisition;
      }

      set
      {
        if (acquisition != value)
        {
          acquisition = value;

          OnPropertyChanged("Acquisition");
        }
      }
    }

    public virtual Target Target
    {
      get
      {
        return target;
      }

      set
      {
        if (target != value)
        {
          target = value;

          OnPropertyChanged("Target");
        }
      }
    }

    /// <summary>
    /// Written by UpdateAggregatedResults as the number of tubes whose IsSelected is true.
    /// </summary>
    public virtual int SelectedCount
    {
      get
      {
        return selectedCount;
      }

      set
      {
        if (selectedCount != value)
        {
          selectedCount = value;

          OnPropertyChanged("SelectedCount");
        }
      }
    }

    //Base on the DataGridCheckBoxColumn doc about AreThreeStateCheckBoxes property
    //SelectedState is true if all selected, false if all deselected, null if some selected and some deselected.
    public virtual bool? SelectedState
    {
      get
      {
        return selected;
      }

      set
      {
        // Lifted nullable equality makes null == null true, so only a real change among true,
        // false and null gets past this check.
        if ((selected == value) == false)
        {
          selected = value;

          // GetValueOrDefault maps null to false, so assigning null from outside deselects every
          // tube; during a recompute the call returns early because isUpdatingFromViewModel is
          // set.
          this.UpdateTubesSelectedState(selected.GetValueOrDefault());
          
          // Raised after the tubes are updated; a recompute inside the call may already have
          // raised it for a differing computed value.
          OnPropertyChanged("SelectedState");
        }
      }
    }

    #region IEnumerable

    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly",
      Justification = "RV: Collection with public setter is accepted in DalsaRio.")]
    public virtual ObservableCollection<Tube> GroupedTubes
    {
      get
      {
        return tubes;
      }

      // Unsubscribes from the old tubes and collection before subscribing to the new ones, so no
      // tube keeps a handler into this object after being swapped out.
      set
      {
        if (tubes != value)
        {
          if (tubes != null)
          {
            RemoveTubePropertyChangedHandler(tubes);

            tubes.CollectionChanged -= OnTubesCollectionChanged;
          }

          tubes = value;
          // Snapshot taken with ToList so later changes to the collection do not alter the list
          // used on Reset.
          subscribedTubes = tubes == null ? null : tubes.ToList();

          if (tubes != null)
          {
            AddTubePropertyChangedHandler(tubes);

            tubes.CollectionChanged += OnTubesCollectionChanged;

            // Recompute only when a collection is present, since the aggregation enumerates
            // GroupedTubes; assigning null leaves the previous aggregates unchanged.
            UpdateAggregatedResults();
          }

          OnPropertyChanged("GroupedTubes");
        }
      }
    }

    #endregion //IEnumerable

    #region Cq

    public virtual double? CqMean
    {
      get
      {
        return cqMean;
      }

      set
      {
        if ((cqMean == value) == false)
        {
          cqMean = value;

          OnPropertyChanged("CqMean");
          // The display text derives from the value, so it is announced as well.
          OnPropertyChanged("CqMeanDisplay");
        }
      }
    }

    //Used to format the data for display - do not serialize
    [IgnoreDataMember]

    public virtual string CqMeanDisplay
    {
      get
      {
        // The negation is true only when SelectedState is false, meaning no tube is selected; for
        // true or null it yields false. Example: SelectedState false gives EmptySymbol, while null
        // (some selected) still shows the number.
        bool? isSelectedSelectedState = this.SelectedState.HasValue ? !this.SelectedState.Value : (bool?)null;
        if (HasValidationErrors || isSelectedSelectedState.GetValueOrDefault())
        {
          return EmptySymbol;
        }

        if (CqMean.HasValue == false)
        {
          return EmptySymbol;
        }

        // Formatted with the current culture, so the decimal separator follows the user's locale.
        return CqMean.Value.ToString(CqFormatPattern, CultureInfo.CurrentCulture);
      }
    }

    public virtual double? CqStandardDeviation
    {
      get
      {
        return cqStandardDeviation;
      }

      set
      {
        if ((cqStandardDeviation == value) == false)
        {
          cqStandardDeviation = value;

          OnPropertyChanged("CqStandardDeviation");
          OnPropertyChanged("CqStandardDeviationDisplay");
        }
      }
    }

    //Used to format the data for display - do not serialize
    [IgnoreDataMember]
    public virtual string CqStandardDeviationDisplay
    {
      get
      {
        // Same hiding rule as CqMeanDisplay.
        bool? isSelectedSelectedState = this.SelectedState.HasValue ? !this.SelectedState.Value : (bool?)null;
        if (HasValidationErrors || isSelectedSelectedState.GetValueOrDefault())
        {
          return EmptySymbol;
        }

        if (CqStandardDeviation.HasValue == false)
        {
          return EmptySymbol;
        }

        return CqStandardDeviation.Value.ToString(CqFormatPattern, CultureInfo.CurrentCulture);
      }
    }

    #endregion //Cq

    #region Concentration

    public virtual double? GivenConcentration
    {
      get
      {
        return givenConcentration;
      }

      set
      {
        if ((givenConcentration == value) == false)
        {
          givenConcentration = value;

          OnPropertyChanged("GivenConcentration");
          OnPropertyChanged("GivenConcentrationDisplay");
        }
      }
    }

    //Used to format the data for display - do not serialize
    [IgnoreDataMember]
    public virtual string GivenConcentrationDisplay
    {
      get
      {
        bool? isSelectedSelectedState = this.SelectedState.HasValue ? !this.SelectedState.Value : (bool?)null;
        if (HasValidationErrors || isSelectedSelectedState.GetValueOrDefault())
        {
          return EmptySymbol;
        }

        if (GivenConcentration.HasValue == false)
        {
          return EmptySymbol;
        }

        // Concentration values are formatted with the same CqFormatPattern as the Cq values.
        return GivenConcentration.Value.ToString(CqFormatPattern, CultureInfo.CurrentCulture);
      }
    }

    public virtual double? ConcMean
    {
      get
      {
        return concMean;
      }

      set
      {
        if ((concMean == value) == false)
        {
          concMean = value;

          OnPropertyChanged("ConcMean");
          OnPropertyChanged("ConcMeanDisplay");
        }
      }
    }

    //Used to format the data for display - do not serialize
    [IgnoreDataMember]
    public virtual string ConcMeanDisplay
    {
      get
      {
        bool? isSelectedSelectedState = this.SelectedState.HasValue ? !this.SelectedState.Value : (bool?)null;
        if (HasValidationErrors || isSelectedSelectedState.GetValueOrDefault())
        {
          return EmptySymbol;
        }

        if (ConcMean.HasValue == false)
        {
          return EmptySymbol;
        }

        return ConcMean.Value.ToString(CqFormatPattern, CultureInfo.CurrentCulture);
      }
    }

    public virtual double? ConcStandardDeviation
    {
      get
      {
        return concStandardDeviation;
      }

      set
      {
        if ((concStandardDeviation == value) == false)
        {
          concStandardDeviation = value;

          OnPropertyChanged("ConcStandardDeviation");
          OnPropertyChanged("ConcStandardDeviationDisplay");
        }
      }
    }

    //Used to format the data for display - do not serialize
    [IgnoreDataMember]
    public virtual string ConcStandardDeviationDisplay
    {
      get
      {
        bool? isSelectedSelectedState = this.SelectedState.HasValue ? !this.SelectedState.Value : (bool?)null;        
        if (HasValidationErrors || isSelectedSelectedState.GetValueOrDefault())
        {
          return EmptySymbol;
        }

        if (ConcStandardDeviation.HasValue == false)
        {
          return EmptySymbol;
        }

        return ConcStandardDeviation.Value.ToString(CqFormatPattern, CultureInfo.CurrentCulture);
      }
    }

    #endregion //Concentration

    public virtual bool HasWarnings
    {
      get
      {
        return hasWarnings;
      }

      set
      {
        if (hasWarnings != value)
        {
          hasWarnings = value;

          OnPropertyChanged("HasWarnings");
        }
      }
    }

    public virtual bool HasValidationErrors
    {
      get
      {
        return hasValidationErrors;
      }

      set
      {
        if (hasValidationErrors != value)
        {
          hasValidationErrors = value;

          OnPropertyChanged("HasValidationErrors");
          // The Cq and concentration display texts depend on this flag and are re-announced here.
          OnPropertyChanged("CqStandardDeviationDisplay");
          OnPropertyChanged("CqMeanDisplay");
          OnPropertyChanged("GivenConcentrationDisplay");
          OnPropertyChanged("ConcMeanDisplay");
          OnPropertyChanged("ConcStandardDeviationDisplay");
        }
      }
    }

    #endregion //Properties

    #region Methods

    protected virtual void OnTubePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Only IsSelected changes trigger a recompute; any other tube property change is ignored.
      if (e.PropertyName == Dalsario.ObjectModel.ReflectionHelper.GetPropertyName(() => new Tube().IsSelected))
      {
        UpdateAggregatedResults();
      }
    }

    protected virtual void UpdateAggregatedResults()
    {
      // While UpdateTubesSelectedState is writing the tubes this returns, so ten tubes cause one
      // recompute instead of ten.
      if (isUpdatingFromView)
      {
        return;
      }

      try
      {
        // Set before SelectedState is assigned below so its setter does not push the computed
        // value back to the tubes.
        isUpdatingFromViewModel = true;

        List<bool?> visibleSelectionStates =
          GroupedTubes.Select(tube => tube.IsSelected).Select(x => (bool?)x).ToList();
        // Example: tubes with IsSelected true, false, true produce a mixed state here and a
        // SelectedCount of 2 on the next line.
        SelectedState = visibleSelectionStates.AllTrueOrFalse();
        SelectedCount = this.GroupedTubes.Where(x => x.IsSelected).Count();

        // Runs while isUpdatingFromViewModel is still set, so a derived hook that touches
        // SelectedState also does not write to the tubes.
        OnUpdateAggregatedResults();
      }
      finally
      {
        // Cleared in finally so a throwing hook cannot leave the view-to-tubes direction blocked.
        isUpdatingFromViewModel = false;
      }
    }

    /// <summary>
    /// Empty by default; derived classes override it to compute their aggregated values.
    /// </summary>
    protected virtual void OnUpdateAggregatedResults()
    {
    }

    protected virtual void UpdateTubesSelectedState(bool isChecked)
    {
      // Returns when the assignment came from a recompute rather than from the view.
      if (isUpdatingFromViewModel)
      {
        return;
      }

      try
      {
        // Raised before the guard flag is set, so handlers run without it.
        this.RaiseEventBeforeUpdateTubesSelectedState();

        isUpdatingFromView = true;

        foreach (Tube tube in GroupedTubes)
        {
          // Each assignment raises the tube's PropertyChanged, and OnTubePropertyChanged then
          // reaches UpdateAggregatedResults, which returns early.
          tube.IsSelected = isChecked;
        }
      }
      finally
      {
        // The flag is cleared first so the recompute that follows is not skipped; both steps run
        // even if a handler or tube setter threw.
        isUpdatingFromView = false;

        this.UpdateAggregatedResults();

        this.RaiseEvenetAfterUpdateTubesSelectedState();
      }
    }

    protected virtual void RemoveTubePropertyChangedHandler(IEnumerable<Tube> tubesCollection)
    {
      foreach (Tube tube in tubesCollection)
      {
        tube.PropertyChanged -= OnTubePropertyChanged;
      }
    }

    protected virtual void AddTubePropertyChangedHandler(IEnumerable<Tube> tubesCollection)
    {
      foreach (Tube tube in tubesCollection)
      {
        tube.PropertyChanged += OnTubePropertyChanged;
      }
    }

    /// <summary>
    /// Keeps the per-tube subscriptions matching the collection's contents, then recomputes.
    /// </summary>
    protected virtual void OnTubesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      switch (e.Action)
      {
        case NotifyCollectionChangedAction.Add:
          {
            List<Tube> addedItems =
            e.NewItems.Cast<object>().Select(item => item as Tube).ToList();

            this.AddTubePropertyChangedHandler(addedItems);
            break;
          }

        case NotifyCollectionChangedAction.Remove:
          {
            List<Tube> removedItems =
            e.OldItems.Cast<object>().Select(item => item as Tube).ToList();

            this.RemoveTubePropertyChangedHandler(removedItems);
            break;
          }

        case NotifyCollectionChangedAction.Replace:
          {
            this.RemoveTubePropertyChangedHandler(e.OldItems.Cast<object>().Select(item => item as Tube).ToList());
            this.AddTubePropertyChangedHandler(e.NewItems.Cast<object>().Select(item => item as Tube).ToList());
            break;
          }

        case NotifyCollectionChangedAction.Reset:
          {
            // Null when no snapshot exists, for example after deserialization.
            if (subscribedTubes != null)
            {
              this.RemoveTubePropertyChangedHandler(subscribedTubes);
            }

            // After a Reset the old members are unknown to the event, so the snapshot is unhooked
            // and every current tube is hooked.
            this.AddTubePropertyChangedHandler(GroupedTubes);
            break;
          }
      }

      // The snapshot is refreshed after every action so the next Reset unhooks exactly the tubes
      // hooked now.
      subscribedTubes = GroupedTubes.ToList();

      // Move falls through to here without changing subscriptions.
      this.UpdateAggregatedResults();
    }

    #endregion

    #region Events

    /// <summary>
    /// Raised by UpdateTubesSelectedState before the group's selection is written to its tubes.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1713:EventsShouldNotHaveBeforeOrAfterPrefix",
      Justification = "RV: Naming consistency ignored.")]
    public event EventHandler BeforeUpdateTubesSelectedState;

    /// <summary>
    /// Raised after the tubes are written and the aggregates recomputed, even if the loop threw.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1713:EventsShouldNotHaveBeforeOrAfterPrefix",
      Justification = "RV: Naming consistency ignored.")]
    public event EventHandler AfterUpdateTubesSelectedState;

    private void RaiseEventBeforeUpdateTubesSelectedState()
    {
      // The null check avoids invoking an event that has no subscribers.
      if (this.BeforeUpdateTubesSelectedState != null)
      {
        this.BeforeUpdateTubesSelectedState(this, new EventArgs());
      }
    }

    private void RaiseEvenetAfterUpdateTubesSelectedState()
    {
      if (this.AfterUpdateTubesSelectedState != null)
      {
        this.AfterUpdateTubesSelectedState(this, new EventArgs());
      }
    }

    #endregion
  }
}
