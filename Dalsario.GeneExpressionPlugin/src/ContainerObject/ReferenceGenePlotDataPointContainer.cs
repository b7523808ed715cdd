/*
 * Holds one plotted point for a reference gene target: its x-axis label, x and y values, marker
 * shape, fill and border brushes and tooltip text. The full constructor builds the fill from the
 * target's RGB color and reuses that same brush as the border. A shorter overload defaults the
 * marker to a circle. Every property is a plain stored value that callers may reassign after
 * construction.
 */
#region Using
using System.Windows.Media;

using Dalsario.GeneExpressionPlugin.Common.UserControls;

using Dalsario.ObjectModel.Experiment; 
#endregion

namespace Dalsario.GeneExpressionPlugin.ContainerObject
{
    public sealed class ReferenceGenePlotDataPointContainer : IReferenceGenePlotDataPointContainer
    {
        #region Fields (8)

        private Target _target;
        private string _axisXLabel;
        private double _xvalue;
        private double _yvalue;
        private MarkerShapeType _markerType;
        private SolidColorBrush _color;
        private SolidColorBrush _borderColor;
        private string _toolTipText;

        #endregion Fields

        #region Constructors (3)

        /// <summary>
        /// Leaves every field at its default: null target, label, brushes and tooltip, zero
        /// coordinates and the enum's default value for the marker.
        /// </summary>
        public ReferenceGenePlotDataPointContainer()
        {

        }

        /// <summary>
        /// target must not be null, because its Color is read to build the fill brush.
        /// </summary>
        public ReferenceGenePlotDataPointContainer(Target target, string xAxisLabel,double xvalue, double yvalue, MarkerShapeType markerType)
        {
            Target = target;
            AxisXLabel = xAxisLabel;
            Xvalue = xvalue;
            Yvalue = yvalue;
            MarkerShapeType = markerType;
            Color = new SolidColorBrush(System.Windows.Media.Color.FromRgb(target.Color.Red, target.Color.Green, target.Color.Blue)); 
            // Border and fill share one brush instance, so assigning a new brush to Color later
            // leaves BorderColor on the old one, while changing the shared brush's own Color
            // alters both.
            BorderColor = Color; 
            ToolTipText = null; 
        }

        /// <summary>
        /// Delegates to the five-argument constructor with MarkerShapeType.Circle, so both paths
        /// set brushes and tooltip the same way.
        /// </summary>
        public ReferenceGenePlotDataPointContainer(Target target, string xAxisLabel, double xvalue, double yvalue)
            :this(target, xAxisLabel, xvalue, yvalue, MarkerShapeType.Circle)
        {
             
        }
        #endregion Constructors

        #region Properties (8)

        public Target Target 
        {
            get
            {
                return this._target;
            }
            set
            {
                this._target = value; 
            }
        }

        public string AxisXLabel 
        {
            get
            {
                return this._axisXLabel;
            }
            set
            {
                _axisXLabel = value; 
            }
        }

        public double Xvalue 
        {
            get
            {
                return this._xvalue;
            }
            set
            {
                this._xvalue = value; 
            }
        }

        public double Yvalue 
        {
            get
            {
                return this._yvalue;
            }
            set
            {
                this._yvalue = value; 
            }
        }

        public MarkerShapeType MarkerShapeType
        {
            get
            {
                return this._markerType;
            }
            set
            {
                this._markerType = value; 
            }
        }

        public SolidColorBrush Color 
        {
            get
            {
                return _color;
            }
            set
            {
                this._color = value; 
            }
        }

        public SolidColorBrush BorderColor
        {
            get
            {
                return this._borderColor;
            }
            set
            {
                this._borderColor = value; 
            }
        }

        /// <summary>
        /// Stays null unless a caller sets it, because no constructor fills it in.
        /// </summary>
        public string ToolTipText
        {
            get
            {
                return this._toolTipText;
            }
            set
            {
                this._toolTipText = value; 
            }
        }

        #endregion Properties
    }
}
