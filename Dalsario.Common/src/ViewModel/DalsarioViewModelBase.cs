using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Common.Events;

namespace Dalsario.Common.ViewModel
{
    /// <summary>
    /// Base of the view models that show the validation of the objects they edit
    /// (<see cref="InterestedObjects"/>): their validation results are attached to this view model under
    /// the same property names, when it is prepared and whenever one of them changes.
    /// </summary>
    public abstract class DalsarioViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DalsarioViewModelBase"/> class.
        /// </summary>
        /// <param name="container">The Unity container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        protected DalsarioViewModelBase(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container)
        {
            this.EventAggregator = eventAggregator;
        }

        /// <summary>
        /// Gets the event aggregator.
        /// </summary>
        protected IEventAggregator EventAggregator { get; private set; }

        /// <summary>
        /// Gets the objects whose validation this view model shows.
        /// </summary>
        protected abstract IReadOnlyCollection<ValidationBase> InterestedObjects { get; }

        /// <inheritdoc />
        protected override void OnPrepare()
        {
            base.OnPrepare();
            this.EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Subscribe(
                this.OnInterestedObjectsChanged,
                ThreadOption.UIThread,
                false,
                args => args.DataChangedObjects.Any(changedObject => this.IsInterestedObject(changedObject.Entity)));
            this.AttachValidationOfInterestedObjects();
        }

        /// <inheritdoc />
        protected override void OnRelease()
        {
            this.EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Unsubscribe(this.OnInterestedObjectsChanged);
            base.OnRelease();
        }

        private bool IsInterestedObject(object entity)
        {
            var interestedObjects = this.InterestedObjects;
            return interestedObjects != null && interestedObjects.Any(o => ReferenceEquals(o, entity));
        }

        private void OnInterestedObjectsChanged(DataChangedEventArgs args)
        {
            this.AttachValidationOfInterestedObjects();
        }

        private void AttachValidationOfInterestedObjects()
        {
            var results = new ValidationResults();
            foreach (var interestedObject in this.InterestedObjects ?? Enumerable.Empty<ValidationBase>())
            {
                foreach (var result in interestedObject.Validate())
                {
                    results.AddResult(new ValidationResult(result.Message, this, result.Key, null, null));
                }
            }

            this.SetExternalValidationResult(this, results.Count > 0 ? results : null);
        }
    }
}
