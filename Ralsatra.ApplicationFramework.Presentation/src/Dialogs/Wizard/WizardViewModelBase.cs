using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard
{
    /// <summary>Base ViewModel for connecting a set of pages into a wizard</summary>
    public abstract class WizardViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Pages live in this list; navigation order, first and last all come from its order, and
        /// IndexOf lookups use it too.
        /// </summary>
        private readonly ObservableCollection<IWizardPageViewModel> _pages;
        private IWizardPageViewModel _currentPage;
        private RalsatraCommand _moveToNextPageCommand;
        private RalsatraCommand _moveToPreviousPageCommand;
        private RalsatraParameterCommand<IWizardPageViewModel> _moveToPageCommand;
        private RalsatraCommand _finishCommand;

        /// <summary>Initializes a new instance of the <see cref="WizardViewModelBase"/> class.</summary>
        /// <param name="container">The composite container.</param>
        protected WizardViewModelBase(IUnityContainer container)
            : base(container)
        {
            // The commands are created before _pages exists. This works only because the
            // can-execute delegates, which read Pages, are not run during construction.
            CreateLocalCommands();
            _pages = new ObservableCollection<IWizardPageViewModel>();
        }

        /// <summary>Gets a collection of pages associated with the wizard.</summary>
        /// <value>Collection of pages.</value>
        public ObservableCollection<IWizardPageViewModel> Pages
        {
            get { return _pages; }
        }

        /// <summary>Gets the first page of the wizard.</summary>
        /// <value>First page of the wizard.</value>
        protected IWizardPageViewModel FirstPage
        {
            // Returns null when there are no pages, so an empty wizard with no current page counts
            // as being on both the first and the last page.
            get { return Pages.Count > 0 ? Pages.First() : null; }
        }

        /// <summary>Gets the last page of the wizard.</summary>
        /// <value>Last page of the wizard.</value>
        protected IWizardPageViewModel LastPage
        {
            get { return Pages.Count > 0 ? Pages.Last() : null; }
        }

        /// <summary>Gets or sets the currently active page.</summary>
        /// <value>Currently active page.</value>
        public IWizardPageViewModel CurrentPage
        {
            get { return _currentPage; }

            set
            {
                // Reference check, so setting the same page again raises no notifications.
                if (_currentPage != value)
                {
                    _currentPage = value;
                    // IsOnLastPage, IsNotOnLastPage and IsOnFirstPage are computed from
                    // CurrentPage and must be raised with it. AreAllPagesValid is not raised here.
                    OnPropertyChanged("CurrentPage");
                    OnPropertyChanged("IsOnLastPage");
                    OnPropertyChanged("IsNotOnLastPage");
                    OnPropertyChanged("IsOnFirstPage");
                }
            }
        }

        /// <summary>Gets a value indicating whether this instance is on last page.</summary>
        /// <value>
        ///     <c>true</c> if this instance is on last page; otherwise, <c>false</c>.
        /// </value>
        public bool IsOnLastPage
        {
            // This is reference equality. With no pages and CurrentPage null, both sides are null
            // and the result is true.
            get { return (CurrentPage == LastPage); }
        }

        /// <summary>Gets a value indicating whether this instance is on first page.</summary>
        /// <value>
        ///     <c>true</c> if this instance is on first page; otherwise, <c>false</c>.
        /// </value>
        public bool IsOnFirstPage
        {
            get { return (CurrentPage == FirstPage); }
        }

        /// <summary>Gets a value indicating whether this instance is not on the last page.</summary>
        /// <value>
        ///     <c>true</c> if this instance is not on the last page; otherwise, <c>false</c>.
        /// </value>
        public bool IsNotOnLastPage
        {
            get { return !(CurrentPage == LastPage); }
        }

        /// <summary>Gets a value indicating whether all pages are valid</summary>
        /// <value>
        ///     <c>true</c> if all pages are valid; otherwise, <c>false</c>.
        /// </value>
        public bool AreAllPagesValid
        {
            // True for an empty wizard, because All over no items is true.
            get { return _pages.All(p => p.IsPageValid); }
        }

        /// <summary>Gets a value indicating whether at least one page is invalid</summary>
        /// <value>
        ///     <c>true</c> if at least one page is invalid; otherwise, <c>false</c>.
        /// </value>
        public bool IsAtLeastOnePageInvalid
        {
            get { return _pages.Any(p => !p.IsPageValid); }
        }

        /// <summary>Determines the next enabled page.</summary>
        /// <param name="startingPage">The staring page.</param>
        /// <returns>The next enabled page or null if there are no more enabled pages.</returns>
        protected IWizardPageViewModel FindNextEnabledPage(IWizardPageViewModel startingPage)
        {
            // A null start gives -1, so Skip(0) searches from the first page. A page that is not
            // in the list also gives -1 and searches from the start.
            var startIndex = startingPage == null ? -1 : Pages.IndexOf(startingPage);

            // Disabled pages are skipped. Null means no enabled page follows.
            return Pages.Skip(startIndex + 1).FirstOrDefault(vm => vm.IsPageEnabled);
        }

        private IWizardPageViewModel FindMostPreviousEnabledPage(IWizardPageViewModel startingPage)
        {
            var startIndex = Pages.IndexOf(startingPage);

            // 0 is the first page, and -1 is a null or unknown page. Either way there is nothing
            // before it.
            if (startIndex <= 0)
            {
                return null;
            }

            // Walks backwards so the nearest enabled earlier page wins. For example, if page 1 is
            // disabled, going back from page 2 lands on page 0.
            for (var i = startIndex - 1; i >= 0; --i)
            {
                if (Pages[i].IsPageEnabled)
                {
                    return Pages[i];
                }
            }

            return null;
        }

        /// <summary>Sets the current page to the new page.</summary>
        /// <param name="oldPage">the page we are moving from.</param>
        /// <param name="newPage">the page we are moving to.</param>
        protected void MoveToPage(IWizardPageViewModel oldPage, IWizardPageViewModel newPage)
        {
            // Moving to the same page, including null to null, changes nothing and does not
            // refresh the commands.
            if (oldPage == newPage)
            {
                return;
            }

            if (oldPage != null)
            {
                // The old page is always marked inactive, even when CanDeactivate is false and
                // Deactivate is not called.
                oldPage.IsPageActive = false;
                if (oldPage.CanDeactivate)
                {
                    oldPage.Deactivate();
                }
            }

            // newPage must not be null. The Next and Previous can-execute checks only allow a move
            // when a target page exists.
            newPage.IsPageActive = true;

            // If the wizard is not active, the page is only flagged as active and Activate is not
            // called.
            if (State == ViewModelState.Active)
            {
                newPage.Activate();
            }

            // CurrentPage is set after the page flags change, so listeners to CurrentPage see the
            // new page already marked active.
            CurrentPage = newPage;

            // The page change alters every command's can-execute result, so all four are
            // re-evaluated.
            ReevaluateCommandsCanExecute();
        }

        /// <summary>Sets up the local commands.</summary>
        private void CreateLocalCommands()
        {
            MoveToNextPageCommand = new RalsatraCommand(this, OnMoveToNextPageCommand, OnMoveToNextPageCommandCanExecute);
            MoveToPreviousPageCommand = new RalsatraCommand(
                this, OnMoveToPreviousPageCommand, OnMoveToPreviousPageCommandCanExecute);
            MoveToPageCommand = new RalsatraParameterCommand<IWizardPageViewModel>(
                this, OnMoveToPageCommand, OnMoveToPageCommandCanExecute);
            FinishCommand = new RalsatraCommand(this, OnFinishCommand, OnFinishCommandCanExecute);
        }

        /// <summary>Re-evaluates the commands can execute.</summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            MoveToNextPageCommand.RaiseCanExecuteChanged();
            MoveToPreviousPageCommand.RaiseCanExecuteChanged();
            MoveToPageCommand.RaiseCanExecuteChanged();
            FinishCommand.RaiseCanExecuteChanged();
        }

        #region MoveToNextPageCommand

        /// <summary>Gets the move to next page command.</summary>
        /// <value>The move to next page command.</value>
        public RalsatraCommand MoveToNextPageCommand
        {
            get { return _moveToNextPageCommand; }
            private set { _moveToNextPageCommand = value; }
        }

        /// <summary>Called when [move next wizard page command].</summary>
        /// <param name="obj">The object.</param>
        private void OnMoveToNextPageCommand(EmptyCommandArgument obj)
        {
            // The hook runs at execute time and can cancel the move. CanMoveToNextPage only
            // controls whether the command is enabled.
            if (BeforeMoveToNextPage())
            {
                var nextPage = FindNextEnabledPage(CurrentPage);

                MoveToPage(CurrentPage, nextPage);
            }
        }

        /// <summary>
        ///     Called when [move next wizard page command can execute].
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        private bool OnMoveToNextPageCommandCanExecute(EmptyCommandArgument obj)
        {
            // Next is disabled on the last page and also when every later page is disabled.
            return !IsOnLastPage && CurrentPage != null && FindNextEnabledPage(CurrentPage) != null
                   && CanMoveToNextPage();
        }

        /// <summary>Determines whether this instance [can move to next page].</summary>
        /// <returns>
        ///     <c>true</c> if this instance [can move to next page]; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool CanMoveToNextPage()
        {
            return true;
        }

        /// <summary>Called before moving to the next page.</summary>
        /// <returns>
        ///     <c>true</c> if the move to the next page may proceed; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool BeforeMoveToNextPage()
        {
            return true;
        }

        #endregion

        #region MoveToPreviousPageCommand

        /// <summary>Gets the move to previous page command.</summary>
        /// <value>The move to previous page command.</value>
        public RalsatraCommand MoveToPreviousPageCommand
        {
            get { return _moveToPreviousPageCommand; }
            private set { _moveToPreviousPageCommand = value; }
        }

        /// <summary>Called when [move previous page command].</summary>
        /// <param name="obj">The object.</param>
        private void OnMoveToPreviousPageCommand(EmptyCommandArgument obj)
        {
            var prevPage = FindMostPreviousEnabledPage(CurrentPage);

            MoveToPage(CurrentPage, prevPage);
        }

        /// <summary>Called when [move previous page command can execute].</summary>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        private bool OnMoveToPreviousPageCommandCanExecute(EmptyCommandArgument obj)
        {
            return
                !IsOnFirstPage &&
                CurrentPage != null &&
                FindMostPreviousEnabledPage(CurrentPage) != null &&
                CanMoveToPreviousPage();
        }

        /// <summary>Determines whether this instance [can move to previous page].</summary>
        /// <returns>
        ///     <c>true</c> if this instance [can move to previous page]; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool CanMoveToPreviousPage()
        {
            return true;
        }

        #endregion

        #region MoveToPageCommand

        /// <summary>Gets the move to page command.</summary>
        /// <value>The move to page command.</value>
        public RalsatraParameterCommand<IWizardPageViewModel> MoveToPageCommand
        {
            get { return _moveToPageCommand; }
            private set { _moveToPageCommand = value; }
        }

        /// <summary>Called when [move to page command].</summary>
        /// <param name="targetPage">The target page.</param>
        private void OnMoveToPageCommand(IWizardPageViewModel targetPage)
        {
            MoveToPage(CurrentPage, targetPage);
        }

        /// <summary>
        ///     Called when [move to page command can execute].
        /// </summary>
        /// <param name="targetPage">The target page.</param>
        /// <returns></returns>
        private bool OnMoveToPageCommandCanExecute(IWizardPageViewModel targetPage)
        {
            // Direct jumps need the target page to be enabled and to allow direct navigation.
            // Being valid is not required.
            return targetPage != null
                   && targetPage != CurrentPage
                   && targetPage.IsPageEnabled
                   && targetPage.CanNavigateDirectlyToPage
                   && CanMoveToPage(targetPage);
        }

        /// <summary>Determines whether this instance [can move to page].</summary>
        /// <param name="targetPage">The target page.</param>
        /// <returns>
        ///     <c>true</c> if this instance [can move to page]; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool CanMoveToPage(IWizardPageViewModel targetPage)
        {
            return true;
        }

        #endregion

        #region FinishCommand

        /// <summary>Gets the Finish command.</summary>
        /// <value>The Finish command.</value>
        public RalsatraCommand FinishCommand
        {
            get { return _finishCommand; }
            private set { _finishCommand = value; }
        }

        /// <summary>Called when [finish command].</summary>
        /// <param name="obj">The object.</param>
        private void OnFinishCommand(EmptyCommandArgument obj)
        {
            OnFinishWizard();
        }

        /// <summary>Called when [finish command can execute].</summary>
        /// <param name="arg">The arg.</param>
        /// <returns></returns>
        private bool OnFinishCommandCanExecute(EmptyCommandArgument arg)
        {
            // Finish is offered only on the last page, whether or not the pages are valid, unless
            // CanFinish is overridden to check.
            return IsOnLastPage && CanFinish();
        }

        /// <summary>Determines whether this instance [can finish].</summary>
        /// <returns>
        ///     <c>true</c> if this instance [can finish]; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool CanFinish()
        {
            return true;
        }

        /// <summary>Called when [finish wizard].</summary>
        protected abstract void OnFinishWizard();

        #endregion
    }
}
