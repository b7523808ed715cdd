/*
 * Marks a temperature step run before a melt and adds nothing to TemperatureStep.
 */
namespace Device.VALRIFEN.Steps
{
    public class PreMeltTemperatureStep : TemperatureStep
    {
        public PreMeltTemperatureStep(double temperature, int holdFor)
            : base(temperature, holdFor)
        {
        }
    }
}
