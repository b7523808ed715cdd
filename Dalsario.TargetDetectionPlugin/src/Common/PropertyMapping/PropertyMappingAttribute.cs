using System;

namespace Dalsario.TargetDetectionPlugin.Common.PropertyMapping
{
    /// <summary>
    /// The Property Mapping Attribute enables Resolution mapping to a business entity for all editable text boxes/combo boxs etc.in the system.
    /// The attribute associates the property to an entity, entity property name and the respecitve errors.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class PropertyMappingAttribute : Attribute
    {
        /// <summary>
        /// AllowMultiple = false lets a property map to only one entity property. Inherited = true
        /// carries the mapping to derived classes that override the property.
        /// </summary>
        private readonly Type _entityType;
        private readonly String _entityPropertyName;

        /// <summary>
        /// Property Mapping Attribute.
        /// </summary>
        /// <param name="entityType">Type of mapped entity.</param>
        /// <param name="entityPropertyName">Property name of mapped entity</param>
        public PropertyMappingAttribute(Type entityType, String entityPropertyName)
        {
            // Neither argument is validated. The property name is not checked against entityType
            // here, and nulls are kept as given.
            _entityType = entityType;
            _entityPropertyName = entityPropertyName;
        }


        /// <summary>
        /// Mapped Entity Type.
        /// </summary>
        public Type EntityType
        {
            get { return _entityType; }
        }

        /// <summary>
        /// Mapped Entity Property Name
        /// </summary>
        public String EntityPropertyName
        {
            get { return _entityPropertyName; }
        }
    }
}
