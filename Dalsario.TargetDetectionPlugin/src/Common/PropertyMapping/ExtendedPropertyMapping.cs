using System;

namespace Dalsario.TargetDetectionPlugin.Common.PropertyMapping
{
    /// <summary>
    /// Class for mapping properties to internal data structuree.
    /// </summary>
    public sealed class ExtendedPropertyMapping
    {
        /// <summary>
        /// All three values are fixed at construction, so the hash stays stable while an instance
        /// is used as a dictionary key.
        /// </summary>
        private readonly string _propertyName;
        private readonly Type _entityType;
        private readonly string _entityPropertyName;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedPropertyMapping"/> class.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="entityType">Type of the entity.</param>
        /// <param name="entityPropertyName">Name of the entity property.</param>
        public ExtendedPropertyMapping(string propertyName, Type entityType, string entityPropertyName)
        {
            _propertyName = propertyName;
            _entityType = entityType;
            _entityPropertyName = entityPropertyName;
        }

        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        /// <value>The name of the property.</value>
        public string PropertyName
        {
            get { return _propertyName; }
        }

        /// <summary>
        /// Gets the type of the entity.
        /// </summary>
        /// <value>The type of the entity.</value>
        public Type EntityType
        {
            get { return _entityType; }
        }

        /// <summary>
        /// Gets the name of the entity property.
        /// </summary>
        /// <value>The name of the entity property.</value>
        public string EntityPropertyName
        {
            get { return _entityPropertyName; }
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object"/> is equal to the current <see cref="ExtendedPropertyMapping"/>.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> to compare with the current <see cref="ExtendedPropertyMapping"/>.</param>
        /// <returns>
        /// true if the specified <see cref="Object"/> is equal to the current <see cref="ExtendedPropertyMapping"/>; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
            {
                return false;
            }

            var other = obj as ExtendedPropertyMapping;
            if (other == null)
            {
                return false;
            }

            return Equals(other);
        }

        private bool Equals(ExtendedPropertyMapping other)
        {
            // Names compare ordinally and case-sensitively, and types compare by identity. Two
            // nulls count as equal in each position.
            return string.Equals(_propertyName, other._propertyName) && EntityType == other.EntityType && string.Equals(EntityPropertyName, other.EntityPropertyName);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // Null, empty and blank names all hash to 0. Equal instances still hash equal, but
                // different blank names collide.
                var result = string.IsNullOrWhiteSpace(PropertyName) ? 0 : PropertyName.GetHashCode();
                // Each field is multiplied by 397 and xor-ed in, in a fixed order, and unchecked
                // lets overflow wrap. Example: a name hash of 1, a type hash of 2 and a blank
                // entity name give (1*397)^2 = 399, then 399*397 ^ 0 = 158403.
                result = (result * 397) ^ (EntityType != null ? EntityType.GetHashCode() : 0);
                result = (result * 397) ^ (string.IsNullOrWhiteSpace(EntityPropertyName) ? 0 : EntityPropertyName.GetHashCode());
                return result;
            }
        }
    }
}
