/*
 * Lists three kinds of data change, implicitly numbered 0 to 2 in declaration order.
 */
namespace Dalsario.TargetDetectionPlugin.Common.Events
{
    public enum DataChangedOperation
    {
        Added,
        Updated,
        Deleted,

    };
}
