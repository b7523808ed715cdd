#region Using Directives

using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.Controls.CurveControl.CurveHelper;

#endregion

namespace Dalsario.AnalysisLibrary.ObjectModel
{
    /// <summary>
    /// Contains the Curvecontrol data
    /// </summary>
    public class CurveControlData : ObjectModelBase
    {
        #region Fields

        /// <summary>
        /// Null until assigned, since the constructor sets no fields. The setter compares
        /// references, so adding items to the same collection raises only that collection's own
        /// events, not DisplayedCurveData.
        /// </summary>
        private ObservableCollection<CurveData> displayedCurveData;
        private bool showLeftThreshold;
        private bool showThreshold;
        /// <summary>
        /// Both range points default to (0,0). Nothing here keeps ValueRangeMin below
        /// ValueRangeMax; that ordering is left to whoever sets them.
        /// </summary>
        private Point valueRangeMax;
        private Point valueRangeMin;
        private string xlabel;
        private string ylabel;
        /// <summary>
        /// A null threshold means no value is set. The Show flags are stored separately, so
        /// ShowThreshold can be true while Threshold is null.
        /// </summary>
        private double? leftThreshold;
        private double? threshold;
        private string xaxisUnitLabel;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CurveControlData"/> class.
        /// </summary>
        public CurveControlData()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the displayed curve data.
        /// </summary>
        /// <value>
        /// The displayed curve data.
        /// </value>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public set is accepted in DalsaRio.")]
        public ObservableCollection<CurveData> DisplayedCurveData
        {
            get
            {
                return this.displayedCurveData;
            }

            set
            {
                if (this.displayedCurveData != value)
                {
                    this.displayedCurveData = value;
                    this.OnPropertyChanged("DisplayedCurveData");
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum value range.
        /// </summary>
        /// <value>
        /// The maximum value range.
        /// </value>
        public Point ValueRangeMax
        {
            get
            {
                return this.valueRangeMax;
            }

            set
            {
                // Point equality compares X and Y, so assigning an equal point raises no
                // notification.
                if (this.valueRangeMax != value)
                {
                    this.valueRangeMax = value;
                    this.OnPropertyChanged("ValueRangeMax");
                }
            }
        }

        /// <summary>
        /// Gets or sets the minimum value range.
        /// </summary>
        /// <value>
        /// The minimum value range.
        /// </value>
        public Point ValueRangeMin
        {
            get
            {
                return this.valueRangeMin;
            }

            set
            {
                if (this.valueRangeMin != value)
                {
                    this.valueRangeMin = value;
                    this.OnPropertyChanged("ValueRangeMin");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show left threshold.
        /// </summary>
        /// <value>
        /// <c>true</c> if [show left threshold]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowLeftThreshold
        {
            get
            {
                return this.showLeftThreshold;
            }

            set
            {
                if (this.showLeftThreshold != value)
                {
                    this.showLeftThreshold = value;
                    this.OnPropertyChanged("ShowLeftThreshold");
                }
            }
        }

        /// <summary>
        /// Gets or sets the left threshold level.
        /// </summary>
        /// <value>
        /// The left threshold.
        /// </value>
        public virtual double? LeftThreshold
        {
            // An override that does not call this accessor also skips the LeftThreshold
            // notification.
            get
            {
                return this.leftThreshold;
            }

            set
            {
                // Lifted comparison: null equals null, null differs from 0, and NaN never equals
                // NaN, so assigning NaN raises LeftThreshold on every set.
                if (this.leftThreshold != value)
                {
                    this.leftThreshold = value;
                    this.OnPropertyChanged("LeftThreshold");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show threshold.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show threshold]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowThreshold
        {
            get
            {
                return this.showThreshold;
            }

            set
            {
                if (this.showThreshold != value)
                {
                    this.showThreshold = value;
                    this.OnPropertyChanged("ShowThreshold");
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum threshold level.
        /// </summary>
        /// <value>
        /// The threshold.
        /// </value>
        public virtual double? Threshold
        {
            get
            {
                return this.threshold;
            }

            set
            {
                // Same rules as LeftThreshold: NaN is never equal to itself, so setting NaN
                // notifies every time.
                if (this.threshold != value)
                {
                    this.threshold = value;
                    this.OnPropertyChanged("Threshold");
                }
            }
        }

        /// <summary>
        /// Gets or sets the x axis unit label.
        /// </summary>
        /// <value>
        /// The x axis unit label.
        /// </value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "RC: No need to change.", MessageId = "Xaxis")]
        public string XaxisUnitLabel
        {
            get
            {
                return this.xaxisUnitLabel;
            }

            set
            {
                if (this.xaxisUnitLabel != value)
                {
                    this.xaxisUnitLabel = value;
                    // The notified name must match the property name exactly; bindings to
                    // XaxisUnitLabel stop updating if only one of them is renamed.
                    this.OnPropertyChanged("XaxisUnitLabel");
                }
            }
        }

        /// <summary>
        /// Gets or sets the X axis label.
        /// </summary>
        /// <value>
        /// The X label.
        /// </value>
        public string XLabel
        {
            get
            {
                return this.xlabel;
            }

            set
            {
                if (this.xlabel != value)
                {
                    this.xlabel = value;
                    this.OnPropertyChanged("XLabel");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Y label.
        /// </summary>
        /// <value>
        /// The Y label.
        /// </value>
        public string YLabel
        {
            get
            {
                return this.ylabel;
            }

            set
            {
                if (this.ylabel != value)
                {
                    this.ylabel = value;
                    this.OnPropertyChanged("YLabel");
                }
            }
        }

        #endregion
    }
}
