/*
 * Lists coefficient kinds: None is 0, Air 1, Sample 2, so the default is None.
 */
namespace Device.VALRIFEN.ThermalModel
{
    public enum CoefficientType
    {
        None,
        Air,
        Sample,
    }
}
