/*
 * Abstract view-model base that maps its own properties to entity properties and shows entity
 * validation errors on the view model. OnPrepare subscribes to ValidationChangedEvent on the UI
 * thread with a weak subscriber reference, keeping only events that touch one of
 * InterestedObjects, and then builds PropertiesMapping by reflection. OnRelease removes that
 * subscription. When the event arrives, each interested object is validated, and results whose key
 * matches a mapped entity property are reissued against this view model under the mapped property
 * name. OnDataChanged uses the same mapping to raise property-change notifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.Events;
using Dalsario.TargetDetectionPlugin.Common.PropertyMapping;
using Dalsario.TargetDetectionPlugin.Wizard.Events;

namespace Dalsario.TargetDetectionPlugin.Common
{
    [HasSelfValidation]
    public abstract class DalsarioViewModelBase : ViewModelBase
    {
        protected DalsarioViewModelBase(IUnityContainer container, IEventAggregator eventAggregator)
               : base(container)
        {
            Aggregator = eventAggregator;
        }

        protected IList<ExtendedPropertyMapping> PropertiesMapping { get; private set; }

        protected IEventAggregator Aggregator { get; private set; }

        protected override void OnPrepare()
        {
            base.OnPrepare();
            // The filter drops events whose changed objects include none of InterestedObjects, so
            // OnValidationChanged runs only for relevant data.
            Aggregator.GetEvent<ValidationChangedEvent>().Subscribe(OnValidationChanged,
                  ThreadOption.UIThread,
                  false,
                  args =>
                  args.DataChangedObjects.Any(changedObject => InterestedObjects.Contains(changedObject)));

            GeneratePropertyMapping();
        }

        protected override void OnRelease()
        {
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
            // Every public property, including inherited ones, gets exactly one mapping entry, so
            // PropertiesMapping has one entry per reflected property.
            var properties = GetType().GetProperties().ToList();
            foreach (PropertyInfo property in properties)
            {
                var attributes = property.GetCustomAttributes(typeof(PropertyMappingAttribute), true);
                if (attributes.Any())
                {
                    // Only the first PropertyMappingAttribute on a property is used.
                    var attribute = (PropertyMappingAttribute)attributes[0];
                    PropertiesMapping.Add(new ExtendedPropertyMapping(property.Name, attribute.EntityType, attribute.EntityPropertyName));
                }
                else
                {
                    // Without the attribute, the property maps to an entity property of its own
                    // name with a null EntityType, which matches any entity type. For example, an
                    // unmarked property Range matches entity key "Range".
                    PropertiesMapping.Add(new ExtendedPropertyMapping(property.Name, null, property.Name));
                }
            }
        }

        protected abstract IReadOnlyCollection<ValidationBase> InterestedObjects { get; }

        protected virtual void OnDataChanged(DataChangedEventArgs eventArgs)
        {
            foreach (ChangedObject changedObject in eventArgs.DataChangedObjects)
            {
                foreach (var parameter in changedObject.Parameters)
                {
                    // Only the first mapping whose entity property name matches is notified. If
                    // two view-model properties map to the same entity name, only the earlier one
                    // raises PropertyChanged.
                    var affectedProperty = 
                        PropertiesMapping.FirstOrDefault(prop => prop.EntityPropertyName == parameter.ToString());
                    if (affectedProperty != null)
                    {
                        OnPropertyChanged(affectedProperty.PropertyName);
                    }
                }
            }
        }

        private void OnValidationChanged(ValidationChangedEventArgs eventArgs)
        {
            AttachValidationOfInterestedObjects();
        }

        protected virtual void AttachValidationOfInterestedObjects()
        {
            ValidationResults results = new ValidationResults();

            foreach (ValidationBase interestedObject in InterestedObjects)
            {
                AttachObjectValidation(interestedObject, results);
            }

            // Passing null when no errors were collected clears any earlier external validation
            // result.
            SetExternalValidationResult(this, results.Count > 0 ? results : null);
            // Raising a change for "Self" makes bindings on the whole view model re-read its
            // validation state.
            OnPropertyChanged("Self");
        }

        protected virtual void AttachObjectValidation(ValidationBase targetObject, ValidationResults results)
        {
            var objectValidationResults = targetObject.Validate();

            foreach (ValidationResult validationResult in objectValidationResults)
            {
                var affectedProperty =
                        PropertiesMapping.FirstOrDefault(prop => prop.EntityPropertyName == validationResult.Key && (prop.EntityType == null || prop.EntityType == targetObject.GetType()));

                if (affectedProperty != null)
                {
                    bool validateByType = true;
                    if (affectedProperty.EntityType != null)
                    {
                        validateByType = affectedProperty.EntityType == targetObject.GetType();
                    }
                    if (validateByType)
                    {
                        var result = new ValidationResult(
                            validationResult.Message, this, affectedProperty.PropertyName, null, null);
                        results.AddResult(result);
                    }
                }
            }
        }
    }
}
