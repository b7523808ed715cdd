using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.Infrastructure.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;

namespace Dalsario.Process.Services
{
    public partial class ExperimentPropertyChangedRegistrationService : ServiceBase, IExperimentPropertyChangedRegistrationService
    {
        /// <summary>
        /// The change handlers built in SetPropertyChangedCallbacks are kept in fields so that
        /// DeregisterObservedObjects can unsubscribe with the same delegate instances.
        /// </summary>
        private PropertyChangedCallCallback propertyChangedCallback;
        private CollectionChangedCallback collectionChangedCallback;
		private readonly IUnityContainer unityContainer;
        private IExperimentController experimentController;
        private Dalsario.ObjectModel.Experiment.Experiment experiment;
        private PropertyChangedEventHandler notifyPropertyChanged;
        private NotifyCollectionChangedEventHandler collectionChanged;
        
        public ExperimentPropertyChangedRegistrationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IUnityContainer container) : base(eventAggregator, logger)
        {
			this.unityContainer = container;
        }
        
        /// <summary>
		/// Gets or sets the experiment.
		/// </summary>
        public Dalsario.ObjectModel.Experiment.Experiment Experiment 
        {
            get { return this.experiment; }
            set { this.experiment = value; }
        }

		[SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "experimentController", Justification = "RC: Conflict with CA1725.")]
        public void SetExperimentController(IExperimentController experimentController) 
        { 
            this.experimentController = experimentController;
        }
        
		[SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "experiment", Justification = "RC: Conflict with CA1725.")]
        public void RegisterExperimentTree(Dalsario.ObjectModel.Experiment.Experiment experiment)
        {
            // This must run before any RegisterProperty call, because subscribing with a null
            // handler adds nothing. It reads experimentController, so SetExperimentController must
            // be called first.
            this.SetPropertyChangedCallbacks();

            // Registers the experiment (root) object.
            this.RegisterProperty(experiment, false);

            // Recursively registers all observable objects in experiment tree.                
            this.RegisterPropertyTreeRecursive(experiment);
        }

        /// <summary>
        /// Walks the public properties of parent and subscribes to every ObjectModelBase and
        /// observable collection it can reach. Only properties declared by a type whose full name
        /// contains "DALSARIO.PROCESS", in any letter case, are followed. Recursion does not check
        /// ObservedObjects, so an object reachable by several paths is walked once per path; only
        /// the subscription is deduplicated.
        /// </summary>
        public void RegisterPropertyTreeRecursive<T>(T parent)
        {
			// RC: Reflect ALL properties of any class in namespace Dalsario.Process
			PropertyInfo[] properties = parent.GetType().GetProperties();
			foreach (var property in properties)
			{
				if (property.DeclaringType.FullName.ToUpperInvariant().Contains("DALSARIO.PROCESS"))
				{
					// Any DesignerSerializationVisibility attribute counts, whatever its value. A
					// tagged property is recorded under its parent object in
					// ObjectsWithIgnoredProperties and is never descended into.
					bool hasDesignerSerializationVisibility = property.GetCustomAttributes(false).OfType<DesignerSerializationVisibilityAttribute>().Any();
					if (hasDesignerSerializationVisibility)
					{
						// RC: Skip the properties tagged as to be ignored for logging
						if (!this.experimentController.ObjectsWithIgnoredProperties.ContainsKey(parent))
						{
							this.experimentController.ObjectsWithIgnoredProperties.Add(parent, new ObservableCollection<string>());
						}
						if (!this.experimentController.ObjectsWithIgnoredProperties[parent].Contains(property.Name))
						{
							this.experimentController.ObjectsWithIgnoredProperties[parent].Add(property.Name);
						}
					}
					// RC: Don't skip from collection registration if the property has no DesignerSerializationVisibility attribute
					if (!hasDesignerSerializationVisibility)
					{
					// Types are matched by name substring, so a collection type whose name lacks
					// these words is treated as a plain property. The value must not be null,
					// because RegisterProperty dereferences it.
					if (property.PropertyType.Name.Contains("ObservableCollection") || property.PropertyType.Name.Contains("ObservableDictionary"))
					{
						var collection = property.GetValue(parent, null);
						var iObservableCollection = collection as INotifyCollectionChanged;
						
						// Register the collection itself.
						this.RegisterProperty(iObservableCollection, true);

						// If the collection is an observable collection.
						if (property.PropertyType.Name.Contains("ObservableCollection"))
						{
							var list = collection as IList;
							// OfType skips null items and items that are not ObjectModelBase, so
							// lists of strings or numbers are registered only as collections.
							var experimentObjects = list.OfType<ObjectModelBase>();
                            
							// Register the items in the collection.
							// After that, recursively register properties of those items.
							foreach (var experimentObject in experimentObjects)
							{
								this.RegisterProperty(experimentObject, false);
								this.RegisterPropertyTreeRecursive(experimentObject);
							}
						}
						else
						{
                            // Dictionary keys and values are both walked. Keys are followed only
                            // when they are ObjectModelBase.
                            var dict = collection as IDictionary;
                            if (dict != null)
                            {
                                var keysList = dict.Keys;
                                var keyExperimentObjects = keysList.OfType<ObjectModelBase>();

                                // Register the keys in the dictionary.
                                // After that, recursively register properties of those items.
                                foreach (var keyExperimentObject in keyExperimentObjects)
                                {
                                    this.RegisterProperty(keyExperimentObject, false);
                                    this.RegisterPropertyTreeRecursive(keyExperimentObject);
                                }

                                var vals = dict.Values;
                                // There will either be ObservableValues or ObservableCollection
                                foreach (var val in vals)
                                {
                                    // An IList value is handled as a nested collection and must
                                    // also implement INotifyCollectionChanged. Any other value is
                                    // followed only if it is an ObjectModelBase.
                                    var valuesList = val as IList;
                                    if (valuesList == null)
                                    {
                                        var valueExperimentObject = val as ObjectModelBase;
                                        if (valueExperimentObject != null)
                                        {
                                            this.RegisterProperty(valueExperimentObject, false);
                                            this.RegisterPropertyTreeRecursive(valueExperimentObject);
                                        }
                                    }
                                    else
                                    {
                                        var iValObservableCollection = val as INotifyCollectionChanged;

                                        // Register the collection itself.
                                        this.RegisterProperty(iValObservableCollection, true);

                                        var valExperimentObjects = valuesList.OfType<ObjectModelBase>();
                                        
                                        // Register the items in the collection.
                                        // After that, recursively register properties of those items.
                                        foreach (var experimentObject in valExperimentObjects)
                                        {
                                            this.RegisterProperty(experimentObject, false);
                                            this.RegisterPropertyTreeRecursive(experimentObject);
                                        }
                                    }
                                }
                            }
						}
					}
					else
					{
						// Plain properties holding strings, numbers, null or non-model objects are
						// ignored.
						var o = property.GetValue(parent, null);
						var experimentObject = o as ObjectModelBase;
						if (experimentObject != null)
						{
							this.RegisterProperty(experimentObject, false);
							this.RegisterPropertyTreeRecursive(experimentObject);
						}
					}
					}
				}
			}
        }
        
        /// <summary>
        /// Removes all the callbacks from the observable object.
        /// </summary>
        /// <example>experiment.PropertyChanged -= this.experiment.SetExperimentHasChanged;</example>
        public void DeregisterObservedObjects()
        {
            // Handlers are removed using the current delegates. If RegisterExperimentTree has run
            // again since these objects were subscribed, the old subscriptions stay attached.
            foreach (var experimentMember in this.experimentController.ObservedObjects)
            {
                var experimentObject = experimentMember as ObjectModelBase;
                if (experimentObject != null)
                {
                    experimentObject.PropertyChanged -= this.notifyPropertyChanged;
                }
                else
                {
                    var experimentList = experimentMember as INotifyCollectionChanged;
                    if (experimentList != null)
                    {
                        experimentList.CollectionChanged -= this.collectionChanged;
                    }
                }
            }

            // Clearing is required so that the next registration subscribes everything again;
            // RegisterProperty skips objects already in this list.
            this.experimentController.ObservedObjects.Clear();
        }

        /// <summary>
        /// Registers a new PropertyChanged callback to the given observable object.
        /// </summary>
        /// <param name="objectModel">Observable object to be registered.</param>
        /// <param name="regCollection">True in case of subscribing a collection object.</param>
        private void RegisterProperty(object objectModel, bool regCollection)
        {
            // Guarantee that no object is registered twice. This can occur if e.g. the same channel is added to different pages.
            if (!this.experimentController.ObservedObjects.Contains(objectModel))
            {
                // When regCollection is false, objectModel must be an ObjectModelBase; when it is
                // true, objectModel must implement INotifyCollectionChanged.
                if (!regCollection)
                {
                    //set the callback for the specific object model
                    var oModelBase = objectModel as ObjectModelBase;
                    oModelBase.PropertyChanged += this.notifyPropertyChanged;
                    this.experimentController.ObservedObjects.Add(oModelBase);
                }
                else
                {
                    //set the collection changed to register to added and removed objects
                    var iCollection = objectModel as INotifyCollectionChanged;
                    iCollection.CollectionChanged += this.collectionChanged;
                    this.experimentController.ObservedObjects.Add(iCollection);
                }
            }
        }

        /// <summary>
        /// Sets the handler method when changes occur in the experiment.
        /// </summary>
        private void SetPropertyChangedCallbacks()
        {
            // Each call creates new delegates, so the handlers held by previously subscribed
            // objects no longer match these fields.
            this.propertyChangedCallback = new PropertyChangedCallCallback(this.experimentController.SetExperimentHasChanged);
            this.collectionChangedCallback = new CollectionChangedCallback(this.experimentController.ExperimentCollectionHasChanged);

            this.notifyPropertyChanged = new PropertyChangedEventHandler(this.propertyChangedCallback.Invoke);
            this.collectionChanged = new NotifyCollectionChangedEventHandler(this.collectionChangedCallback.Invoke);
        }
    }
}
