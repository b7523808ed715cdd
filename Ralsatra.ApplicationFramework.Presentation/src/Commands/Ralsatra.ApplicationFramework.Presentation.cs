/*
 * Declares the contracts that the presentation layer is built on: commands with visibility and
 * toggle state, view models with a staged lifecycle, modal and non-modal dialogs, file and
 * progress dialogs, environment and region hosting, and undo handling. The modal dialog view
 * models return a MessageBoxResult from their Show methods. Non-modal dialogs instead report their
 * outcome through a property and a Closed event. Views and view models hold references to each
 * other, and several types store a settable Func<Type> that supplies the type to pair with them.
 * IViewModel pairs each lifecycle step with a Can guard and reports progress through State and
 * ViewModelStateChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;
using IWshRuntimeLibrary;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Unity;
using Microsoft.Win32;
using Ralsatra.ApplicationFramework.Foundation;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.UserManagement;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Utility;

namespace Ralsatra.ApplicationFramework.Presentation.Commands
{
  /// <summary>
  /// Application-wide commands. Each one is an RalsatraCommand, so it also exposes IsVisible and
  /// RaiseCanExecuteChanged besides the ICommand members.
  /// </summary>
  public interface IApplicationCommands
  {
    /// <summary>
    /// All of these properties are get-only, so consumers can bind to or invoke the commands but
    /// cannot replace them through this interface.
    /// </summary>
    RalsatraCommand LogOnCommand { get; }
    RalsatraCommand ServiceLogOnCommand { get; }
    RalsatraCommand LogOffCommand { get; }
    RalsatraCommand LockCommand { get; }
    RalsatraCommand UnlockCommand { get; }
    RalsatraCommand ExitCommand { get; }
    RalsatraCommand NewSessionCommand { get; }
    RalsatraCommand ChangePasswordCommand { get; }
  }

  /// <summary>
  /// Both the input value and the result are typed as object, so nothing in the signature limits
  /// what may be passed in or returned; the extra parameter reaches the converter unchanged from
  /// the caller.
  /// </summary>
  public interface IEventArgsConverter
  {
    object Convert(object value, object parameter);
  }

  /// <summary>
  /// Through IRalsatraCommand this also inherits INotifyPropertyChanged, which is the channel by
  /// which bindings can observe IsChecked changes when the implementer raises PropertyChanged.
  /// </summary>
  public interface IRalsatraCheckedCommand : IRalsatraCommand, ICommand, INotifyPropertyChanged
  {
    bool IsChecked { get; set; }
  }

  /// <summary>
  /// ICommand declares CanExecuteChanged only as an event, and code outside the implementing class
  /// cannot raise an event, so RaiseCanExecuteChanged is the public member that lets other code
  /// request it.
  /// </summary>
  public interface IRalsatraCommand : ICommand, INotifyPropertyChanged
  {
    bool IsVisible { get; }
    [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "Method should be named according to CAF")]
    void RaiseCanExecuteChanged();
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.Environments
{
  /// <summary>
  /// HostEnvironmentViewModel is settable and typed as IEnvironmentViewModel, whose
  /// PreviewViewModel property points back to this type, so the two interfaces can reference each
  /// other.
  /// </summary>
  public interface IEnvironmentPreviewViewModel : IViewModel, INotifyPropertyChanged, IDisposable
  {
    IEnvironmentViewModel HostEnvironmentViewModel { get; set; }
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
  public interface IUnsavedDataViewModel : IViewModel, INotifyPropertyChanged, IDisposable
  {
    /// <summary>
    /// The list of unsaved changes is a List&lt;string&gt;, the same type that
    /// IApplicationManager.GetUnsavedDialogs returns, so that result can be passed straight in.
    /// </summary>
    MessageBoxResult ShowDialog(List<string> unsavedChanges, UnsavedChangesCaller unsavedChangesAccessedFrom);
  }

  /// <summary>
  /// The values are explicit, so reordering the members does not change them; None is 0 and is
  /// therefore the value of any uninitialized field of this type.
  /// </summary>
  public enum UnsavedChangesCaller
  {
    None = 0,
    Logout = 1,
    Exit = 2,
    Lock = 3
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.UserManagement
{
  public interface IEditUserViewModel : IViewModel, INotifyPropertyChanged, IDisposable
  {
    MessageBoxResult ShowDialog(UserManagementTO selectedUser, bool verifyUserActivated, bool verifyNewDialog);
    PasswordWrapper NewPassword { get; set; }
    PasswordWrapper ConfirmPassword { get; set; }
    String UserName { get; }
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard
{
  /// <summary>
  /// IsPageValid and CanNavigateDirectlyToPage are read-only while IsPageActive and IsPageEnabled
  /// are set from outside. NavigationRelatedStateChanged carries plain EventArgs, so listeners must
  /// re-read the properties to learn what changed.
  /// </summary>
  public interface IWizardPageViewModel : IViewModel, INotifyPropertyChanged, IDisposable
  {
    bool IsPageValid { get; }
    bool IsPageActive { get; set; }
    bool IsPageEnabled { get; set; }
    bool CanNavigateDirectlyToPage { get; }
    string StepLabel { get; }
    event EventHandler<EventArgs> NavigationRelatedStateChanged;
  }

  /// <summary>
  /// Sub-steps are held in an ObservableCollection, so bound UI sees items being added or removed.
  /// MoveToSubStepCommand takes an IFixedPageViewModel, the same element type as that collection.
  /// </summary>
  public interface IStepViewModel : IFixedPageViewModel, IWizardPageViewModel, IViewModel, INotifyPropertyChanged, IDisposable
  {
    bool HasMenu { get; }
    ObservableCollection<IFixedPageViewModel> SubStepViewModels { get; }
    int NumberOfSubSteps { get; }
    RalsatraParameterCommand<IFixedPageViewModel> MoveToSubStepCommand { get; }
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
  /// <summary>
  /// Show returns void, so unlike the ShowDialog methods in this file the outcome is exposed only
  /// through DialogResult, and Closed is the notification a caller can wait for before reading it.
  /// </summary>
  public interface INonModalDialog
  {
    void Show();
    MessageBoxResult DialogResult { get; }
    void Close();
    event EventHandler<EventArgs> Closed;
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.Environments
{
  /// <summary>
  /// EnvironmentsChanged uses the collection-changed delegate, so its arguments can describe which
  /// environments were added or removed. RegisteredEnvironments is an IEnumerable and offers no way
  /// to change the registry except through AddEnvironment and RemoveEnvironment.
  /// </summary>
  public interface IEnvironmentRegistry
  {
    void AddEnvironment(ApplicationEnvironment applicationEnvironment);
    void RemoveEnvironment(ApplicationEnvironment applicationEnvironment);
    IEnumerable<ApplicationEnvironment> RegisteredEnvironments { get; }
    event NotifyCollectionChangedEventHandler EnvironmentsChanged;
  }

  public interface IEnvironmentViewModel : IViewModel, INotifyPropertyChanged, IDisposable
  {
    IEnvironmentPreviewViewModel PreviewViewModel { get; }
    ApplicationEnvironment ApplicationEnvironment { get; set; }
    /// <summary>
    /// The setter stores a delegate rather than a Type, so the preview view model type is resolved
    /// only when the delegate is invoked, in the same way as GetAssociatedViewType on IViewModel.
    /// </summary>
    Func<Type> GetAssociatedPreviewViewModelType { get; set; }
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
  public interface IApplicationManager
  {
    void CloseApplication();
    [SuppressMessage("Microsoft.Design", "CA1024", Justification = "MK: Changing to a property won't make sense here.")]
    List<string> GetUnsavedDialogs();
    bool IsRunInProgress();
  }

  /// <summary>
  /// Active view models are set and read per region name, so each region of the tab controller can
  /// have its own active entry.
  /// </summary>
  public interface ITabControllerViewModel : ICompositeViewModel, IViewModel, INotifyPropertyChanged, IDisposable
  {
    void SetActiveViewModel(string regionName, IViewModel viewModel);
    IViewModel GetActiveViewModel(string regionName);
  }

  public interface ICompositeViewModel : IViewModel, INotifyPropertyChanged, IDisposable
  {
    /// <summary>
    /// Gets the sub ViewModels that are "reachable" through the regions of this composite viewModel.
    /// Each active view that is contained in one of the regions must have its view model bound to exactly one region.
    /// </summary>
    /// <param name="regionName">Which regions should be evaluated.</param>
    IEnumerable<IViewModel> GetAllActiveViewModelsInRegion(string regionName);

    /// <summary>
    /// Gets the sub ViewModels that are "reachable" through the regions of this composite viewModel.
    /// If the given regionName is empty all registered ViewModels of all internal regions will be returned.
    /// Otherwise only the ViewModels which are defined under the specified region will returned.
    /// </summary>
    /// <param name="regionName">Which regions should be evaluated. Can be null (equivalently empty) if all regions should be evaluated.</param>
    IEnumerable<IViewModel> GetAllRegisteredViewModels(string regionName);
  }

  public interface IRalsatraBootstrapper
  {
    void TerminateAbnormal();
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
  /// <summary>
  /// The ViewModel property mirrors IViewModel.View. PreviewViewModelChanged uses
  /// ViewModelChangedEventArgs, which lets handlers receive details of the change, unlike the plain
  /// events elsewhere in this file.
  /// </summary>
  public interface IView
  {
    IViewModel ViewModel { get; set; }
    event EventHandler<ViewModelChangedEventArgs> PreviewViewModelChanged;
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
  using Microsoft.Practices.Composite.Regions;

  /// <summary>
  /// Lifecycle steps come in pairs of a method and a Can property (Prepare, Activate, Deactivate,
  /// Release), so callers can check the guard before calling. State reports where the view model
  /// is, and ViewModelStateChanged signals each change of it.
  /// </summary>
  public interface IViewModel : INotifyPropertyChanged, IDisposable
  {
    string DisplayName { get; set; }
    IView View { get; set; }
    Func<Type> GetAssociatedViewType { get; set; }
    void DumpState();
    bool UserCanActivate { get; }
    bool IsActive { get; }
    void AddViewValidationError(ViewValidationError viewValidationError);
    void RemoveViewValidationError(ViewValidationError viewValidationError);
    event EventHandler ForceDataBindingSourceUpdate;
    void FlushDataBinding();
    ViewModelState State { get; }
    event EventHandler ViewModelStateChanged;
    event EventHandler ScopedRegionManagerChanged;
    /// <summary>
    /// The three Prepare overloads add, in turn, a region name and a flag for creating a scoped
    /// region. The resulting manager is read through ScopedRegionManager, and its changes are
    /// signalled by ScopedRegionManagerChanged.
    /// </summary>
    void Prepare(IRegionManager regionManager);
    void Prepare(IRegionManager regionManager, string regionName);
    void Prepare(IRegionManager regionManager, string regionName, bool createScopedRegion);
    bool CanPrepare { get; }
    void Activate();
    bool CanActivate { get; }
    void Deactivate();
    bool CanDeactivate { get; }
    void Release();
    bool CanRelease { get; }
    IRegionManager ScopedRegionManager { get; }
    event EventHandler<FocusForBoundCommandRequestedEventArgs> FocusForBoundCommandRequested;
    event EventHandler CommitPendingChangesRequested;
    /// <summary>
    /// Deregister actions are keyed by a source object. RemoveDeregisterAction takes only that key
    /// and returns a bool, so a caller can tell whether an action was registered for it.
    /// </summary>
    void AddDeregisterAction(object deregisterSource, Action deregisterAction);
    bool RemoveDeregisterAction(object deregisterSource);
    void ViewLoaded();
  }

  /// <summary>
  /// No values are given, so the members are numbered in declaration order: Disposed is 0, Created
  /// is 2 and Active is 6. Reordering the members changes these integers and the default value,
  /// which is Disposed.
  /// </summary>
  public enum ViewModelState
  {
    Disposed,
    Disposing,
    Created,
    Prepared,
    Preparing,
    Releasing,
    Active,
    Activating,
    Deactivating
  }

  /// <summary>
  /// Prepare, Activate, Deactivate, Release and Dispose each appear twice, once as a start trigger
  /// and once with Finished, in parallel with the in-progress states Preparing, Activating,
  /// Deactivating, Releasing and Disposing.
  /// </summary>
  public enum ViewModelStateTrigger
  {
    Prepare,
    PrepareFinished,
    Activate,
    ActivateFinished,
    Deactivate,
    DeactivateFinished,
    Release,
    ReleaseFinished,
    Dispose,
    DisposeFinished
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
  /// <summary>
  /// This selects the button pair for the three-argument ShowConfirmation. The two-argument
  /// overload takes no such value.
  /// </summary>
  public enum ConfirmationDialogType
  {
    OkCancel,
    YesNo
  }

  /// <summary>
  /// Undefined is declared first and is therefore 0, the default of an unset DialogType.
  /// </summary>
  public enum DialogType
  {
    Undefined,
    InformationDialog,
    ConfirmationDialog,
    ErrorDialog,
    WarningDialog
  }

  public enum Formatter
  {
    XAMLFormatter,
    TextFormatter
  }

  public interface IConfirmationDialogViewModel
  {
    MessageBoxResult ShowConfirmation(RalsatraMessageBase message, string caption);
    MessageBoxResult ShowConfirmation(RalsatraMessageBase message, string caption, ConfirmationDialogType confirmationType);
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
  /// <summary>
  /// As in the information and warning interfaces, the overload with isDialogBackgroundOpaque lets
  /// the caller choose the dialog background, and the shorter overload leaves it to the
  /// implementation.
  /// </summary>
  public interface IErrorDialogViewModel
  {
    MessageBoxResult ShowError(RalsatraMessageBase message, string caption);
    MessageBoxResult ShowError(RalsatraMessageBase message, string caption, bool isDialogBackgroundOpaque);
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
  public interface IInformationDialogViewModel
  {
    MessageBoxResult ShowInformation(RalsatraMessageBase message, string caption);
    MessageBoxResult ShowInformation(RalsatraMessageBase message, string caption, bool isDialogBackgroundOpaque);
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
  using Microsoft.Practices.Composite.Regions;

  /// <summary>
  /// Both overloads return void, so no result is reported to the caller. The longer overload names
  /// the region manager and region where the dialog should be shown.
  /// </summary>
  public interface INonModalErrorDialogViewModel
  {
    void ShowError(RalsatraMessageBase message, string caption);
    void ShowError(RalsatraMessageBase message, string caption, IRegionManager regionManager, string dialogRegionName);
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
  public interface IWarningDialogViewModel
  {
    MessageBoxResult ShowWarning(RalsatraMessageBase message, string caption);
    MessageBoxResult ShowWarning(RalsatraMessageBase message, string caption, bool isDialogBackgroundOpaque);
    /// <summary>
    /// This overload takes an extra string named experiment in place of the opacity flag.
    /// </summary>
    MessageBoxResult ShowWarning(RalsatraMessageBase message, string caption, string experiment);
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
  public interface ICreateNewFolderDialogViewModel : IViewModel, INotifyPropertyChanged, IDisposable
  {
    MessageBoxResult ShowDialog(FolderNameContext folderNameContext);
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
  public enum FileDialogPathSelectionMode
  {
    FilePath,
    DirectoryPath
  }

  public enum FileDialogUserInputType
  {
    Selection,
    Manual
  }

  /// <summary>
  /// ShowDialogToSelectDirectoryPath takes no file type filter or default file name, because it
  /// selects a directory rather than a file.
  /// </summary>
  public interface ISaveFileDialogViewModel : IFileDialogViewModel
  {
    MessageBoxResult ShowDialogToSelectDirectoryPath(string caption, string initialPath);
    MessageBoxResult ShowDialog(string caption, string initialPath, string fileTypeFilter, string defaultFileName);
  }

  public enum ItemType
  {
    File,
    Folder
  }

  /// <summary>
  /// MultiSelect allows more than one entry. SelectedPaths holds the full selection, while
  /// SelectedPath from the base interface holds a single path. SelectionChangedCommand receives the
  /// selection as a non-generic IList.
  /// </summary>
  public interface IOpenFileDialogViewModel : IFileDialogViewModel
  {
    [SuppressMessage("Microsoft.Naming", "CA1704", Justification = "JD: This is no hungarian notation.")]
    bool MultiSelect { get; set; }
    RalsatraParameterCommand<IList> SelectionChangedCommand { get; }
    IList<string> SelectedPaths { get; }
  }

  public interface IFileDialogViewModel
  {
    string SelectedPath { get; set; }
    IEnumerable<string> SelectedFileNames { get; }
    string CurrentPath { get; set; }
    string Filter { get; set; }
    /// <summary>
    /// FilterIndex is an int, kept separately from the Filter string.
    /// </summary>
    int FilterIndex { get; set; }
    string InitialDirectoryPath { get; set; }
    string Title { get; set; }
    bool SelectedEntryHasFocus { get; set; }
    string OpenButtonText { get; set; }
    MessageBoxResult ShowDialog(string caption, string initialPath, string fileTypeFilter);
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress
{
  public interface IBusyDialogViewModel
  {
    void Show(string caption);
    void Close();
  }

  /// <summary>
  /// Unlike the busy dialog, this one has progress and remaining-time updates and a Canceled event;
  /// isIndeterminate and showRemainingTime are fixed when Show is called.
  /// </summary>
  public interface IProgressDialogViewModel
  {
    void Show(string actionDescription, bool isIndeterminate, bool showRemainingTime);
    void Close();
    void UpdateEstimatedTimeRemaining(TimeSpan newEstimatedTimeRemaining);
    void UpdateProgress(int newProgress);
    event EventHandler<EventArgs> Canceled;
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.Services.ObjectNameValidation
{
  public interface IObjectNameValidationService
  {
    /// <summary>
    /// Validate returns void, so the signature reports no result for the given name.
    /// </summary>
    void Validate(string name, string @object);
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.Regions
{
  using Microsoft.Practices.Composite.Regions;
  using MVVM;

  /// <summary>
  /// Defines a region which is designed to host viewModels.<br/>
  /// Such region helps to hold track of its active view and its scoped region manager.
  /// </summary>
  public interface ITabViewModelRegion : IRegion, INotifyPropertyChanged
  {
    /// <summary>
    /// HostingViewModel is settable, which lets the region be attached to a tab controller view
    /// model after the region is created.
    /// </summary>
    ITabControllerViewModel HostingViewModel { get; set; }
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.Undo
{
  public interface IUndoManager
  {
    void AddUndoItem(IUndoItem undoItem);
    /// <summary>
    /// This method creates a composite undo item. It will collect all undo/redo items until CommitCompositeUndoItem is called.
    /// The return value must be assigned to a <c>using</c> statement, too, in order to release any resources for other composite items.
    /// Usage:
    /// <c>
    /// using(undoManager.StartCompositeUndoItem(new CompositeUndoItem("some description")))
    /// {
    ///   // here we can change stuff, and all those changes go into one composite undo items
    ///   // work goes here
    ///   undoManager.CommitCompositeUndoItem();
    /// } // at the end, the return value will be disposed
    /// </c>
    /// </summary>
    /// <param name="compositeUndoItem">An instance of an ICompositeUndoItem object.</param>
    /// <returns>An instance of an CompositeUndoItemTransaction object, that should be assigned to a using statement.</returns>
    CompositeUndoItemTransaction StartCompositeUndoItem(ICompositeUndoItem compositeUndoItem);
    /// <summary>
    /// Cancel and Commit take no arguments; they act on the composite item opened by the last
    /// StartCompositeUndoItem call.
    /// </summary>
    void CancelCompositeUndoItem();
    void CommitCompositeUndoItem();
    /// <summary>
    /// CanRedo and CanUndo are methods rather than properties, so bindings cannot observe them
    /// through INotifyPropertyChanged; callers must query them again.
    /// </summary>
    bool CanRedo();
    bool CanUndo();
    void InvalidateUndoItems();
    void Redo();
    void Undo();
    IEnumerable<IUndoItem> UndoStack { get; }
    IEnumerable<IUndoItem> RedoStack { get; }
    string TopmostUndoItemDescription { get; }
    string TopmostRedoItemDescription { get; }
  }

  public interface IUndoItem
  {
    /// <summary>
    /// Undo returns an IUndoItem rather than void, so an undo operation hands back an item that the
    /// caller can store.
    /// </summary>
    IUndoItem Undo();
    string Description { get; }
  }

  /// <summary>
  /// A composite item is itself an IUndoItem, so it can be placed on the same stacks as single
  /// items.
  /// </summary>
  public interface ICompositeUndoItem : IUndoItem
  {
    IEnumerable<IUndoItem> UndoItems { get; }
    void AddUndoItem(IUndoItem undoItem);
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
  /// <summary>
  /// IsWaitCursorEnabled is read-only; the wait cursor is turned on and off only through
  /// ShowWaitCursor and ResetWaitCursor.
  /// </summary>
  public interface IWaitCursorEndpoint
  {
    void ShowWaitCursor();
    void ResetWaitCursor();
    bool IsWaitCursorEnabled { get; }
  }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Security
{
  public interface IAuthenticationDialogViewModel : INonModalDialog
  {
    bool IsAuthenticationSuccessful { get; }
  }

  public interface INewSessionDialogViewModel : INonModalDialog
  {
    void SetUnsavedChangesDependentDialogFields();
  }

  public interface IChangePasswordViewModel : INonModalDialog
  {
    string OldPassword { get; set; }
    string NewPassword { get; set; }
    string NewPasswordConfirmation { get; set; }
    /// <summary>
    /// The Show overloads take the user and password up front; the second also names the dialog
    /// region. The settable password properties hold what is entered in the dialog.
    /// </summary>
    void Show(string user, string password);
    void Show(string user, string password, string dialogRegionName);
  }

  public interface IDeactivatedUserDialogViewModel : IViewModel, INotifyPropertyChanged, IDisposable
  {
    MessageBoxResult ShowDialog(RalsatraMessageBase message, string userName);
    /// <summary>
    /// CreateLockFileCommand is settable, so the command can be assigned from outside rather than
    /// built by the dialog itself.
    /// </summary>
    RalsatraCommand CreateLockFileCommand { get; set; }
  }
}
