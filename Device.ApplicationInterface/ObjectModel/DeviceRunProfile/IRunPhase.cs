namespace Device.ApplicationInterface.ObjectModel.DeviceRunProfile
{
    /// <summary>
    /// A phase of a translated run profile: <see cref="Cycling"/>, <see cref="Hold"/> or <see cref="Melt"/>.
    /// </summary>
    public interface IRunPhase
    {
    }
}
