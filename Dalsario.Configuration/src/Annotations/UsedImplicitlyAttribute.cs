using System;

namespace Dalsario.Configuration.Annotations
{
    /// <summary>
    /// Marks a symbol that is used implicitly (e.g. via reflection, like the self-validation
    /// methods), so it is not reported as unused.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
    }
}
