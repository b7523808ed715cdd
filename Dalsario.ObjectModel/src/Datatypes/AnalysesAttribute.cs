/*
 * Declares an empty marker attribute that any program element may carry.
 */
namespace Dalsario.ObjectModel.Datatypes
{
    using System;

    [AttributeUsage(AttributeTargets.All)]
    public sealed class AnalysesAttribute : Attribute
    {
    }
}
