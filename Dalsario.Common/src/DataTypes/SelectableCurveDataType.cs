using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.Common.DataTypes
{
    /// <summary>
    /// A <see cref="CurveDataType"/> offered for selection in a graph.
    /// </summary>
    public class SelectableCurveDataType : ObjectModelBase
    {
        private bool isSelected;

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectableCurveDataType"/> class.
        /// </summary>
        /// <param name="curveType">The curve type.</param>
        public SelectableCurveDataType(CurveDataType curveType)
        {
            this.CurveType = curveType;
        }

        /// <summary>
        /// Gets the curve type.
        /// </summary>
        public CurveDataType CurveType { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the curve type is selected.
        /// </summary>
        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                if (this.isSelected != value)
                {
                    this.isSelected = value;
                    this.OnPropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// Tells whether this is the given curve type (same key); the selection plays no part.
        /// </summary>
        /// <param name="curveType">The curve type to compare with.</param>
        public bool IsCurveType(CurveDataType curveType)
        {
            return curveType != null && this.CurveType != null && this.CurveType.Key == curveType.Key;
        }
    }
}
