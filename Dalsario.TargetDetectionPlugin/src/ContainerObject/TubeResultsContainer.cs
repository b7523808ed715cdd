/*
 * Maps each acquisition point ID of a tube to a TargetResultContainer and exposes the tube's
 * comment, assay and result for display. Two constructors wrap a new AssayRule, with an empty or a
 * given assay, and fill every acquisition point of the tube with one shared placeholder container
 * around a blank TargetResult. The third wraps a given AssayRuleResult and mirrors its
 * TargetResults collection into the dictionary through CollectionChanged, falling back to
 * placeholders only when that yields no entry. The TubeResults setter keeps a subscription on the
 * tube so that IsSelected changes raise Result, and Dispose detaches from the collection and
 * disposes every container in the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;

using ObjectBase = Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase;

namespace Dalsario.TargetDetectionPlugin.ContainerObject
{
    [Serializable]
    public class TubeResultsContainer : ContainerBase, IDisposable
    {
        #region Fields

        private readonly SerializableDictionary<string, TargetResultContainer> targetResultsDictionary = new SerializableDictionary<string, TargetResultContainer>();
        private readonly AssayRuleResult assayRuleResult;
        /// <summary>
        /// Blank result around a new Target, wrapped by the placeholder container that stands in
        /// for each acquisition point without a real result.
        /// </summary>
        private readonly TargetResult dummyTargetResult = new TargetResult(new Target());
        private readonly TargetResultContainer dummyTargetResultContainer;
        private TubeResults tubeResults;
        private bool disposed;

        #endregion

        #region Constructors and destructor

        public TubeResultsContainer(TubeResults tubeResults)
        {
            TubeResults = tubeResults;
            var assayRule = new AssayRule();
            assayRule.Assay = new ObjectModel.Assay();
            // A null tubeResults passes the setter but fails here, because its Tube is read
            // directly.
            assayRuleResult = new AssayRuleResult(assayRule, tubeResults.Tube);
            dummyTargetResultContainer = new TargetResultContainer(dummyTargetResult, Tube);
            CreateDummyTargetRuleResults();
        }

        public TubeResultsContainer(TubeResults tubeResults, ObjectModel.Assay assay)
        {
            TubeResults = tubeResults;
            var assayRule = new AssayRule();
            assayRule.Assay = assay;
            assayRuleResult = new AssayRuleResult(assayRule, tubeResults.Tube);
            dummyTargetResultContainer = new TargetResultContainer(dummyTargetResult, Tube);
            CreateDummyTargetRuleResults();
        }

        public TubeResultsContainer(TubeResults tubeResults, AssayRuleResult assayRuleResult)
        {
            TubeResults = tubeResults;
            this.assayRuleResult = assayRuleResult;
            this.assayRuleResult.TargetResults.CollectionChanged += OnTargetResultsCollectionChanged;
            // Replays the collection's current contents as one Add, so existing results get
            // containers before any later change arrives.
            OnTargetResultsCollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, this.assayRuleResult.TargetResults));
            // Placeholders are created only when no current result had a Target; otherwise the
            // placeholder field stays null.
            if (!targetResultsDictionary.Any())
            {
                dummyTargetResultContainer = new TargetResultContainer(dummyTargetResult, Tube);
                CreateDummyTargetRuleResults();
            }
        }
        #endregion

        #region Properties

        public TubeResults TubeResults
        {
            get
            {
                return tubeResults;
            }

            private set
            {
                // Setting the same instance leaves the subscription and notification unchanged.
                // Detaching from the old tube before switching keeps a replaced tube from calling
                // into this container.
                if (!ReferenceEquals(this.tubeResults, value))
                {
                    if (this.tubeResults != null&& this.tubeResults.Tube!=null)
                    {
                        this.tubeResults.Tube.PropertyChanged -= OnTubePropertyChanged;
                    }

                    this.tubeResults = value;

                    if (this.tubeResults != null && this.tubeResults.Tube!=null)
                    {
                        this.tubeResults.Tube.PropertyChanged += OnTubePropertyChanged;
                    }

                    OnPropertyChanged("TubeResults");
                }
            }
        }

        /// <summary>
        /// Tube and Comment read through TubeResults and its Tube without null checks.
        /// </summary>
        public Tube Tube
        {
            get { return TubeResults.Tube; }
        }

        public string Comment
        {
            get
            {
                return TubeResults.Tube.Comment;
            }
            set
            {
                TubeResults.Tube.Comment = value;
            }
        }

        public ObjectModel.Assay Assay
        {
            get
            {
                return assayRuleResult.Assay;
            }
        }

        public AssayRuleResult AssayRuleResult
        {
            get
            {
                return assayRuleResult;
            }
        }

        public string Result
        {
            get
            {
                // An unselected tube shows the empty symbol, and OnTubePropertyChanged raises
                // Result when IsSelected changes so that bound views refresh.
                if (!Tube.IsSelected)
                    return Resources.Labels.EmptySymbol;
                return AssayRuleResult.Result;
            }
        }

        public virtual SerializableDictionary<string, TargetResultContainer> TargetResultsDictionary
        {
            get { return targetResultsDictionary; }
        }

        public override IList<ObjectBase> Entities
        {
            // A new one-element array around the current TubeResults is built on each read.
            get { return new ObjectBase[] { tubeResults }; }
        }

        #endregion

        #region Event handling

        private void OnTubePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSelected")
            {
                OnPropertyChanged("Result");
            }
        }

        private void CreateDummyTargetRuleResults()
        {
            foreach (var acqInfo in Tube.AcquisitionInformations)
            {
                // Every acquisition point maps to the same placeholder instance, and a repeated
                // AcquisitionPointID overwrites its own key.
                targetResultsDictionary[acqInfo.Acquisition.AcquisitionPointID] = dummyTargetResultContainer;
            }
        }

        private void OnTargetResultsCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            // Reset clears every entry, placeholders included, and does not recreate them, so the
            // dictionary stays empty until new items arrive.
            if (args.Action == NotifyCollectionChangedAction.Reset)
            {
                targetResultsDictionary.Clear();
                return;
            }

            // Old items are removed before new ones are added, so a Replace for the same
            // acquisition point ends with the new result's container. Items that are not
            // TargetResult or have no Target are skipped.
            if (args.OldItems != null)
            {
                foreach (var item in args.OldItems)
                {
                    var targetResult = item as TargetResult;
                    if (targetResult != null && targetResult.Target != null)
                    {
                        var acquisitionPointId = targetResult.Target.AcquisitionPointId;
                        if (targetResultsDictionary.ContainsKey(acquisitionPointId))
                        {
                            targetResultsDictionary.Remove(acquisitionPointId);
                        }
                    }
                }
            }

            if (args.NewItems != null)
            {
                foreach (var item in args.NewItems)
                {
                    var targetResult = item as TargetResult;
                    if (targetResult != null && targetResult.Target != null)
                    {
                        // The indexer overwrites an existing key, so two results sharing an
                        // acquisition point ID keep only the later one.
                        targetResultsDictionary[targetResult.Target.AcquisitionPointId] = new TargetResultContainer(targetResult, Tube);
                    }
                }
            }
        }
        #endregion

        #region IDisposable members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    assayRuleResult.TargetResults.CollectionChanged -= OnTargetResultsCollectionChanged;
                    // The placeholder may sit under several keys and is then disposed once per
                    // key; its Dispose ignores every call after the first.
                    foreach (var item in targetResultsDictionary.Values)
                    {
                        item.Dispose();
                    }
                }

                disposed = true;       
            }
        }

        ~TubeResultsContainer()
        {
            Dispose(false);
        }

        #endregion
    }
}
