/*
 * Declares a service contract that returns a well count for a named rotor.
 */
namespace Dalsario.Device.Resources
{
    public interface IGetRotorSizeService
    {
        int GetWellCount(string rotorName);
    }
}
