/*
 * Holds one tube's analysis output: the tube, its quantification and melt result collections, and
 * a status string. Each setter raises a change notification through the base class, but only when
 * the new value differs from the stored one. Assigning a tube subscribes to that tube's property
 * changes, after unsubscribing from the previous tube. From then on, a change of the tube's
 * IsSelected is copied into the TubeIsSelected flag of every result in both collections.
 */
#pragma warning disable 1591
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.DataTypes
{
    [Serializable]
    public partial class TubeResults : ObjectModelBase
    {
        private Tube tube;
        private ObservableCollection<QuantificationResultsDetails> quantificationResults;
        private ObservableCollection<MeltResultsDetails> meltResults;
        private string status;

        public TubeResults()
        {
            // Status starts as an empty string, not null, and both collections start empty, so a
            // fresh instance can be enumerated straight away.
            status = string.Empty;
            quantificationResults = new ObservableCollection<QuantificationResultsDetails>();
            meltResults = new ObservableCollection<MeltResultsDetails>();
        }

        public virtual Tube Tube
        {
            get
            {
                return tube;
            }

            set
            {
                if (tube != value)
                {
                    // Unsubscribing first stops a replaced tube from pushing selection changes
                    // into these results, and stops its event from keeping this object alive.
                    if (tube != null)
                    {
                        tube.PropertyChanged -= OnTubePropertyChanged;
                    }

                    tube = value;

                    if (tube != null)
                    {
                        tube.PropertyChanged += OnTubePropertyChanged;
                    }

                    OnPropertyChanged("Tube");
                }
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "JD: Collection with public set is accepted in DalsaRio.")]
        public virtual ObservableCollection<QuantificationResultsDetails> QuantificationResults
        {
            get
            {
                return quantificationResults;
            }

            set
            {
                // A new collection only triggers a notification; its results keep their current
                // TubeIsSelected until the tube's IsSelected changes again.
                if (quantificationResults != value)
                {
                    quantificationResults = value;
                    OnPropertyChanged("QuantificationResults");
                }
            }
        }
        
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "JD: Collection with public set is accepted in DalsaRio.")]
        public virtual ObservableCollection<MeltResultsDetails> MeltResults
        {
            get
            {
                return meltResults;
            }

            set
            {
                if (meltResults != value)
                {
                    meltResults = value;
                    OnPropertyChanged("MeltResults");
                }
            }
        }

        public virtual string Status
        {
            get
            {
                return status;
            }

            set
            {
                if (status != value)
                {
                    status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        private void OnTubePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other tube property changes are ignored. The value is read through the Tube property
            // rather than from sender, so each result in both collections gets the current tube's
            // selection state.
            if (e.PropertyName == "IsSelected")
            {
                foreach (MeltResultsDetails meltResult in MeltResults)
                {
                    meltResult.TubeIsSelected = Tube.IsSelected;
                }

                foreach (QuantificationResultsDetails quantificationResult in QuantificationResults)
                {
                    quantificationResult.TubeIsSelected = Tube.IsSelected;
                }
            }
        }
        
        public TubeResults DeepClone()
        {
            // The cast throws InvalidCastException if the base-class clone is not a TubeResults.
            return (TubeResults)Clone();
        }
        
        public TubeResults DeepCloneWithoutPersistenceInformation()
        {
            return (TubeResults)CloneWithoutPersistenceInformation();
        }
    }
}
#pragma warning restore 1591
