using System.Collections.Generic;

namespace Device.VALRIFEN.Utility
{
    /// <summary>
    /// The copy constructor of the S-matrix.
    /// </summary>
    public partial class SMatrix<T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SMatrix{T}"/> class with the elements of another
        /// matrix; the element list is copied, so removing from the copy leaves the source as it is.
        /// </summary>
        /// <param name="copySource">The matrix to copy.</param>
        public SMatrix(SMatrix<T> copySource)
        {
            this.matrixElements = new List<SMatrixElement<T>>(copySource.Elements);
        }
    }
}
