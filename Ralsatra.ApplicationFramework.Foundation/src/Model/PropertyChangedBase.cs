using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Foundation.Resources;
using Ralsatra.ApplicationFramework.Foundation.Utility;

namespace Ralsatra.ApplicationFramework.Foundation.Model
{
    [Serializable]
    public abstract class PropertyChangedBase : INotifyPropertyChanged
    {
        [NonSerialized]
        private static readonly HashSet<string> AlreadyCoveredProperties;

        /// <summary>
        /// The backing delegate is excluded from serialization, so subscribers are not written out
        /// with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;


        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copy to a local so a listener removed between the null check and the call cannot
            // leave a null handler to invoke.
            var eventHandler = PropertyChanged;

            if (eventHandler != null)
            {
                eventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises <see cref="PropertyChanged"/> for the property an expression reads, e.g. <c>OnPropertyChanged(() => Name)</c>.
        /// </summary>
        /// <typeparam name="TResult">The type of the property.</typeparam>
        /// <param name="property">An expression reading the property.</param>
        protected void OnPropertyChanged<TResult>(Expression<Func<TResult>> property)
        {
            this.OnPropertyChanged(ExtractPropertyName(property));
        }

        /// <summary>
        /// Raises <see cref="PropertyChanged"/> for the property an expression reads, e.g. <c>OnPropertyChanged(_ => Name)</c>
        /// (the parameter of the expression is not used).
        /// </summary>
        /// <typeparam name="TResult">The type of the property.</typeparam>
        /// <param name="property">An expression reading the property.</param>
        protected void OnPropertyChanged<TResult>(Expression<Func<object, TResult>> property)
        {
            this.OnPropertyChanged(((MemberExpression)property.Body).Member.Name);
        }

        /// <summary>
        /// Gets the name of the property an expression reads, e.g. "Name" for <c>() => Name</c>.
        /// </summary>
        /// <typeparam name="T">The type of the property.</typeparam>
        /// <param name="property">An expression reading the property.</param>
        /// <returns>The name of the property.</returns>
        protected static string ExtractPropertyName<T>(Expression<Func<T>> property)
        {
            return PropertyHelper.GetPropertyName(property);
        }

        internal void InstigatePropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        protected void RemovePropertyChangedSubscription()
        {
            if (PropertyChanged != null)
            {
                PropertyChanged -= PropertyChanged;
                PropertyChanged = null;
            }
        }

        /// <summary>
        /// Calls compile away outside DEBUG builds, so release builds never throw here.
        /// </summary>
        [Conditional("DEBUG")]
        private void CheckPropertyName(string propertyName)
        {
            if (!IsDefinedPropertyName(propertyName))
            {
                throw new InvalidOperationException(StringFormatter.Format(CultureInfo.InvariantCulture, TechnicalMessages.PropertyIsNotDefinedOnTypeException, propertyName));
            }
        }

        protected bool IsDefinedPropertyName(string propertyName)
        {
            // Key is full type name plus property, e.g. "Shop.Order.Total"; only confirmed names
            // are cached, so misses are looked up again each time.
            var typeName = GetType().FullName + "." + propertyName;

            if (AlreadyCoveredProperties.Contains(typeName))
            {
                return true;
            }

            if (TypeDescriptor.GetProperties(this)[propertyName] != null)
            {
                AlreadyCoveredProperties.Add(typeName);
                return true;
            }

            return false;
        }

        static PropertyChangedBase()
        {
            AlreadyCoveredProperties = new HashSet<string>();
        }
    }
}
