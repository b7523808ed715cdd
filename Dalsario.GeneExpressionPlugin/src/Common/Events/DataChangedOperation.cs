
namespace Dalsario.GeneExpressionPlugin.Common.Events
{
    /// <summary>
    /// Defines the Data Changed operation types.
    /// </summary>
    public enum DataChangedOperation
    {
        /// <summary>
        /// Tells listeners what kind of change happened to the data.
        /// </summary>
        Added,
        Updated,
        Deleted,
    }
}
