/*
 * An immutable value naming a property together with the entity type and entity property it maps
 * to. Equality compares all three parts, so two separately built mappings with the same parts
 * count as equal, as dictionary keys for example. GetHashCode maps null or whitespace-only names
 * to 0. This keeps hashes consistent with Equals, because equal mappings still hash alike.
 */
using System;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;

namespace Dalsario.GeneExpressionPlugin.Common.PropertyMapping
{
    public sealed class ExtendedPropertyMapping
    {
        #region Fields

        private readonly string _propertyName;
        private readonly Type _entityType;
        private readonly string _entityPropertyName;

        #endregion

        #region Constructor

        public ExtendedPropertyMapping(string propertyName, Type entityType, string entityPropertyName)
        {
            _propertyName = propertyName;
            _entityType = entityType;
            _entityPropertyName = entityPropertyName;
        }

        #endregion

        #region Properties

        public string PropertyName
        {
            get { return _propertyName; }
        }

        public Type EntityType
        {
            get { return _entityType; }
        }

        public string EntityPropertyName
        {
            get { return _entityPropertyName; }
        }

        #endregion

        #region Public Methods

        #region Overrides of Object

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
            {
                return false;
            }

            // The class is sealed, so the as-cast accepts only exact ExtendedPropertyMapping
            // instances.
            var mapping = obj as ExtendedPropertyMapping;
            if (mapping == null)
            {
                return false;
            }

            return Equals(mapping);
        }

        private bool Equals(ExtendedPropertyMapping other)
        {
            // The static string.Equals compares ordinally and accepts null on either side, so two
            // null names are equal.
            return string.Equals(_propertyName, other._propertyName) 
                && EntityType == other.EntityType 
                && string.Equals(EntityPropertyName, other.EntityPropertyName);
        }

        public override int GetHashCode()
        {
            int hashCode = (string.IsNullOrWhiteSpace(PropertyName) ? 0 : PropertyName.GetHashCode());
            // Unchecked lets the multiply-by-397 steps wrap on overflow instead of throwing in a
            // checked build; for example, a null PropertyName starts at 0, so the second step
            // yields just the type's hash.
            unchecked
            {
                hashCode = (hashCode * 397) ^ (EntityType != null
					? EntityType.GetHashCode()
					: 0);
                hashCode = (hashCode * 397) ^ (string.IsNullOrWhiteSpace(EntityPropertyName) ? 0 : EntityPropertyName.GetHashCode());
            }
            return hashCode;
        }

        #endregion

        #endregion
    }
}
