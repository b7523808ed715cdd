/*
 * Declares a single callback that receives the name of a changed property.
 */
namespace Dalsario.Common.Crosstalk.ContainerObject
{
    public interface IContainerPropertyChangedListener
    {
        void NotifyPropertyChanged(string propertyName);
    }
}
