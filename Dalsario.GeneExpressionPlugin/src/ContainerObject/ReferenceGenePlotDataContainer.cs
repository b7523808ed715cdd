/*
 * Groups the plot data for one reference gene target: the target itself, the brush and marker
 * shape used to draw it, and the collection of data points that belong to it. The constructor
 * builds an opaque brush from the target's RGB color, starts with circle markers and an empty
 * point collection. SetColor later swaps in a brush built from a given RGB color. Points are held
 * through the IReferenceGenePlotDataPointContainer interface, and callers add them to DataPoints
 * after construction.
 */
#region Using
using System.Windows.Media;
using System.Collections.ObjectModel;

using Ralsatra.ApplicationFramework.Foundation.Model;

using Dalsario.GeneExpressionPlugin.Common.UserControls;

using Dalsario.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Experiment; 
#endregion

namespace Dalsario.GeneExpressionPlugin.ContainerObject
{
    public class ReferenceGenePlotDataContainer : ObjectModelBase
    {
        #region Fields (4)

        private Target _target;
        private SolidColorBrush _color;
        private MarkerShapeType _markerType;
        private ObservableCollection<IReferenceGenePlotDataPointContainer> _dataPoints;

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// target must not be null, because its Color is read to build the brush; FromRgb sets full
        /// alpha, so the starting brush is opaque.
        /// </summary>
        public ReferenceGenePlotDataContainer(Target target)
        {
            Target = target;
            this.MarkerShapeType = MarkerShapeType.Circle; 
            Color = new SolidColorBrush(System.Windows.Media.Color.FromRgb(target.Color.Red, target.Color.Green, target.Color.Blue)); 
            DataPoints = new ObservableCollection<IReferenceGenePlotDataPointContainer>();
        }

        #endregion Constructors

        #region Properties (4)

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

        public SolidColorBrush Color 
        {
            get
            {
                return this._color;
            }
            set
            {
                this._color = value; 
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

        /// <summary>
        /// Assigning a new collection leaves behind any handlers attached to the old one's change
        /// events, while adding to the existing instance keeps them.
        /// </summary>
        public ObservableCollection<IReferenceGenePlotDataPointContainer> DataPoints
        {
            get
            {
                return this._dataPoints;
            }
            set
            {
                _dataPoints = value; 
            }
        }

        #endregion Properties

        #region Methods (1)

        // Public Methods (1) 
        public void SetColor(RgbColor rgbColor)
        {
            // Builds a new brush rather than changing the current one, so anything still holding
            // the previous brush keeps the old color, and the Target's own color is not touched.
            Color = new SolidColorBrush(System.Windows.Media.Color.FromRgb(rgbColor.Red, rgbColor.Green, rgbColor.Blue));
        }
        #endregion Methods
    }
}
