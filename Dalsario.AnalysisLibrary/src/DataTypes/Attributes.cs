using System;

namespace Dalsario.AnalysisLibrary.DataTypes
{
    /// <summary>
    /// Attribute to mark property dependent on non-amplified Curves data type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class NonAmplifiedCurvesDependentPropertyAttribute : Attribute
    {
    }


    /// <summary>
    /// Attribute to mark property can be calculated per cycle number.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class CycleNumberDependentPropertyAttribute : Attribute
    {
    }

}
