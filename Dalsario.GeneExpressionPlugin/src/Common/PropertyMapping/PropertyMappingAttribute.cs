/*
 * An attribute that marks a property with the entity type and entity property name it maps to.
 */
using System;

namespace Dalsario.GeneExpressionPlugin.Common.PropertyMapping
{
    /// <summary>
    /// It is allowed once per property and is inherited by overriding properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class PropertyMappingAttribute : Attribute
    {
        #region Fields

        private readonly Type _entityType;
        private readonly string _entityPropertyName;

        #endregion

        #region Constructor

        public PropertyMappingAttribute(Type entityType, string entityPropertyName)
        {
            // Both values are stored as given, without null checks.
            _entityType = entityType;
            _entityPropertyName = entityPropertyName;
        }
        #endregion

        #region Properties

        public Type EntityType
        {
            get { return _entityType; }
        }

        public string EntityPropertyName
        {
            get { return _entityPropertyName; }
        }

        #endregion
    }
}
