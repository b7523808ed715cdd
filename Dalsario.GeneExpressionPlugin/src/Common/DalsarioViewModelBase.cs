/*
 * Base for view models that map their own properties to entity properties and mirror entity
 * changes and validation errors onto them. OnPrepare subscribes to ValidationChangedEvent and
 * builds the property mapping by reflection; OnRelease unsubscribes. The mapping is then used both
 * to raise PropertyChanged for changed entity parameters and to re-key entity validation results
 * to view model property names. OnPrepare must run before OnDataChanged or the validation methods,
 * because PropertiesMapping is null until then.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.GeneExpressionPlugin.Common.Events;
using Dalsario.GeneExpressionPlugin.Common.PropertyMapping;
using Dalsario.GeneExpressionPlugin.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Dalsario.GeneExpressionPlugin.Common
{
    [HasSelfValidation]
    public abstract class DalsarioViewModelBase : ViewModelBase
    {
        #region Attributes

        private IList<ExtendedPropertyMapping> _propertiesMapping;
        private IEventAggregator _aggregator;

        #endregion Attributes

        #region Properties

        /// <summary>
        /// Servers as a property mapping between ViewModel Properties and EntityModel Properties
        /// Is generated on first start of an viewmodel
        /// </summary>
        protected IList<ExtendedPropertyMapping> PropertiesMapping { get => _propertiesMapping; private set => _propertiesMapping = value; }
        protected IEventAggregator Aggregator { get => _aggregator; private set => _aggregator = value; }
        /// <summary>
        /// Entity objects whose validation this view model reflects; both the subscription filter
        /// and OnValidationChanged test membership with Contains.
        /// </summary>
        protected abstract IReadOnlyCollection<ValidationBase> InterestedObjects { get; }

        #endregion Properties

        #region ctor

        protected DalsarioViewModelBase(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container)
        {
            Aggregator = (eventAggregator);
        }

        #endregion ctor

        protected override void OnPrepare()
        {
            base.OnPrepare();
            // The handler runs on the UI thread, and the false argument keeps only a weak
            // reference to the subscriber. The filter drops events whose changed objects include
            // none of InterestedObjects.
            Aggregator.GetEvent<ValidationChangedEvent>().Subscribe(OnValidationChanged, ThreadOption.UIThread, false, (args) => args.DataChangedObjects.Any(changedObject => InterestedObjects.Contains(changedObject)));

            // Init the propety mapping
            GeneratePropertyMapping();
        }

        protected override void OnRelease()
        {
            // Pairs with the subscription made in OnPrepare, so a released view model no longer
            // receives validation events.
            Aggregator.GetEvent<ValidationChangedEvent>().Unsubscribe(OnValidationChanged);
            base.OnRelease();
        }

        protected override bool IsValidationActive()
        {
            return true;
        }

        private void GeneratePropertyMapping()
        {
            PropertiesMapping = new List<ExtendedPropertyMapping>();

            // Uses the runtime type, so public properties declared by the derived view model are
            // mapped as well.
            List<PropertyInfo> properties = GetType().GetProperties().ToList();

            foreach (PropertyInfo p in properties)
            {
                // A property with PropertyMappingAttribute maps to the first attribute's entity
                // type and property name; any other property maps by its own name with a null
                // entity type, which matches entities of every type.
                var customAttributes = p.GetCustomAttributes(typeof(PropertyMappingAttribute), true);
                if (customAttributes.Any())
                {
                    var mapping = ((PropertyMappingAttribute)customAttributes[0]);
                    PropertiesMapping.Add(new ExtendedPropertyMapping(p.Name, mapping.EntityType, mapping.EntityPropertyName));
                }
                else
                {
                    PropertiesMapping.Add(new ExtendedPropertyMapping(p.Name, null, p.Name));
                }
            }
        }

        protected virtual void OnDataChanged(DataChangedEventArgs eventArgs)
        {
            foreach (ChangedObject changedObject in eventArgs.DataChangedObjects)
            {
                foreach (string parameter in changedObject.Parameters)
                {
                    // Only the first mapping with a matching entity property name is notified;
                    // parameters with no mapping are ignored.
                    var prop = PropertiesMapping.FirstOrDefault(p => p.EntityPropertyName == parameter.ToString());
                    if (prop != null)
                    {
                        OnPropertyChanged(prop.PropertyName);
                    }
                }
            }
        }

        private void OnValidationChanged(ValidationChangedEventArgs eventArgs)
        {
            // Let's see if our validation object got changed
            if (eventArgs.DataChangedObjects.Any(pair => InterestedObjects.Contains(pair)))
            {
                AttachValidationOfInterestedObjects();
            }
        }

        /// <summary>
        /// Attaches all validations of interested objects to the viewmodel
        /// </summary>
        protected virtual void AttachValidationOfInterestedObjects()
        {
            // Results from all interested objects are gathered into this one collection before
            // being applied together.
            ValidationResults results = new ValidationResults();

            foreach (ValidationBase targetObject in InterestedObjects)
            {
                AttachObjectValidation(targetObject, results);
            }

            // Passing null when no results were collected clears any earlier external errors.
            // CanClose is then re-raised so bindings re-read it after the validation state
            // changes.
            SetExternalValidationResult(this, results.Count > 0 ? results : null);
            OnPropertyChanged("CanClose");
        }

        /// <summary>
        /// Attaches a validationobject to the viewModel
        /// </summary>
        protected virtual void AttachObjectValidation(ValidationBase targetObject, ValidationResults results)
        {
            ValidationResults tempResult = targetObject.Validate();
            foreach (ValidationResult validationResult in tempResult)
            {
                // E.g. a result keyed "Name" from an entity of type T matches a mapping whose
                // EntityPropertyName is "Name" and whose EntityType is null or T. The error is
                // re-issued against this view model under the mapped property name, so bound
                // controls show it.
                var prop = PropertiesMapping.FirstOrDefault(p => p.EntityPropertyName == validationResult.Key && (p.EntityType == null || p.EntityType == targetObject.GetType()));
                if (prop != null)
                {
                    bool add = true;
                    if (prop.EntityType != null)
                    {
                        add = prop.EntityType == targetObject.GetType();
                    }

                    if (add)
                    {
                        ValidationResult vR = new ValidationResult(validationResult.Message, this, prop.PropertyName, null, null);
                        results.AddResult(vR);
                    }
                }
            }
        }
    }
}
