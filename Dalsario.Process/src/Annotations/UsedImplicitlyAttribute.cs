namespace Dalsario.Process.Annotations
{
    using System;

    /// <summary>
    /// Marks a symbol that is used only implicitly (through reflection, the dependency injection
    /// container or data binding), so code analysis does not report it as unused.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
    }
}
