using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using ComponentModelDesignerProperties = System.ComponentModel.DesignerProperties;
using Microsoft.Practices.ServiceLocation;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Resources;
using static Ralsatra.ApplicationFramework.Presentation.Resources.LogMessages;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Ralsatra.Theme.AttachedProperties;
using Ralsatra.Theme.Bindings;
using System.Windows.Input;

namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    /// <summary>
    /// This is the base class for all standard views on desktop.
    /// </summary>
    public class MitavikViewBase : UserControl, IView
    {
        #region Data Members

        private IViewModel viewModel;
        private RoutedEventHandler errorEventhandler;
        private RoutedEventHandler sourceUpdatedEventhandler;
        private RoutedEventHandler focusLostEventhandler;
        private bool viewLoadedFirstTime;
        private IRalsatraLoggerFacade logger;

        private TextBox loggingDummyTextBox;
        private string loggingDummyTextBoxPath;
        private string loggingDummyTextBoxViewModelType;
        private string loggingDummyTextBoxValue;

        private EventHandler<ViewModelChangedEventArgs> previewViewModelChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MitavikViewBase"/> class.
        /// </summary>
        public MitavikViewBase()
        {
            Loaded += ViewBaseLoaded;
            Unloaded += ViewBaseUnloaded;
            IsVisibleChanged += ViewBaseIsVisibleChanged;
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Help, OnContextHelp, OnContextHelpCanExecute));
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Derived views override this to attach their own handlers to a new view model. It runs
        /// after the base handlers are attached.
        /// </summary>
        protected virtual void OnAddAllViewModelHandlers(IViewModel newViewModel)
        {
        }

        /// <summary>
        /// Derived views override this to detach what OnAddAllViewModelHandlers attached. It runs
        /// before the view model is replaced.
        /// </summary>
        protected virtual void OnReleaseAllViewModelHandlers(IViewModel oldViewModel)
        {
        }

        private void OnContextHelp(object sender, ExecutedRoutedEventArgs e)
        {
            var viewBase = sender as MitavikViewBase;
            if (viewBase == null)
            {
                return;
            }
            // The context and topic are read from attached properties on the view. The help
            // request is executed by the view model, and DataContext must be a ViewModelBase for
            // this cast to succeed.
            var helpCommandParameter = new HelpCommandParameter(ContextHelp.GetGlobalContext(viewBase),
                                                                ContextHelp.GetTopic(viewBase));
            ((ViewModelBase)DataContext).HelpCommand.Execute(helpCommandParameter);
        }

        protected virtual void OnContextHelpCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var viewBase = sender as MitavikViewBase;
            if (viewBase != null)
            {
                bool globalContextAvailable = !String.IsNullOrWhiteSpace(ContextHelp.GetGlobalContext(viewBase));
				bool topicAvailable = !String.IsNullOrWhiteSpace(ContextHelp.GetTopic(viewBase));
                // Help is offered only when both the global context and the topic are non-blank.
                e.CanExecute = topicAvailable && globalContextAvailable;
            }
            else
            {
                e.CanExecute = false;
            }
        }
        #endregion

        #region IMitavikView Members

        /// <summary>
        /// Gets or sets the View model. This is set in the XAML code of the view
        /// </summary>
        /// <value>The model.</value>
        public IViewModel ViewModel
        {
            get { return viewModel; }
            set
            {
                // If the same instance is assigned again, the handlers are not attached a second
                // time. The preview event and the DataContext assignment still run.
                bool reset = true;
                if ((viewModel != null))
                {
                    if (ReferenceEquals(viewModel, value))
                    {
                        reset = false;
                    }
                    else
                    {
                        // Handlers are detached from the outgoing view model before the field is
                        // replaced, so it no longer raises events into this view.
                        viewModel.ForceDataBindingSourceUpdate -= this.OnForceDataBindingSourceUpdate;
                        viewModel.FocusForBoundCommandRequested -= this.OnFocusForBoundCommandRequested;
                        viewModel.ScopedRegionManagerChanged -= this.OnScopedRegionManagerChanged;
                        viewModel.CommitPendingChangesRequested -= OnCommitPendingChangesRequested;
                        OnReleaseAllViewModelHandlers(viewModel);
                    }
                }

                // This is raised while the field still holds the old view model, so subscribers
                // get both the old and the new instance.
                OnPreviewViewModelChanged(viewModel, value);
                viewModel = value;

                // DataContext always follows ViewModel, including when ViewModel is set to null.
                DataContext = value;
                if (reset)
                {
                    if (viewModel != null)
                    {
                        viewModel.ForceDataBindingSourceUpdate += this.OnForceDataBindingSourceUpdate;
                        viewModel.FocusForBoundCommandRequested += this.OnFocusForBoundCommandRequested;
                        viewModel.ScopedRegionManagerChanged += this.OnScopedRegionManagerChanged;
                        viewModel.CommitPendingChangesRequested += OnCommitPendingChangesRequested;
                        OnAddAllViewModelHandlers(viewModel);
                    }
                }
            }
        }

        public event EventHandler<ViewModelChangedEventArgs> PreviewViewModelChanged
        {
            add { previewViewModelChanged += value; }
            remove { previewViewModelChanged -= value; }
        }

        private void OnPreviewViewModelChanged(IViewModel oldViewModel, IViewModel newViewModel)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the check and the call cannot cause a null call.
            EventHandler<ViewModelChangedEventArgs> handler = previewViewModelChanged;
            if (handler != null)
                handler(this, new ViewModelChangedEventArgs(oldViewModel, newViewModel));
        }

        private void OnCommitPendingChangesRequested(object sender, EventArgs e)
        {
            OnCommitPendingChanges();
        }

        protected virtual void OnScopedRegionManagerChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This runs when the view model raises CommitPendingChangesRequested. Derived views
        /// override it to push edits that are not yet written to the view model.
        /// </summary>
        protected virtual void OnCommitPendingChanges()
        {
        }
        #endregion

        #region Private Methods

        protected IRalsatraLoggerFacade Logger
        {
            get
            {
                // In the designer no service locator is set up, so no logger is returned.
                if (ComponentModelDesignerProperties.GetIsInDesignMode(this))
                {
                    return null;
                }
                // The logger is resolved once and then cached. While no locator is available the
                // result stays null, so every caller checks for null.
                if (logger == null)
                {
                    if (ServiceLocator.Current != null)
                    {
                        logger = ServiceLocator.Current.GetInstance<IRalsatraLoggerFacade>();
                    }
                }
                return logger;
            }
        }
        private void ViewBaseIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Visibility changes are logged only for views that already have a view model.
            if (viewModel != null && Logger != null)
            {
                RalsatraMessageBase message;
                if (IsVisible)
                {
                    message = new RalsatraMessage(MessageKeys.MitavikViewBase_ViewIsVisibleMessage, GetType().FullName);
                }
                else
                {
                    message = new RalsatraMessage(MessageKeys.MitavikViewBase_ViewIsInvisibleMessage, GetType().FullName);
                }
                Logger.Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.Presentation, message);
            }
        }

        private void ViewBaseLoaded(object sender, RoutedEventArgs e)
        {
            if (Logger != null)
            {
                Logger.Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.Presentation, new RalsatraMessage(MessageKeys.MitavikViewBase_ViewLoadedMessage, GetType().FullName));
            }
            // Loaded can fire more than once for the same view. The null check keeps a second
            // Loaded from attaching a duplicate handler, and Unloaded clears the field so the next
            // Loaded attaches it again.
            if (errorEventhandler == null)
            {
                errorEventhandler = OnErrorEvent;
                // The third argument makes this view receive validation errors even after an inner
                // control has marked them handled, so no error bubbling up from a child binding is
                // missed.
                AddHandler(Validation.ErrorEvent, this.errorEventhandler, true);
            }
            if (sourceUpdatedEventhandler == null)
            {
                sourceUpdatedEventhandler = OnSourceUpdated;
                AddHandler(Binding.SourceUpdatedEvent, this.sourceUpdatedEventhandler, true);
            }
            if (focusLostEventhandler == null)
            {
                focusLostEventhandler = OnFocusLost;
                AddHandler(LostFocusEvent, this.focusLostEventhandler, true);
            }

            // notify viewmodel, that view is loaded
            if (ViewModel != null)
            {
                // The view model is notified on every Loaded, not only the first one.
                ViewModel.ViewLoaded();
            }

            if (!viewLoadedFirstTime)
            {
                viewLoadedFirstTime = true;
            }
        }

        private void ViewBaseUnloaded(object sender, RoutedEventArgs e)
        {
            if (Logger != null)
            {
                Logger.Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.Presentation,
                           new RalsatraMessage(MessageKeys.MitavikViewBase_ViewUnloadedMessage, GetType().FullName));
            }
            if (errorEventhandler != null)
            {
                RemoveHandler(Validation.ErrorEvent, errorEventhandler);
                errorEventhandler = null;
            }
            if (sourceUpdatedEventhandler != null)
            {
                RemoveHandler(Binding.SourceUpdatedEvent, sourceUpdatedEventhandler);
                sourceUpdatedEventhandler = null;
            }
            if (focusLostEventhandler != null)
            {
                RemoveHandler(LostFocusEvent, focusLostEventhandler);
                focusLostEventhandler = null;
            }
        }

        private void OnErrorEvent(object sender, RoutedEventArgs e)
        {
            var ee = (ValidationErrorEventArgs)e;
            // Only errors from exception validation or from IRalsatraValidationRule reach the view
            // model. Errors from other rules stay local to the view.
            if (ee.Error.RuleInError is ExceptionValidationRule || ee.Error.RuleInError is IRalsatraValidationRule)
            {
                if (viewModel != null)
                {
                    var boundExpr = (BindingExpression)ee.Error.BindingInError;
                    // The same binding produces the same type and path on Added and on Removed, so
                    // a later removal matches the earlier addition.
                    string viewModelType = boundExpr.DataItem.ToString();
                    string path = boundExpr.ParentBinding.Path.Path;
                    if (ee.Action == ValidationErrorEventAction.Added)
                    {
                        viewModel.AddViewValidationError(new ViewValidationError(viewModelType, path));
                    }
                    else if (ee.Action == ValidationErrorEventAction.Removed)
                    {
                        viewModel.RemoveViewValidationError(new ViewValidationError(viewModelType, path));
                    }
                    else
                    {
                        // Only Added and Removed are handled. Any other action is reported as an
                        // invalid argument.
                        throw new ArgumentException(StringFormatter.Format(CultureInfo.InvariantCulture, TechnicalMessages.MitavikViewBase_UnexpectedValidationActionException, ee.Action.ToString()),
                                                    "e");
                    }
                }
            }
        }

		private void OnForceDataBindingSourceUpdate(object sender, EventArgs e)
        {
            // TextBox.Text normally writes to its source only when focus is lost. Pushing the
            // focused TextBox's text lets the view model act on what the user typed even though
            // focus has not moved.
            var textBox = System.Windows.Input.Keyboard.FocusedElement as TextBox;
            if (textBox != null)
            {
                var binding = textBox.GetBindingExpression(TextBox.TextProperty);
                if (binding != null)
                {
                    binding.UpdateSource();
                }
                // The text was pushed just before this line, so the cached value can now be logged
                // without waiting for focus loss.
                LogTextBoxChange(textBox);
            }
        }

        private void OnSourceUpdated(object sender, RoutedEventArgs e)
        {
            if (Logger != null)
            {
                if (Logger.IsLogEnabled(RalsatraLogLevel.Verbose, RalsatraLogCategory.Presentation))
                {
                    if (viewModel != null)
                    {
                        // A SourceUpdated event can bubble through several nested views that
                        // derive from this class. Only the first view that sees it unhandled logs
                        // it, and line 396 marks it handled so the outer views skip it.
                        if (e.Handled == false)
                        {
                            // we enter OnSourceUpdatedHandler for all OneWayToSource and all TwoWay Bindings.
                            // OneWayToSourceBindings: we can be sure that these source updates are because the user is changing a value
                            // TwoWayBindings: the source update is called for every internal source update, eg if binding A, that is configured as TwoWay,
                            // calls Setter of binding B (which is still defined as TwoWay), this triggers a call to B.UpdateSource -> which calls
                            // OnSourceUpdated event.
                            // 
                            // we use e.Handled (if expression above) to test this case: e.Handled == false indicates, that this is the first time SourceUpdated
                            // is fired. This means that we have to write a log entry here.
                            if (ReferenceEquals(this, sender))
                            {
                                var args = (DataTransferEventArgs)e;
                                // The binding is looked up from the target object and property
                                // carried by the event, because the routed sender is the view and
                                // not the bound control.
                                var b = BindingOperations.GetBinding(args.TargetObject, args.Property);
                                if (b != null)
                                {
                                    if (b.Mode == BindingMode.OneWayToSource || b.Mode == BindingMode.TwoWay)
                                    {
                                        // this is a bit tricky, as the binding.Source should not be set when it is not needed,
                                        // but as TextBoxes don't identify the source when a TwoWay-Binding is configured, it has to be set
                                        // remark: binding.source can be the TextBox
                                        // --> because Input is bound to two ways, we have to check that the value exists first for the DataContect and then for the Source
                                        var path = b.Path.Path;
                                        object value = null;

                                        /**
                                         * Problem: DataGridTextColumn: It is not possible to determine the name of the bound element/property
                                         * --> the source of the Binding (e.Source) returns a CellContentsPresenter, which has the correct DataContext
                                         *     but it is not this.DataContext
                                         * --> the GetValue function is faile-tolerant - whether the type of the property does match or not
                                         *     always the default value will be returned; also it is never possible to tell whether 
                                         *     null was found or because of the failure.
                                         * 
                                         * The following code removes the need for hacking deep inside DataGrid, we use the normal bind path to check the source values.
                                         * This computation was moved into a method.
                                         */
                                        if (e.OriginalSource != null) // indicates DataGridCell columns
                                        {
                                            if (e.OriginalSource is FrameworkElement)
                                            {
                                                var result = (FrameworkElement)e.OriginalSource;
                                                if (result.DataContext != null)
                                                {
                                                    // The element that raised the event is tried first.
                                                    // Inside a DataGrid cell its DataContext is the row
                                                    // item, not this view's DataContext, so the path
                                                    // resolves against the right object.
                                                    value = GetValue(result.DataContext, path);
                                                }
                                            }
                                        }
                                        // A null value here means either the value was not found
                                        // or it really is null. GetValue cannot tell these apart,
                                        // so the explicit binding source and then the view model
                                        // are tried in turn.
                                        if (value == null)
                                        {
                                            if (b.Source != null)
                                            {
                                                value = GetValue(b.Source, path);
                                            }
                                        }
                                        if (value == null)
                                        {
                                            value = GetValue(viewModel, path);
                                        }

                                        // If none of the three lookups yields a value, a
                                        // placeholder is logged instead of an empty value.
                                        string valueAsString = (value != null ? value.ToString() : "<not-found>");

                                        string typeName = viewModel.GetType().FullName;
                                        // A TextBox value is not logged yet. It is cached and
                                        // logged later by LogTextBoxChange, either when that
                                        // TextBox loses focus or when a forced source update runs.
                                        // Only one pending entry is kept, so a newer TextBox
                                        // update replaces an older one that was never logged.
                                        if (e.OriginalSource is TextBox)
                                        {
                                            // save something to log later
                                            // it is necessary, if
                                            // a) the SourceChanged-Event is called because the user set the focus away (-> OnFocusLost)
                                            // b) we (as seen in source) manually commit on a textbox while the focus is set away (-> OnForceDataBindingSourceUpdate)
                                            loggingDummyTextBox = (TextBox)e.OriginalSource; // cache this to later identify the current sender of focus lost
                                            loggingDummyTextBoxViewModelType = typeName;
                                            loggingDummyTextBoxValue = valueAsString;
                                            loggingDummyTextBoxPath = path;
                                        }
                                        else
                                        {
                                            var msg = new RalsatraMessage(MessageKeys.TextBoxValueChangedByUserLogMessage, path, typeName, valueAsString);
                                            Logger.Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.Presentation, msg);
                                        }
                                        // This is set only after a TwoWay or OneWayToSource
                                        // binding was processed here. Other binding modes leave
                                        // the event unhandled for outer views.
                                        e.Handled = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void OnFocusForBoundCommandRequested(object sender, FocusForBoundCommandRequestedEventArgs args)
        {
            Button btn = FocusUtilities.FindButtonWithBoundCommand(this, args.Command);
            if (btn != null)
            {
                // This sets the logical focus within the button's focus scope, which moves
                // keyboard focus only when that scope is active.
                FocusManager.SetFocusedElement(FocusManager.GetFocusScope(btn), btn);
            }
        }

        /// <summary>
        /// Helper method that reads a property value from the source. The path might contain a deep bind path ('.'-syntax).
        /// The functon never fails. When an exception is thrown, a null value is returned.
        /// </summary>
        /// <param name="source">The source tp resolve the propery path from</param>
        /// <param name="bindingPath">A binding path (can be deep path with '.')</param>
        /// <returns>if any exception occurres null is returned, otherwise the found value</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Need to catch any exception, robustness of this method is much more important than functionality.")]
        private static object GetValue(object source, string bindingPath)
        {
            object retValue;
            // The path is walked one segment at a time. For example, "Address.City" first reads
            // Address from the source and then City from that result.
            string[] paths = bindingPath.Split(new[] { '.' });
            try
            {
                object item = source;
                foreach (string path in paths)
                {
                    // Once an intermediate value is null, the walk stops and null is returned.
                    if (item == null)
                    {
                        break;
                    }
                    Type t = item.GetType();
                    // A segment with no matching member on the current object is skipped, and the
                    // walk goes on from the same object. A member that exists but is not a
                    // property makes InvokeMember throw, and the catch turns that into null.
                    if (t.GetMember(path).Length != 0)
                    {
                        // call property getter and return value
                        item = t.InvokeMember(path, BindingFlags.GetProperty, null, item, null, CultureInfo.InvariantCulture);
                    }
                }
                retValue = item;
            }
            catch (Exception)
            {
                retValue = null;
            }
            return retValue;
        }

        private void OnFocusLost(object sender, RoutedEventArgs e)
        {
            // Only focus-loss events handled on this view itself are considered. The TextBox is
            // read from OriginalSource.
            if (ReferenceEquals(this, sender))
            {
                if (e.OriginalSource is TextBox)
                {
                    LogTextBoxChange((TextBox)e.OriginalSource);
                }
            }
        }

        private void LogTextBoxChange(TextBox textBox)
        {
            if (viewModel != null)
            {
                if (Logger != null)
                {
                    if (Logger.IsLogEnabled(RalsatraLogLevel.Verbose, RalsatraLogCategory.Presentation))
                    {
                        // Logging happens only if this TextBox is the one cached in
                        // OnSourceUpdated. Focus leaving a TextBox whose value did not change
                        // therefore logs nothing.
                        if (loggingDummyTextBox != null && ReferenceEquals(loggingDummyTextBox, textBox))
                        {
                            var msg = new RalsatraMessage(MessageKeys.TextBoxValueChangedByUserLogMessage, loggingDummyTextBoxPath,
                                                       loggingDummyTextBoxViewModelType, loggingDummyTextBoxValue);
                            Logger.Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.Presentation, msg);
                            // Clearing the cache makes each cached value log only once, even if
                            // both focus loss and a forced update happen afterwards.
                            loggingDummyTextBox = null;
                        }
                    }
                }
            }
        }
        #endregion

        #region Destructor

        // note: Viewmodels are not referenced by anything, so they would be disposed immediately
        // if it would not be referenced by the View.

        [SuppressMessage("Microsoft.Globalization", "CA1303",
            Justification = "OL: The fixed format rules are acceptable here. They are not meant for localization.")]
        [SuppressMessage("Microsoft.Design", "CA1063",
            Justification = "OL: Dispose(false) is immediately called in release builds. For debug builds a message with the finalized object is written first")]
        ~MitavikViewBase()
        {
        }
        #endregion
    }
}
