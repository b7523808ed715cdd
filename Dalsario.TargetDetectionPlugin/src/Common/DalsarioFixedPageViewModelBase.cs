using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
using Dalsario.TargetDetectionPlugin.Common.Events;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.PropertyMapping;
using Dalsario.TargetDetectionPlugin.Wizard.Events;

namespace Dalsario.TargetDetectionPlugin.Common
{
	[HasSelfValidation]
	public abstract partial class DalsarioFixedPageViewModelBase : FixedPageViewModelBase
	{
		#region Fields

		/// <summary>
		/// Entities whose validation results are shown on this page; a validation change on any one
		/// of them re-validates the whole set, and it starts empty.
		/// </summary>
		private IReadOnlyCollection<ValidationBase> interestedObjects;

		/// <summary>
		/// Each container whose entities include a changed object has UpdateValidation called on it
		/// when validation changes.
		/// </summary>
		private IEnumerable<ContainerBase> containers;

		/// <summary>
		/// Built in OnPrepare and null before then, so OnDataChanged and AttachObjectValidation
		/// rely on OnPrepare having run.
		/// </summary>
		private IList<ExtendedPropertyMapping> propertiesMapping;

		private IEventAggregator aggregator;

		#endregion

		#region Constructors

		protected DalsarioFixedPageViewModelBase(IUnityContainer container, IEventAggregator eventAggregator)
			: base(container)
		{
			this.Aggregator = eventAggregator;
			this.InterestedObjects = new Collection<ValidationBase>();
			this.Containers = new List<ContainerBase>();
		}

		#endregion

		#region Properties

		protected virtual IReadOnlyCollection<ValidationBase> InterestedObjects
		{
			get
			{
				return this.interestedObjects;
			}

			private set
			{
				this.interestedObjects = value;
			}
		}

		protected virtual IEnumerable<ContainerBase> Containers
		{
			get
			{
				return this.containers;
			}

			private set
			{
				this.containers = value;
			}
		}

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

		protected IEventAggregator Aggregator
		{
			get
			{
				return this.aggregator;
			}

			private set
			{
				this.aggregator = value;
			}
		} 
		#endregion

		#region Methods

		protected override void OnPrepare()
		{
			base.OnPrepare();
			// The false argument keeps only a weak reference to this page, and handlers run on the
			// UI thread; OnRelease removes the subscription.
			this.Aggregator.GetEvent<ValidationChangedEvent>().Subscribe(
					this.OnValidationChanged,
					Microsoft.Practices.Composite.Events.ThreadOption.UIThread,
					false);

			// Generate the property to model property mapping map
			this.GeneratePropertyMapping();
		}

		protected override void OnRelease()
		{
			this.Aggregator.GetEvent<ValidationChangedEvent>().Unsubscribe(this.OnValidationChanged);
			base.OnRelease();
		}

		protected override bool IsValidationActive()
		{
			return true;
		}

		/// <summary>
		/// Every public property, including inherited ones, gets one entry: with
		/// PropertyMappingAttribute it maps to the given entity type and property name, otherwise
		/// to an entity property of the same name with no type filter.
		/// </summary>
		private void GeneratePropertyMapping()
		{
			this.PropertiesMapping = new List<ExtendedPropertyMapping>();
			List<PropertyInfo> properties = this.GetType().GetProperties().ToList<PropertyInfo>();
			foreach (PropertyInfo prop in properties)
			{
				var att = prop.GetCustomAttributes(typeof(PropertyMappingAttribute), true);
				if (att.Any())
				{
					PropertyMappingAttribute propMap = (PropertyMappingAttribute)att[0];
					this.PropertiesMapping.Add(new ExtendedPropertyMapping(prop.Name, propMap.EntityType, propMap.EntityPropertyName));
				}
				else
				{
					this.PropertiesMapping.Add(new ExtendedPropertyMapping(prop.Name, null, prop.Name));
				}
			}
		}

		/// <summary>
		/// For each changed parameter, only the first mapping whose entity property name equals the
		/// parameter's string raises PropertyChanged, so a second page property mapped to the same
		/// name is not notified.
		/// </summary>
		protected virtual void OnDataChanged(DataChangedEventArgs eventArgs)
		{
			foreach (var changedObject in eventArgs.DataChangedObjects)
			{
				foreach (var parameter in changedObject.Parameters)
				{
					ExtendedPropertyMapping prop = this.PropertiesMapping.FirstOrDefault(p => p.EntityPropertyName == parameter.ToString());
					if (prop != null)
					{
						this.OnPropertyChanged(prop.PropertyName);
					}
				}
			}
		}

		private void OnValidationChanged(ValidationChangedEventArgs eventArgs)
		{
			if (eventArgs.DataChangedObjects.Any(pair => this.InterestedObjects.Contains(pair)))
			{
				this.AttachValidationOfInterestedObjects();
			}

			foreach (var container in this.Containers)
			{
				// Container entities are cast to ValidationBase, so each must be of that type for
				// the check to run.
				if (container.Entities.Any(c => eventArgs.DataChangedObjects.Contains((ValidationBase)c)))
				{
					container.UpdateValidation();
				}
			}
		}

		/// <summary>
		/// Results of all interested objects are gathered into one set; an empty set is passed as
		/// null, which clears the page's external result before IsPageValid is re-raised.
		/// </summary>
		protected virtual void AttachValidationOfInterestedObjects()
		{
			ValidationResults results = new ValidationResults();
			foreach (var o in this.InterestedObjects)
			{
				this.AttachObjectValidation(o, results);
			}

			this.SetExternalValidationResult(this, results.Count > 0 ? results : null);
			this.OnPropertyChanged("IsPageValid");
		}

		protected virtual void AttachObjectValidation(ValidationBase targetObject, ValidationResults results)
		{
            ValidationResults localResults = targetObject.Validate();

			// Map the validation result property names to the page properties.
			foreach (ValidationResult validationResult in localResults)
			{
				// Only the first mapping with a matching key is checked, so if its entity type
				// differs, the result is dropped even when a later mapping would fit.
				ExtendedPropertyMapping prop = this.PropertiesMapping.FirstOrDefault(p => p.EntityPropertyName == validationResult.Key);
				if (prop != null)
				{
					bool match = true;

					if (prop.EntityType != null)
					{
						// The type must be equal, not derived: with EntityType Target, a result
						// keyed "Range" from a Target maps onto the page property, but one from a
						// Target subclass is dropped.
						match = prop.EntityType == targetObject.GetType();
					}

					if (match)
					{
						// The result targets this page under the page's property name, so the
						// error appears on the page property bound in the UI rather than on the
						// entity.
						ValidationResult result = new ValidationResult(validationResult.Message, this, prop.PropertyName, null, null);
						results.AddResult(result);
					}
				}
			}
		}

		#endregion
	}
}
