/*
 * Groups a tube with two per-target sets of fluorescence curves, normalized curves and melt
 * curves, each held in a serializable dictionary keyed by Target. Each property setter raises a
 * change notification only when a different object is assigned. Both clone methods call the base
 * class and cast the result back to NormalizedTube.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.PluginInterface.Interfaces;

namespace Dalsario.AnalysisLibrary.DataTypes
{
    [Serializable]
    public partial class NormalizedTube : ObjectModelBase, INormalizedTube
    {
        #region member variables

        private Tube _tube;
        private SerializableDictionary<Target, FluorescenceCurve> _targetAndNormCurves;
        private SerializableDictionary<Target, FluorescenceCurve> _targetAndMeltCurves;

        #endregion

        #region constructor

        public NormalizedTube()
        {
            // Both dictionaries start empty, so callers can add entries without first assigning a
            // collection.
            _targetAndNormCurves = new SerializableDictionary<Target, FluorescenceCurve>();
            _targetAndMeltCurves = new SerializableDictionary<Target, FluorescenceCurve>();
        }

        #endregion

        #region public properties

        public virtual Tube Tube
        {
            get { return _tube; }
            set
            {
                if (_tube != value)
                {
                    _tube = value;
                    OnPropertyChanged("Tube");
                }
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly",
             Justification = "Refactoring not feasible")]
        public virtual SerializableDictionary<Target, FluorescenceCurve> TargetAndNormCurves
        {
            get { return _targetAndNormCurves; }
            // The notification fires only when the dictionary object is swapped. Inserting or
            // removing entries in the existing dictionary raises none from this class.
            set
            {
                if (_targetAndNormCurves != value)
                {
                    _targetAndNormCurves = value;
                    OnPropertyChanged("TargetAndNormCurves");
                }
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly",
             Justification = "Refactoring not feasible")]
        public virtual SerializableDictionary<Target, FluorescenceCurve> TargetAndMeltCurves
        {
            get { return _targetAndMeltCurves; }
            // The same rule as TargetAndNormCurves applies: only replacing the dictionary raises
            // TargetAndMeltCurves.
            set
            {
                if (_targetAndMeltCurves != value)
                {
                    _targetAndMeltCurves = value;
                    OnPropertyChanged("TargetAndMeltCurves");
                }
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// The cast succeeds only if the base Clone returns a NormalizedTube or a subtype;
        /// otherwise it throws InvalidCastException.
        /// </summary>
        public NormalizedTube DeepClone()
        {
            return (NormalizedTube) Clone();
        }

        public NormalizedTube DeepCloneWithoutPersistenceInformation()
        {
            return (NormalizedTube)CloneWithoutPersistenceInformation();
        }

        #endregion
    }
}
