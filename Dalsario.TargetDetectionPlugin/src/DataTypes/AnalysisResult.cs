/*
 * Holds one sample's analysis outcome: its name, its index and a list of Cq values with one entry
 * per channel. Each setter stores a value only when it differs and then raises a change
 * notification through the base class, so bound views refresh only on real changes. The seven
 * CQTarget0 to CQTarget6 properties read and write the first seven list entries by position,
 * reading 0 when the list is too short.
 */
using System;
using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.TargetDetectionPlugin.DataTypes
{
    /// <summary>
    /// Analysis result for a single sample
    /// </summary>
    [Serializable]
    public class AnalysisResult : ObjectModelBase
    {
        private string name;    // Sample name
        private int index;      // Sample index
        /// <summary>
        /// Indexed by channel position; the CQTargetN properties read and write through this list
        /// rather than holding their own values.
        /// </summary>
        private ObservableCollection<double> cqTargets; // Cq targets for every channel

        public AnalysisResult()
        {
            // Starts empty, so until entries are added every CQTargetN reads 0 and ignores writes.
            cqTargets = new ObservableCollection<double> {};
        }

        /// <summary>
        /// Sample index
        /// </summary>
        public int Index
        {
            get { return index; }
            set
            {
                if (index != value)
                {
                    index = value;
                    OnPropertyChanged("Index");
                }
            }
        }

        /// <summary>
        /// Sample name
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// List of Cqs for each channel
        /// </summary>
        public ObservableCollection<double> CQTargets
        {
            get { return cqTargets; }
            set
            {
                // Reference comparison: adding or changing items in the current collection does
                // not pass through here, and assigning a new instance raises only CQTargets, with
                // no CQTargetN notifications.
                if (cqTargets != value)
                {
                    cqTargets = value;
                    OnPropertyChanged("CQTargets");
                }
            }
        }

        /// <summary>
        /// Cq properties
        /// </summary>
        public double CQTarget0
        {
            // Returns 0 instead of throwing when entry 0 is missing, so an empty list and a stored
            // Cq of 0 read the same.
            get { return cqTargets.Count < 1 ? 0 : cqTargets[0]; }
            set
            {
                // A write to a position the list does not have is dropped without notice and does
                // not grow the list; writing an equal value raises nothing.
                if ( cqTargets.Count >= 1 && cqTargets[0] != value )
                {
					cqTargets[0] = value;
                    OnPropertyChanged("CQTarget0");
                }
            }
        }
        public double CQTarget1
        {
            // Same pattern shifted by one position: with 2 entries, CQTarget1 reads entry 1 while
            // CQTarget2 reads 0.
            get { return cqTargets.Count < 2 ? 0 : cqTargets[1]; }
            set
            {
                if ( cqTargets.Count >= 2 && cqTargets[1] != value )
                {
					cqTargets[1] = value;
                    OnPropertyChanged("CQTarget1");
                }
            }
        }
        public double CQTarget2
        {
            get { return cqTargets.Count < 3 ? 0 : cqTargets[2]; }
            set
            {
                if ( cqTargets.Count >= 3 && cqTargets[2] != value )
                {
					cqTargets[2] = value;
                    OnPropertyChanged("CQTarget2");
                }
            }
        }
        public double CQTarget3
        {
            get { return cqTargets.Count < 4 ? 0 : cqTargets[3]; }
            set
            {
                if ( cqTargets.Count >= 4 && cqTargets[3] != value )
                {
					cqTargets[3] = value;
                    OnPropertyChanged("CQTarget3");
                }
            }
        }
        public double CQTarget4
        {
            get { return cqTargets.Count < 5 ? 0 : cqTargets[4]; }
            set
            {
                if ( cqTargets.Count >= 5 && cqTargets[4] != value )
                {
					cqTargets[4] = value;
                    OnPropertyChanged("CQTarget4");
                }
            }
        }
        public double CQTarget5
        {
            get { return cqTargets.Count < 6 ? 0 : cqTargets[5]; }
            set
            {
                if ( cqTargets.Count >= 6 && cqTargets[5] != value )
                {
					cqTargets[5] = value;
                    OnPropertyChanged("CQTarget5");
                }
            }
        }
        public double CQTarget6
        {
            get { return cqTargets.Count < 7 ? 0 : cqTargets[6]; }
            set
            {
                if ( cqTargets.Count >= 7 && cqTargets[6] != value )
                {
					cqTargets[6] = value;
                    OnPropertyChanged("CQTarget6");
                }
            }
        }

        /// <summary>
        /// Casts whatever the base Clone returns; an object of another type would throw
        /// InvalidCastException here.
        /// </summary>
        public AnalysisResult DeepClone()
        {
            return (AnalysisResult) Clone();
        }

        /// <summary>
        /// Same cast, applied to the base copy made without persistence information.
        /// </summary>
        public AnalysisResult DeepCloneWithoutPersistenceInformation()
        {
            return (AnalysisResult)CloneWithoutPersistenceInformation();
        }
    }
}
