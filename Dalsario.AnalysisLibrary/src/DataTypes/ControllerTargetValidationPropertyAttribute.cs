using System;

namespace Dalsario.AnalysisLibrary.DataTypes
{
    /// <summary>
    /// Indicates that the attributed property is a connection to the Controller target data
    /// This property will be handled by all calls that need to provide access to the Controller target data.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class ControllerTargetValidationPropertyAttribute : Attribute
    {
    }
}
