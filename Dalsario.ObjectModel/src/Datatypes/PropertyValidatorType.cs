namespace Dalsario.ObjectModel.Datatypes
{
    /// <summary>
    /// Lists available property validator types.
    /// </summary>
    public enum PropertyValidatorType
    {
        /// <summary>
        /// The range.
        /// </summary>
        Range = 0, 

        /// <summary>
        /// The greater.
        /// </summary>
        Greater, 

        /// <summary>
        /// The smaller.
        /// </summary>
        Smaller, 

        /// <summary>
        /// The string length.
        /// </summary>
        StringLength, 

        /// <summary>
        /// Sub-component has a validator attached.
        /// </summary>
        Inherited
    }
}
