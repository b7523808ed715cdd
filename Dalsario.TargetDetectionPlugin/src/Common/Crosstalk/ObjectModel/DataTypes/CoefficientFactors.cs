/*
 * Stores crosstalk coefficients keyed by an affected and an origin channel, alongside descriptive
 * metadata whose setters mostly raise property-change notifications only when a value really
 * changes. The coefficients live in a private collection type that drops any earlier entry for the
 * same channel pair when a new one is inserted, and a CollectionChanged handler repeats that
 * removal for added items. InitializeCoefficients builds one entry per ordered channel pair. The
 * indexer reads or writes a single factor and creates a missing entry on demand. DeepClone copies
 * the coefficients, while the copy constructor copies the metadata.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Cycler;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Exceptions;
using static Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources.Errors;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes
{
    [Serializable]
    public class CoefficientFactors
        : ObjectModelBase
    {
        /// <summary>
        /// Created as the private CoefficientCollection type in the constructor and never
        /// reassigned, so the pair-replacement rule applies to every insertion, including those
        /// made through the public Coefficients property.
        /// </summary>
        private readonly ObservableCollection<Coefficient> coefficients;
        private string name;
        private DateTime creationDateTime;
        private string createdBy;
        private string cyclerName;
        private string serialNumber;
        private string experimentFileName;
        /// <summary>
        /// Backing field for FilePath; unlike the other fields it raises no change notification and
        /// is copied by neither the copy constructor nor DeepClone.
        /// </summary>
        private string ps;

        public CoefficientFactors()
        {
            this.coefficients = new CoefficientCollection();
            // The collection enforces one coefficient per pair, so every way of adding, including the
            // indexer and deserialization, replaces an older entry instead of duplicating it.
            this.coefficients.CollectionChanged += this.OnCoefficientsCollectionChanged;
        }


        /// <summary>
        /// Fills the matrix right after construction; duplicate channels make this constructor
        /// throw through ValidateChannels.
        /// </summary>
        public CoefficientFactors(IEnumerable<Channel> channels) : this()
        {
            this.InitializeCoefficients(channels);
        }

        /// <summary>
        /// Copies only the metadata: the new instance starts with an empty coefficient collection
        /// and no FilePath, so factors must be added separately.
        /// </summary>
        public CoefficientFactors(CoefficientFactors coefficientFactors)
            : this()
        {
            this.Name = coefficientFactors.Name;
            this.SerialNumber = coefficientFactors.SerialNumber;
            this.CreatedBy = coefficientFactors.CreatedBy;
            this.CreationDateTime = coefficientFactors.CreationDateTime;
            this.CyclerName = coefficientFactors.CyclerName;
            this.ExperimentFileName = coefficientFactors.ExperimentFileName;
        }

        /// <summary>
        /// Relies on Channel equality through Distinct: for [A, B, A], Distinct yields 2 items
        /// against a count of 3, so the exception is thrown before any coefficient is added.
        /// </summary>
        private void ValidateChannels(IList<Channel> channels)
        {
            if (channels.Distinct().Count() != channels.Count)
            {
                throw new CoefficientFactorsException(new RalsatraMessage(MessageKeys.CoefficientFactorsArgumentException_IndexDuplicateName));
            }
        }

        /// <summary>
        /// Adds n * n entries for n channels, diagonal pairs included, so 3 channels give 9
        /// coefficients. Calling it again replaces existing entries for the same pairs with fresh
        /// Coefficient instances, discarding earlier factors. Diagonal entries keep the Coefficient
        /// default here instead of being set to 1 as the indexer getter does.
        /// </summary>
        public void InitializeCoefficients(IEnumerable<Channel> channels)
        {
            // Reuses the argument when it is already a list, so validation and the nested loops
            // never enumerate a lazy sequence more than once.
            var channelList = channels as IList<Channel> ?? channels.ToList();
            ValidateChannels(channelList);

            foreach (var channelParent in channelList)
            {
                foreach (var channelSub in channelList)
                {
                    this.Coefficients.Add(new Coefficient(channelParent, channelSub));
                }
            }
        }

        /// <summary>
        /// Kept out of XML serialization and the designer, so a path set here is not persisted with
        /// the factors and raises no PropertyChanged.
        /// </summary>
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FilePath
        {
            get { return this.ps; }
            set { this.ps = value; }
        }

        public string Name
        {
            get { return this.name; }
            set
            {
                // Strings compare by value, so assigning an equal string raises no
                // PropertyChanged; the other metadata setters follow the same rule.
                if (this.name != value)
                {
                    this.name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Lookup is a linear scan matching both channels by Equals, so each access costs time
        /// proportional to the number of coefficients.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double this[Channel affected, Channel origin]
        {
            get
            {
                var coefficient = this.coefficients.FirstOrDefault(entry => entry.Affected.Equals(affected) && (entry.Origin.Equals(origin)));
                // Reading a missing pair changes the collection: it creates and stores a
                // coefficient, raising CollectionChanged. That coefficient gets factor 1 when
                // affected equals origin and the Coefficient default elsewhere.
                if (coefficient == null)
                {
                    coefficient = new Coefficient(affected, origin);
                    if (affected.Equals(origin))
                    {
                        coefficient.Factor = 1;
                    }
                    this.Coefficients.Add(coefficient);
                }
                return coefficient.Factor;
            }
            set
            {
                // A missing pair is added first and the factor is then assigned to the stored
                // instance, so the value is visible to later lookups.
                var coefficient = this.coefficients.FirstOrDefault(entry => entry.Affected.Equals(affected) && entry.Origin.Equals(origin));
                if (coefficient == null)
                {
                    coefficient = new Coefficient(affected, origin);
                    this.coefficients.Add(coefficient);
                }
                coefficient.Factor = value;
            }
        }

        public DateTime CreationDateTime
        {
            get { return this.creationDateTime; }
            set
            {
                if (this.creationDateTime != value)
                {
                    this.creationDateTime = value;
                    this.OnPropertyChanged("CreationDateTime");
                }
            }
        }

        public string CreatedBy
        {
            get { return this.createdBy; }
            set
            {
                if (this.createdBy != value)
                {
                    this.createdBy = value;
                    this.OnPropertyChanged("CreatedBy");
                }
            }
        }

        public string CyclerName
        {
            get { return this.cyclerName; }
            set
            {
                if (this.cyclerName != value)
                {
                    this.cyclerName = value;
                    this.OnPropertyChanged("CyclerName");
                }
            }
        }

        public string SerialNumber
        {
            get { return this.serialNumber; }
            set
            {
                if (this.serialNumber != value)
                {
                    this.serialNumber = value;
                    this.OnPropertyChanged("SerialNumber");
                }
            }
        }

        public string ExperimentFileName
        {
            get { return this.experimentFileName; }
            set
            {
                if (this.experimentFileName != value)
                {
                    this.experimentFileName = value;
                    this.OnPropertyChanged("ExperimentFileName");
                }
            }
        }

        /// <summary>
        /// Exposes the live collection; adding through it goes through the same pair replacement in
        /// CoefficientCollection.InsertItem.
        /// </summary>
        public ObservableCollection<Coefficient> Coefficients
        {
            get { return this.coefficients; }
        }

        /// <summary>
        /// Detaches itself while removing items so its own Remove calls do not re-enter this
        /// handler, then reattaches at the end. InsertItem has already removed other entries with
        /// the item's pair before the Add event is raised, so this pass acts as a second guard for
        /// added items.
        /// </summary>
        private void OnCoefficientsCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            this.Coefficients.CollectionChanged -= this.OnCoefficientsCollectionChanged;
            if (notifyCollectionChangedEventArgs.Action == NotifyCollectionChangedAction.Add)
            {
                // Matches are gathered first and removed afterwards, because removing while the
                // LINQ query still enumerates the collection would throw.
                var coefficientsToRemove = new List<Coefficient>();
                foreach (var newItem in notifyCollectionChangedEventArgs.NewItems)
                {
                    var item = (Coefficient)newItem;
                    var coefficients = from x in this.Coefficients where x != item where x.Origin.Equals(item.Origin) where x.Affected.Equals(item.Affected) select x;
                    coefficientsToRemove.AddRange(coefficients);
                }

                foreach (var coefficient in coefficientsToRemove)
                {
                    this.Coefficients.Remove(coefficient);
                }
            }
            this.Coefficients.CollectionChanged += this.OnCoefficientsCollectionChanged;
        }

        /// <summary>
        /// Clones every coefficient through Coefficient.DeepClone into a fresh instance; metadata
        /// such as Name, SerialNumber and FilePath stays at its defaults in the clone.
        /// </summary>
        public CoefficientFactors DeepClone()
        {
            var clone = new CoefficientFactors();
            foreach (var coefficient in this.Coefficients)
            {
                clone.Coefficients.Add(coefficient.DeepClone());
            }
            return clone;
        }

        /// <summary>
        /// Removes older entries with the same origin and affected channel before an item is
        /// inserted, outside any change event.
        /// </summary>
        [Serializable]
        private sealed class CoefficientCollection : ObservableCollection<Coefficient>
        {
            /// <summary>
            /// Walks backwards so that removing an entry does not shift positions still to be
            /// visited, and decrements index when a removed entry lay before it. Example: Add(P2)
            /// on [P1, Q, R], where P1 has P2's pair, passes index 3. Removing P1 at 0 drops index
            /// to 2, giving [Q, R, P2].
            /// </summary>
            protected override void InsertItem(int index, Coefficient item)
            {
                for (var i = this.Count - 1; i >= 0; i--)
                {
                    var x = this[i];
                    if (x != item && x.Origin.Equals(item.Origin) && x.Affected.Equals(item.Affected))
                    {
                        this.RemoveItem(i);
                        if (i < index)
                        {
                            index--;
                        }
                    }
                }
                base.InsertItem(index, item);
            }
        }
    }
}
