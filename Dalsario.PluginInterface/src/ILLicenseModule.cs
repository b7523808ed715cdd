/// <summary>
/// Constructs with no state; the class defines no other members.
/// </summary>
internal class ILLicenseModule
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ILLicenseModule" /> class.
    /// </summary>
    public ILLicenseModule()
    {
    }
}
