/*
 * Aggregates a keyed set of TubesAggregationResults members into one group, with a derived
 * tri-state selection and a combined warning flag. The AcquisitionGroupResults setter and the
 * dictionary's CollectionChanged handler keep a PropertyChanged subscription on each non-null
 * member. Any member change to SelectedState or HasWarnings recomputes both union values.
 * Selection also flows the other way: setting SelectedState on the union pushes the value to the
 * members. Two flags, ignoreSetSelectedState and isUpdateUnionSelectedStateRunning, stop these two
 * directions from re-entering each other.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Datatypes;

namespace Dalsario.AnalysisLibrary.DataTypes
{
	public class ResultsUnion<T> : ObjectModelBase where T : TubesAggregationResults
	{
		private string groupName;
		private bool? selectedState;
		private SerializableDictionary<string, T> acquisitionGroupResults;
		private bool hasWarnings;
		/// <summary>
		/// Set while UpdateTubesSelectedState writes the members, so the member notifications it
		/// causes do not recompute the union part-way through.
		/// </summary>
		private bool ignoreSetSelectedState;
		/// <summary>
		/// Set while UpdateUnionSelectedState runs, so a SelectedState assignment made during
		/// recomputation does not push back into the members.
		/// </summary>
		private bool isUpdateUnionSelectedStateRunning;
		private EventHandler unionedObjectPropertyChanged;

		public event EventHandler UnionedObjectPropertyChanged {
			add { unionedObjectPropertyChanged += value; }
			remove { unionedObjectPropertyChanged -= value; }
		}

		public ResultsUnion()
		{
		}

		public virtual string GroupName {
			get { return groupName; }
			set {
				if (groupName != value) {
					groupName = value;
					OnPropertyChanged("GroupName");
				}
			}
		}

		public virtual bool? SelectedState {
			get { return selectedState; }
			set {
				if (selectedState != value) {
					selectedState = value;
					// Null maps to false here, so clearing the union's selection deselects every
					// non-null member.
					UpdateTubesSelectedState(selectedState.GetValueOrDefault());
					OnPropertyChanged("SelectedState");
				}
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public setter is accepted in DalsaRio.")]
		public virtual SerializableDictionary<string, T> AcquisitionGroupResults {
			// Lazily creates an empty dictionary through the setter, so the CollectionChanged
			// subscription is attached before first use.
			get { return acquisitionGroupResults ?? (AcquisitionGroupResults = new SerializableDictionary<string, T>()); }
			set {
				if (acquisitionGroupResults != value) {
					// Detach from the old dictionary and its members before switching, so a
					// replaced dictionary no longer drives this union.
					if (acquisitionGroupResults != null) {
						acquisitionGroupResults.CollectionChanged -= AcquisitionGroupResultsCollectionChanged;
						foreach (var acquisitionGrouResult in acquisitionGroupResults) {
							if (acquisitionGrouResult.Value != null) {
								acquisitionGrouResult.Value.PropertyChanged -= TubesAggregationResultsPropertyChanged;
							}
						}
					}

					acquisitionGroupResults = value;
					if (acquisitionGroupResults != null) {
						acquisitionGroupResults.CollectionChanged += AcquisitionGroupResultsCollectionChanged;
						foreach (var acquisitionGrouResult in acquisitionGroupResults) {
							if (acquisitionGrouResult.Value != null) {
								acquisitionGrouResult.Value.PropertyChanged += TubesAggregationResultsPropertyChanged;
							}
						}
					}

					// Recompute after the new members are subscribed, so the derived state matches
					// the new contents.
					UpdateUnionSelectedState();

					OnPropertyChanged("AcquisitionGroupResults");
				}
			}
		}

		public virtual bool HasWarnings {
			get { return hasWarnings; }
			set {
				if (hasWarnings != value) {
					hasWarnings = value;
					OnPropertyChanged("HasWarnings");
				}
			}
		}

		private void AcquisitionGroupResultsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			// Add and Remove attach or detach handlers on the affected non-null values, and
			// Replace does both. Other actions such as Reset change no subscriptions but still
			// trigger the recomputation below.
			switch (e.Action) {
				case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
					foreach (var newItem in e.NewItems) {
						// Items are cast to KeyValuePair<string, T>, the dictionary's entry type;
						// any other item type throws InvalidCastException.
						var item = (KeyValuePair<string, T>)newItem;
						if (item.Value != null) {
							item.Value.PropertyChanged += TubesAggregationResultsPropertyChanged;
						}
					}
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
					foreach (var oldItem in e.OldItems) {
						var item = (KeyValuePair<string, T>)oldItem;
						if (item.Value != null) {
							item.Value.PropertyChanged -= TubesAggregationResultsPropertyChanged;
						}
					}
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
					foreach (var newItem in e.NewItems) {
						var item = (KeyValuePair<string, T>)newItem;
						if (item.Value != null) {
							item.Value.PropertyChanged += TubesAggregationResultsPropertyChanged;
						}
					}
					foreach (var oldItem in e.OldItems) {
						var item = (KeyValuePair<string, T>)oldItem;
						if (item.Value != null) {
							item.Value.PropertyChanged -= TubesAggregationResultsPropertyChanged;
						}
					}
					break;
			}
			UpdateUnionSelectedState();
			UpdateUnionWarningStatus();
		}

		private void TubesAggregationResultsPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// A member's warning or selection change recomputes both the selection state and HasWarnings.
			if (e.PropertyName == "HasWarnings" || e.PropertyName == "SelectedState") {
				UpdateUnionSelectedState();
				UpdateUnionWarningStatus();
			}
		}

		protected virtual void UpdateUnionSelectedState()
		{
			if (ignoreSetSelectedState) {
				return;
			}
			try {
				isUpdateUnionSelectedStateRunning = true;
				if (AcquisitionGroupResults == null) {
					SelectedState = null;
					return;
				}
				// Null members are skipped, and the remaining member states are folded into one
				// value by AllTrueOrFalse.
				var values = AcquisitionGroupResults
				.Where(acquisitionGroupResultPair => acquisitionGroupResultPair.Value != null)
				.Select(acquisitionGroupResultPair => acquisitionGroupResultPair.Value.SelectedState)
				.ToList();
				// Writes the field rather than the property, so the computed state is not pushed
				// back to the members; the change is then announced by hand.
				selectedState = values.AllTrueOrFalse();
				OnPropertyChanged("SelectedState");
			}
			finally {
				isUpdateUnionSelectedStateRunning = false;
			}
		}

		protected virtual void UpdateUnionWarningStatus()
		{
			if (AcquisitionGroupResults == null) {
				HasWarnings = false;
				return;
			}

			// The union has warnings as soon as one non-null member does, and the loop stops at
			// that member. For member flags false, true, false, the result is true after the
			// second member.
			HasWarnings = false;
			foreach (var acquisitionGroupResultPair in AcquisitionGroupResults) {
				if (acquisitionGroupResultPair.Value != null) {
					if (acquisitionGroupResultPair.Value.HasWarnings) {
						HasWarnings = true;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Writes the given value to every non-null member, and does nothing while the union is
		/// recomputing its own state.
		/// </summary>
		public virtual void UpdateTubesSelectedState(bool selectedState)
		{
			if (isUpdateUnionSelectedStateRunning) {
				return;
			}
			try {
				ignoreSetSelectedState = true;
				foreach (KeyValuePair<string, T> acquisitionGroupResultPair in AcquisitionGroupResults) {
					if (acquisitionGroupResultPair.Value != null) {
						acquisitionGroupResultPair.Value.SelectedState = selectedState;
					}
				}
			}
			finally {
				ignoreSetSelectedState = false;
			}
		}

		private void RaiseUnionedObjectPropertyChanged()
		{
			if (unionedObjectPropertyChanged != null) {
				unionedObjectPropertyChanged(this, new EventArgs());
			}
		}
	}
}
