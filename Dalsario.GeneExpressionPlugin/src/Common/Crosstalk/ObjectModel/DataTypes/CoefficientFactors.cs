using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Internationalization;

using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Exceptions;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Resources;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes
{
    /// <summary>
    ///     This class represents a set of crosstalk coefficient factors.
    /// </summary>
    [Serializable]
    public class CoefficientFactors : ObjectModelBase
    {
        /// <summary>
        ///     The collection of crosstalk coefficients.
        /// </summary>
        private readonly ObservableCollection<Coefficient> coefficients;

        /// <summary>
        ///     The name of the set of coefficients.
        /// </summary>
        private string name;

        /// <summary>
        ///     The creation date and time.
        /// </summary>
        private DateTime creationDateTime;

        /// <summary>
        ///     The created by.
        /// </summary>
        private string createdBy;

        /// <summary>
        ///     The name of the cycler with which the coefficient set was generated.
        /// </summary>
        private string cyclerName;

        /// <summary>
        ///     The serial number of the cycler with which the coefficient set was generated.
        /// </summary>
        private string serialNumber;

        /// <summary>
        ///     The name of the experiment file from which the coefficient set was generated.
        /// </summary>
        private string experimentFileName;

        private string filePath;

        /// <summary>
        /// The collection is created here, so every constructor that chains to this one drops older
        /// duplicates whenever coefficients are added.
        /// </summary>
        public CoefficientFactors()
        {
            this.coefficients = new CoefficientCollection();
            this.coefficients.CollectionChanged += this.OnCoefficientsCollectionChanged;
        }

        /// <summary>
        /// Builds the full square matrix: n distinct channels give n*n entries, all factors 0,
        /// including the diagonal.
        /// </summary>
        public CoefficientFactors(IEnumerable<Channel> channels)
            : this()
        {
            this.InitializeCoefficients(channels);
        }

        /// <summary>
        /// Copies only the descriptive metadata; the coefficients and FilePath are not copied, so
        /// the new set starts empty.
        /// </summary>
        public CoefficientFactors(CoefficientFactors coefficientFactors)
            :this()
        {
            Name = coefficientFactors.Name;
            SerialNumber = coefficientFactors.SerialNumber;
            CreatedBy = coefficientFactors.CreatedBy;
            CreationDateTime = coefficientFactors.CreationDateTime;
            CyclerName = coefficientFactors.CyclerName;
            ExperimentFileName = coefficientFactors.ExperimentFileName;
          
        }
        #region item management methods

        /// <summary>
        ///     This method ensures the given <paramref name="channels"/> are unique.
        /// </summary>
        /// <param name="channels">
        ///     The channels to ensure uniqueness.
        /// </param>
        /// <exception cref="CoefficientFactorsException">
        ///     Thrown if there are non-unique <paramref name="channels"/> in the supplied parameter.
        /// </exception>       
        private void ValidateChannels(IList<Channel> channels)
        {
            // Distinct uses the channels' Equals, so two channel objects that compare equal count
            // as duplicates; an empty list passes.
            if (channels.Distinct().Count() != channels.Count)
            {
                throw new CoefficientFactorsException(new RalsatraMessage(
                    Resources.Errors.MessageKeys.CoefficientFactorsArgumentException_IndexDuplicateName));
            }
        }

        #endregion

        #region public methods

        /// <summary>
        ///     This method populates the coefficient collection for the given <paramref name="channels"/>.
        /// </summary>
        /// <param name="channels">
        ///     THe channel collection for which coefficient collection has to be populated.
        /// </param>
        public void InitializeCoefficients(IEnumerable<Channel> channels)
        {
            // Materialize once so the channels are not enumerated several times during validation
            // and the nested loops.
            IList<Channel> channelList = channels as IList<Channel> ?? channels.ToList();
            this.ValidateChannels(channelList);

            // Outer loop over affected, inner over origin: for channels A,B the order is
            // (A,A),(A,B),(B,A),(B,B).
            foreach (Channel affected in channelList)
            {
                foreach (Channel origin in channelList)
                {
                    this.Coefficients.Add(new Coefficient(affected, origin));
                }
            }
        }

        #endregion

        /// <summary>
        ///     Gets or sets the path to the file.
        /// </summary>
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FilePath
        {
            // Not part of XML serialization, so a deserialized set has no path until one is
            // assigned.
            get
            {
                return this.filePath;
            }

            set
            {
                this.filePath = value;
            }
        }

        /// <summary>
        ///     Gets or sets the name of the set of coefficients.
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                if (this.name != value)
                {
                    this.name = value;
                    this.OnPropertyChanged(x => x.Name);
                }
            }
        }

        /// <summary>
        ///     This is the indexer for the current object.
        ///     This indexer with parameters <paramref name="affected"/> and <paramref name="origin"/> queries the crosstalk
        ///     coefficient.
        /// </summary>
        /// <param name="affected">
        ///     The channel which is affected.
        /// </param>
        /// <param name="origin">
        ///     The channel which is origin.
        /// </param>
        /// <returns>
        ///     Returns the crosstalk coefficient for the given <paramref name="origin"/> <paramref name="affected"/>.
        /// </returns>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double this[Channel affected, Channel origin]
        {
            get
            {
                // Reading an entry that does not exist is not side-effect free: it creates and
                // stores the entry, which raises CollectionChanged.
                var retVal = this.Coefficients.FirstOrDefault(entry => entry.Affected.Equals(affected) && entry.Origin.Equals(origin));
                if (retVal == null)
                {
                    retVal = new Coefficient(affected, origin);
                    // A missing diagonal entry defaults to 1 (a channel passes its own signal
                    // fully), while a missing off-diagonal entry defaults to 0. Entries built by
                    // InitializeCoefficients keep 0 on the diagonal.
                    if (affected.Equals(origin))
                    {
                        retVal.Factor = 1;
                    }

                    this.Coefficients.Add(retVal);
                }

                return retVal.Factor;
            }

            set
            {
                // Unlike the getter, a new entry here starts at 0 and then takes the assigned
                // value, so the diagonal default of 1 is never applied.
                var coefficientEntry = this.Coefficients.FirstOrDefault(entry => entry.Affected.Equals(affected) && entry.Origin.Equals(origin));
                if (coefficientEntry == null)
                {
                    coefficientEntry = new Coefficient(affected, origin);
                    this.Coefficients.Add(coefficientEntry);
                }

                coefficientEntry.Factor = value;
            }
        }

        /// <summary>
        ///     Gets or sets the creation date and time of the set of coefficients.
        /// </summary>
        public DateTime CreationDateTime
        {
            get
            {
                return this.creationDateTime;
            }

            set
            {
                if (this.creationDateTime != value)
                {
                    this.creationDateTime = value;
                    this.OnPropertyChanged(x => x.CreationDateTime);
                }
            }
        }

        /// <summary>
        ///     Gets or sets the name of user who created the set of coefficients.
        /// </summary>
        public string CreatedBy
        {
            get
            {
                return this.createdBy;
            }

            set
            {
                if (this.createdBy != value)
                {
                    this.createdBy = value;
                    this.OnPropertyChanged(x => x.CreatedBy);
                }
            }
        }

        /// <summary>
        ///     Gets or sets the cycler name with which the crosstalk coefficients were generated.
        /// </summary>
        /// <value>
        ///     The name of the cycler.
        /// </value>
        public string CyclerName
        {
            get
            {
                return this.cyclerName;
            }

            set
            {
                if (this.cyclerName != value)
                {
                    this.cyclerName = value;
                    this.OnPropertyChanged(x => x.CyclerName);
                }
            }
        }

        /// <summary>
        ///     Gets or sets the serial number of cycler.
        /// </summary>
        /// <value>
        ///     The serial number of the cycler.
        /// </value>
        public string SerialNumber
        {
            get
            {
                return this.serialNumber;
            }

            set
            {
                if (this.serialNumber != value)
                {
                    this.serialNumber = value;
                    this.OnPropertyChanged(x => x.SerialNumber);
                }
            }
        }

        /// <summary>
        ///     Gets or sets the name of the experiment file from which the coefficient set was generated.
        /// </summary>
        public string ExperimentFileName
        {
            get
            {
                return this.experimentFileName;
            }

            set
            {
                if (this.experimentFileName != value)
                {
                    this.experimentFileName = value;
                    this.OnPropertyChanged(x => x.ExperimentFileName);
                }
            }
        }

        /// <summary>
        ///     Gets the collection of crosstalk coefficients.
        /// </summary>
        public ObservableCollection<Coefficient> Coefficients
        {
            get
            {
                return this.coefficients;
            }
        }

        /// <summary>
        /// Keeps at most one coefficient per (affected, origin) pair: when an entry is added, any
        /// other entry with the same pair is removed, so the newest one wins.
        /// </summary>
        private void OnCoefficientsCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Remove, Replace, Move and Reset are ignored; only additions can create duplicates.
            if (notifyCollectionChangedEventArgs.Action != NotifyCollectionChangedAction.Add)
            {
                return;
            }

            // Detaching stops the removals below from re-entering this handler; it is attached
            // again afterwards. If an exception is thrown in between, the handler stays detached.
            this.Coefficients.CollectionChanged -= this.OnCoefficientsCollectionChanged;

            var itemsToBeRemoved = new List<Coefficient>();
            foreach (var item in notifyCollectionChangedEventArgs.NewItems)
            {
                var coefficient = (Coefficient)item;
                // The match is on reference inequality, so adding the same instance twice is not
                // treated as a duplicate. The query is deferred but evaluated by AddRange before
                // any removal takes place.
                var inverseCoefficients = this.Coefficients.Where(
                    x => x != coefficient && x.Origin.Equals(coefficient.Origin) && x.Affected.Equals(coefficient.Affected));

                itemsToBeRemoved.AddRange(inverseCoefficients);
            }

            foreach (var item in itemsToBeRemoved)
            {
                this.Coefficients.Remove(item);
            }

            this.Coefficients.CollectionChanged += this.OnCoefficientsCollectionChanged;
        }

        public CoefficientFactors DeepClone()
        {
            // Only the coefficients are cloned; name, cycler, serial number, author, date,
            // experiment file and path are not carried over. Each added clone also passes through
            // the duplicate check.
            CoefficientFactors retVal = new CoefficientFactors();
            foreach(Coefficient item in coefficients)
            {
                retVal.Coefficients.Add(item.DeepClone());
            }

            return retVal;
        }

        /// <summary>
        /// Removes older entries with the same origin and affected channel before an item is
        /// inserted, outside any change event.
        /// </summary>
        [Serializable]
        private sealed class CoefficientCollection : ObservableCollection<Coefficient>
        {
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
