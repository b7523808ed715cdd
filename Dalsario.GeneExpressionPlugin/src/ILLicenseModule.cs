/*
 * Declares an internal class with no fields, properties or methods.
 */
using Microsoft.Practices.ObjectBuilder2;

internal class ILLicenseModule
{
}
