using System;
using System.Linq.Expressions;
using Ralsatra.ApplicationFramework.Foundation.Utility;

namespace Ralsatra.ApplicationFramework.Foundation.Model
{
    /// <summary>
    /// Raises property change notifications of model objects by a property expression instead of a name.
    /// </summary>
    public static class PropertyChangedBaseExtensions
    {
        /// <summary>
        /// Raises <see cref="PropertyChangedBase.PropertyChanged"/> for the property an expression reads,
        /// e.g. <c>this.OnPropertyChanged(x => x.Name)</c>.
        /// </summary>
        /// <typeparam name="T">The type of the model object.</typeparam>
        /// <param name="source">The model object.</param>
        /// <param name="property">An expression reading the property.</param>
        public static void OnPropertyChanged<T>(this T source, Expression<Func<T, object>> property)
            where T : PropertyChangedBase
        {
            source.InstigatePropertyChanged(PropertyHelper.GetPropertyName(property));
        }
    }
}
