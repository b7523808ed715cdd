namespace Dalsario.TargetDetectionPlugin.Common.Infrastructure.DataTypes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Microsoft.Practices.EnterpriseLibrary.Validation;

    using Ralsatra.ApplicationFramework.Foundation.Model;

    using Dalsario.TargetDetectionPlugin.Common.PropertyMapping;

    /// <summary>
    /// Object model base class that contains container objects for better MVVM separation regarding validation.
    /// </summary>
    [Serializable]
    public abstract class ContainerBase : ObjectModelBase
    {
        /// <summary>
        /// Container to store property mapping from view model (property) to underlying entity (entity property). Is
        /// initialized when object is instantiated (see constructor).
        /// It is created based on the PropertyMappingAttribute as found by <see cref="GeneratePropertyMapping" />
        /// </summary>
        private IList<ExtendedPropertyMapping> propertiesMapping;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContainerBase" /> class. 
        /// </summary>
        protected ContainerBase()
        {
            // The mapping is built here, before any derived constructor body runs, so an
            // AddCustomMapping override must not rely on fields that the derived constructor sets.
            this.GeneratePropertyMapping();
        }

        #region Public abstract members

        /// <summary>
        /// Gets list of <see cref="ObjectModelBase"/> entities which map the properties of the VM-classes to the entity properties
        /// </summary>
        public abstract IList<ObjectModelBase> Entities { get; } 
        #endregion

        #region Protected properties

        /// <summary>
        /// Gets or sets a container to store property mapping from view model (property) to underlying entity (entity property).
        /// It is created based on the PropertyMappingAttribute
        /// </summary>
        protected IList<ExtendedPropertyMapping> PropertiesMapping
        {
            get
            {
                return this.propertiesMapping;
            }

            private set
            {
                this.propertiesMapping = value;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Used to trigger updates of the local object's and the underlying entities' validation based on the
        /// <see cref="ExtendedPropertyMapping" /> definition inside the container
        /// </summary>
        public void UpdateValidation()
        {
            // Messages from every entity are collected into one set that is attached to this
            // container, so the view sees entity errors under its own property names.
            ValidationResults combinedValidationResults = new ValidationResults();
            foreach (var entity in this.Entities)
            {
                foreach (var validationResult in entity.Validate())
                {
                    // Only the first mapping whose entity property name matches the result key is
                    // used; if several view properties map to the same entity property, the later
                    // ones get no message here.
                    ExtendedPropertyMapping property = this.PropertiesMapping.FirstOrDefault(prop => prop.EntityPropertyName == validationResult.Key);
                    // Results with a key that no mapping covers are dropped and never reach the
                    // view.
                    if (property != null)
                    {
                        bool isValidType = true;

                        // Check if entity type is set to determine propagation of validation
                        if (property.EntityType != null)
                        {
                            // When the mapping names an entity type, the result is passed on only
                            // if the entity's runtime type is exactly that type; a subclass does
                            // not match.
                            isValidType = property.EntityType == entity.GetType();
                        }

                        if (isValidType)
                        {
                            // A message is added only once per view property, even when several
                            // entities report the same text for it.
                            if (!combinedValidationResults.Any(x => x.Key == property.PropertyName && x.Message == validationResult.Message))
                            {
                                // The result is re-targeted to this container and the view
                                // property name, so binding errors show on the view model rather
                                // than on the entity.
                                var entityValidationMessage = new ValidationResult(validationResult.Message, this, property.PropertyName, null, null);
                                combinedValidationResults.AddResult(entityValidationMessage);
                            }
                        }
                    }
                }
            }

            // Update container validation results by assigning default null value for no validation issues
            this.SetExternalValidationResult(this, combinedValidationResults.Count == 0 ? null : combinedValidationResults);
        }

        /// <summary>
        /// Perform property changed signaling for view model bound UI.
        /// Only for outside usage as otherwise released UI fires <see cref="ObjectModelBase.OnAnyPropertyChanged" />,
        /// which triggers false validation update.
        /// </summary>
        /// <param name="propertyName">Property to trigger repaint (can be more than one if validation of another property
        /// needs updated)</param>
        public virtual void RaisePropertyChanged(IList<string> propertyName)
        {
            foreach (string property in propertyName)
            {
                // The name given is an entity property name; it is translated to every view
                // property mapped to it, so a name with no mapping raises nothing.
                IEnumerable<string> validPropertyNames = this.ValidPropertyName(property);
                foreach (var validPropertyName in validPropertyNames)
                {
                    this.OnPropertyChanged(validPropertyName);
                }
            }

            // Update container level validation
            this.UpdateValidation();
        }

        #endregion

        #region Private Methods
        private IEnumerable<string> ValidPropertyName(string propertyName)
        {
            // Lazy query: it is evaluated while the caller iterates, against the mapping as it is
            // at that moment.
            return this.PropertiesMapping.Where(prop => prop.EntityPropertyName == propertyName).Select(x => x.PropertyName);
        }

        /// <summary>
        /// Uses reflection to find the PropertyMappingAttribute to generate the property mapping for the container
        /// </summary>
        private void GeneratePropertyMapping()
        {
            // Custom mappings are placed first, so FirstOrDefault in UpdateValidation prefers them
            // over attribute or default mappings for the same entity property.
            this.PropertiesMapping = new List<ExtendedPropertyMapping>(this.AddCustomMapping());

            // Every public property, including inherited ones, gets a mapping; those without the
            // attribute map to an entity property of the same name.
            var properties = this.GetType().GetProperties().ToList();
            foreach (var property in properties)
            {
                object[] att = property.GetCustomAttributes(typeof(PropertyMappingAttribute), true);
                if (att.Any())
                {
                    // Only the first attribute is used if more than one is found.
                    PropertyMappingAttribute customAtt = (PropertyMappingAttribute)att[0];

                    this.PropertiesMapping.Add(new ExtendedPropertyMapping(property.Name, customAtt.EntityType, customAtt.EntityPropertyName));
                }
                else
                {
                    this.PropertiesMapping.Add(new ExtendedPropertyMapping(property.Name, null, property.Name));
                }
            }
        }

        /// <summary>
        /// Should be overridden in containers, which can't use the property mapping attributes because they define, e.g. virtual properties.
        /// </summary>
        protected virtual IEnumerable<ExtendedPropertyMapping> AddCustomMapping()
        {
            return new List<ExtendedPropertyMapping>();
        }
        #endregion
    }
}
