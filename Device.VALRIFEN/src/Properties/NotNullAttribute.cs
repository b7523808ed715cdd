namespace Device.VALRIFEN.Properties
{
    using System;

    /// <summary>
    /// Indicates that the value of the marked element can never be null.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Delegate | AttributeTargets.Field,
        AllowMultiple = false,
        Inherited = true)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
