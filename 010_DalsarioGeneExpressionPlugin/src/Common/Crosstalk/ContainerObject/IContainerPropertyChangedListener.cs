namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ContainerObject
{
    /// <summary>
    /// Told by a container when one of its properties changed.
    /// </summary>
    public interface IContainerPropertyChangedListener
    {
        /// <summary>
        /// Called when the property <paramref name="propertyName"/> of a container changed.
        /// </summary>
        void NotifyPropertyChanged(string propertyName);
    }
}
