/*
 * Names three kinds of data change: an item added, updated or deleted.
 */
namespace Dalsario.Common.Events {
	public enum DataChangedOperation {
		Added,
		Updated,
		Deleted
	}
}
