/*
 * Receives property-change notices by property name.
 */
namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ContainerObject

{
    public interface IContainerPropertyChangedListener
    {
        void NotifyPropertyChanged(string propertyName);
    }
}
