using System;

namespace Ralsatra.ApplicationFramework.Foundation.CustomAttributes
{
    /// <summary>
    /// this attribute insure that the property will not be persisted.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class NotPersistedAttribute : Attribute
    {
    }
}
