/*
 * Lists filter levels numbered 0 to 3, with None as the default.
 */
namespace Device.VALRIFEN.TemperatureFilter
{
    public enum TemperatureFilterLevel
    {
        None,
        TubeTemperature,
        FadeFilter,
        NoDriftFilter,
    }
}
