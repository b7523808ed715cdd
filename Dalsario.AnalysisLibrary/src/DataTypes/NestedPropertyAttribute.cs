using System;

namespace Dalsario.AnalysisLibrary.DataTypes
{
    /// <summary>
    /// Indicates that the property is a pointer within a nested file
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class NestedPropertyAttribute : Attribute
    {
    }
}
