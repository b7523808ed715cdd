namespace Ralsatra.ApplicationFramework.Presentation.Environments
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Base class for all environment view models.
    /// </summary>
    /// <seealso cref="IEnvironmentViewModel" />
    [SuppressMessage("Microsoft.Design", "CA1063", Justification = "OL: The IDisposable interface is implemented in the base class.")]
    public abstract class EnvironmentViewModelBase : ViewModelBase, IEnvironmentViewModel
    {
        #region Fields

        /// <summary>
        /// Created in OnPrepare and disposed and cleared in OnRelease, so it is null before the
        /// first prepare and after release.
        /// </summary>
        private IEnvironmentPreviewViewModel previewViewModel;

        /// <summary>
        /// Must be set before OnPrepare runs, which invokes it without a null check; a null getter
        /// or a type that does not implement IEnvironmentPreviewViewModel makes preparation throw.
        /// </summary>
        private Func<Type> associatedPreviewViewModelTypeGetter;

        private ApplicationEnvironment applicationEnvironment;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EnvironmentViewModelBase" /> class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        protected EnvironmentViewModelBase(IUnityContainer container)
            : base(container)
        {
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Gets or sets a request for the type of the associated preview view model.
        /// </summary>
        /// <value>
        /// The type of the preview view model.
        /// </value>
        public Func<Type> GetAssociatedPreviewViewModelType
        {
            get 
            {
                return this.associatedPreviewViewModelTypeGetter;
            }

            set
            {
                this.associatedPreviewViewModelTypeGetter = value;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Called just before view and view model are to be set up (i.e. before first <see cref="IViewModel.Prepare" /> call is issued); the case is met when
        /// view model is accessed for the first time (e.g. when set as a DataContext and view's invokation of <see cref="IViewModel.Prepare" /> method is awaited).
        /// </summary>
        /// <remarks>
        /// This call is performed automatically by <see cref="IViewModel.Prepare" /> call - thus, when overriding it, call parent method first by calling <see cref="OnPrepare" />.
        /// </remarks>
        protected override void OnPrepare()
        {
            // The preview is resolved from the container on every prepare, so each prepare/release
            // cycle gets the instance the container's registration yields for that type, not a
            // cached one.
            this.previewViewModel = (IEnvironmentPreviewViewModel)this.Container.Resolve(this.GetAssociatedPreviewViewModelType());
            // The display name is copied once here, so later changes to this view model's
            // DisplayName are not passed on to the preview.
            this.previewViewModel.DisplayName = this.DisplayName;
            this.previewViewModel.HostEnvironmentViewModel = this;
            // Name and host must be set before Prepare so the preview sees them during its own
            // setup; it shares this view model's scoped region manager rather than getting its
            // own.
            this.previewViewModel.Prepare(this.ScopedRegionManager);
            this.previewViewModel.Activate();
        }

        /// <summary>
        /// Called when view and view model are to be released (i.e. right before <see cref="IViewModel.Release" /> will finish executing).
        /// </summary>
        /// <remarks>
        /// This call is performed automatically by <see cref="IViewModel.Release" /> call - thus, when overriding it, call parent method first by calling <see cref="OnRelease" />.
        /// </remarks>
        protected override void OnRelease()
        {
            // The base release runs first, while the preview is still attached, so base handling
            // still sees a live PreviewViewModel.
            base.OnRelease();
            // The back reference is cleared before disposal so the disposed preview no longer
            // holds this environment.
            this.previewViewModel.HostEnvironmentViewModel = null;
            this.previewViewModel.Dispose();
            // Release without an earlier prepare throws here, because previewViewModel is still
            // null.
            this.previewViewModel = null;
        }
        #endregion Methods

        /// <summary>
        /// Gets the preview view model.
        /// </summary>
        /// <value>
        /// The preview view model.
        /// </value>
        public IEnvironmentPreviewViewModel PreviewViewModel
        {
            get { return this.previewViewModel; }
        }

        /// <summary>
        /// Gets the application environment.
        /// </summary>
        /// <value>
        /// The application environment.
        /// </value>
        public ApplicationEnvironment ApplicationEnvironment
        {
            get { return this.applicationEnvironment; }
            set { this.applicationEnvironment = value; }
        }
    }
}
