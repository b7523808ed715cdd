/*
 * Supplies one shared argument object for events that carry no data.
 */
namespace Ralsatra.ApplicationFramework.Foundation.Events
{
	public sealed class EmptyEventArgument
	{
	    #region Ctor

	    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2104", Justification = "JD: The reference is immutable.")]
	    public static readonly EmptyEventArgument Empty = new EmptyEventArgument();

	    /// <summary>
	    /// Being private, this constructor leaves Empty as the only instance.
	    /// </summary>
	    private EmptyEventArgument()
	    {
	    }
	    #endregion
	}
}
