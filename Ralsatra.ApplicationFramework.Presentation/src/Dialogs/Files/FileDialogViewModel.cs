using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Microsoft.Win32;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Events;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Resources;
using IWshRuntimeLibrary;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
    /// <summary>
    /// View model between the external interface and file dialog view.
    /// </summary>
    public abstract partial class FileDialogViewModel : ModalDialogViewModelBase, IFileDialogViewModel
    {
        private const string DefaultInitialPath = @"C:\";

        private static readonly string NoFilter = Labels.FileDialog_NoFilter;

        /// <summary>
        /// A default extension for checking shortcuts.
        /// </summary>
        protected const string DefaultExtension = "*.*";
        private const string ExplorerRegistryKey = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";
        private const string ExplorerShowAllFilesKey = "Hidden";

        private readonly RalsatraObservableList<string> _selectedFileNames = new RalsatraObservableList<string>();
        private readonly RalsatraObservableList<ItemInfo> _itemList = new RalsatraObservableList<ItemInfo>(new List<ItemInfo>());
        private readonly RalsatraObservableList<FolderInfo> _drives = new RalsatraObservableList<FolderInfo>(new List<FolderInfo>());
        private RalsatraObservableList<string> _filterOptions = new RalsatraObservableList<string>();
        private ItemInfo _selectedEntry;
        private string _currentPath;
        private string _selectedPath;
        private string _enteredPath;
        private string _initialDirectoryPath;
        private int _filterIndex;
        private string _selectedFilterEntry;
        private string _filter;
        private string _title;
        private RalsatraCommand _oneFolderUpCommand;
        private RalsatraParameterCommand<FileDialogUserInputType> _submitCommand;
        private bool _selectedEntryHasFocus;
        private bool _showHiddenFolders;
        private string _openButtonText;
        private FileDialogPathSelectionMode _pathSelectionMode;

        /// <summary>
        /// Handles the path of the selected entry.
        /// </summary>
        /// <returns>An error message or an empty string if the path is valid.</returns>
        protected abstract string HandleSelectedPath();

        /// <summary>
        /// Handles a relative path entered by the user.
        /// </summary>
        /// <returns>An error message or an empty string if the path is valid.</returns>
        protected abstract string HandleRelativePath(string enteredPath);

        /// <summary>
        /// Handles an absolute path entered by the user.
        /// </summary>
        /// <returns>An error message or an empty string if the path is valid.</returns>
        protected abstract string HandleAbsolutePath(string enteredPath);

        #region Constructor

        /// <summary>
        /// Creates a new instance of the <see cref="FileDialogViewModel"/> class.
        /// </summary>
        protected FileDialogViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container, dispatcher, componentDispatcher)
        {
            _openButtonText = Labels.FileDialogView_Open_btn;
            CreateLocalCommands();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// See <see cref="BaseViewModel.OnPrepare"/>.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            _selectedFileNames.CollectionChanged += SelectedFileNames_CollectionChanged;

            // Valid path must be set otherwise default is used
            if (string.IsNullOrEmpty(InitialDirectoryPath) || !Path.IsPathRooted(InitialDirectoryPath) || !Directory.Exists(InitialDirectoryPath))
            {
                InitialDirectoryPath = DefaultInitialPath;
            }
            else
            {
                try
                {
                    // The listing is only there to provoke UnauthorizedAccessException for a
                    // folder that exists but cannot be read; the result is discarded.
                    Directory.GetDirectories(InitialDirectoryPath);
                }
                catch (UnauthorizedAccessException)
                {
                    InitialDirectoryPath = DefaultInitialPath;
                }
            }

            // Valid filter must be set otherwise default is used
            if (string.IsNullOrEmpty(Filter))
            {
                Filter = NoFilter;
            }

            // The hidden-folder setting must be read before the tree is built, because building
            // the tree selects a folder and that fills the item list with the filter applied.
            ReadHiddenFoldersSetting();

            // Building the tree selects a folder, which through Folder_PropertyChanged sets
            // CurrentPath and fills the item list.
            CreateFolderTreeStructure(InitialDirectoryPath);
        }

        /// <summary>
        /// See <see cref="BaseViewModel.OnActivate"/>.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
        }

        /// <summary>
        /// See <see cref = "IViewModel.OnRelease" />.
        /// </summary>
        protected override void OnRelease()
        {
            _selectedFileNames.CollectionChanged -= SelectedFileNames_CollectionChanged;

            base.OnRelease();
        }
        #endregion

        /// <summary>
        /// Creates the commands that are locally handled.
        /// </summary>
        private void CreateLocalCommands()
        {
            _oneFolderUpCommand = new RalsatraCommand(this, OnOneFolderUpCommandExecute, OnOneFolderUpCommandCanExecute);
            _submitCommand = new RalsatraParameterCommand<FileDialogUserInputType>(this, OnSubmitCommandExecute, OnSubmitCommandCanExecute);
        }

        /// <summary>
        /// Forces all commands to reevaluate the ability to execute.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            CloseCommand.RaiseCanExecuteChanged();
            OneFolderUpCommand.RaiseCanExecuteChanged();
            SubmitCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Gets the go one folder up command. 
        /// </summary>
        public RalsatraCommand OneFolderUpCommand
        {
            [DebuggerStepThrough]
            get { return _oneFolderUpCommand; }
        }

        /// <summary>
        /// Does handle the execution of the go one folder up command.
        /// </summary>
        private void OnOneFolderUpCommandExecute(EmptyCommandArgument arg)
        {
            MoveOneFolderUp(Drives);
            // MoveOneFolderUp only shifts the selection, so CurrentPath is rebuilt from the tree
            // afterwards.
            CurrentPath = GetFolder(Drives);
        }

        /// <summary>
        /// Does handle the predicate for the 'go one folder up' command.
        /// </summary>
        private bool OnOneFolderUpCommandCanExecute(EmptyCommandArgument arg)
        {
            if (string.IsNullOrEmpty(CurrentPath))
            {
                return false;
            }

            // At a drive root there is no parent to move up to.
            if (IsDriveLetter(CurrentPath))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the submit command.
        /// </summary>
        public RalsatraParameterCommand<FileDialogUserInputType> SubmitCommand
        {
            [DebuggerStepThrough]
            get { return _submitCommand; }
        }

        /// <summary>
        /// Does handle the predicate for the submit command.
        /// </summary>
        private bool OnSubmitCommandCanExecute(FileDialogUserInputType inputType)
        {
            return true;
        }

        /// <summary>
        /// Does handle the execution of the submit command.
        /// </summary>
        /// <param name="inputType">Indicates where the user input came from</param>
        private void OnSubmitCommandExecute(FileDialogUserInputType inputType)
        {
            // Submitting always means OK, so Closing validates the input before deciding whether
            // to close.
            DialogResult = MessageBoxResult.OK;
            Closing(inputType);
        }

        /// <summary>
        /// See <see cref="IFileDialogViewModel.SelectedPath"/>
        /// </summary>
        public string SelectedPath
        {
            [DebuggerStepThrough]
            get { return _selectedPath; }
            set
            {
                if (value != _selectedPath)
                {
                    _selectedPath = value;
                    OnPropertyChanged("SelectedPath");
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// See <see cref="IFileDialogViewModel.SelectedFileNames"/>
        /// </summary>
        public IEnumerable<string> SelectedFileNames
        {
            [DebuggerStepThrough]
            get { return _selectedFileNames; }
        }   

        /// <summary>
        /// See <see cref="IFileDialogViewModel.Filter"/>
        /// </summary>
        public string Filter
        {
            [DebuggerStepThrough]
            get { return _filter; }
            set
            {
                if (_filter != value)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        // ValidateFilter throws before _filter is assigned, so an invalid filter
                        // leaves the previous value unchanged.
                        ValidateFilter(value);
                        _filter = value;
                    }
                    else
                    {
                        _filter = NoFilter;
                    }
                    OnPropertyChanged("Filter"); 
                    // The filter is split on '|', so "*.txt|*.csv" gives two options; setting the
                    // options also selects the first one and refreshes the item list.
                    FilterOptions = new RalsatraObservableList<string>(_filter.Split('|'));
                }
            }
        }

        /// <summary>
        /// Validate the given file filter.
        /// </summary>
        /// <param name="filterToValidate">The filter that needs to be validated.</param>
        /// <remarks>Throws an exception if the filter is invalid.</remarks>
        private void ValidateFilter(string filterToValidate)
        {
            var filters = filterToValidate.Split('|');
            foreach (var filter in filters)
            {
                // Only file extensions are valid
                if (!FileHandlingRegex.FileExtensionRegex.Match(filter).Success)
                {
                    var invalidFilterEntryMessages = new RalsatraMessage(Ralsatra.ApplicationFramework.Presentation.Resources.TechnicalMessages.MessageKeys.FileDialog_InvalidFilterEntry_exc, new object[] { filter });
                    throw new RalsatraException(invalidFilterEntryMessages);
                }
            }
        }

        /// <summary>
        /// See <see cref="IFileDialogViewModel.FilterIndex"/>
        /// </summary>
        public int FilterIndex
        {
            [DebuggerStepThrough]
            get { return _filterIndex; }
            set
            {
                if (_filterIndex != value)
                {
                    _filterIndex = value;
                    OnPropertyChanged("FilterIndex");
                }
            }
        }

        /// <summary>
        /// Gets or sets the filter options.
        /// </summary>
        public RalsatraObservableList<string> FilterOptions
        {
            [DebuggerStepThrough]
            get { return _filterOptions; }
            private set
            {
                if (_filterOptions != value)
                {
                    _filterOptions = value;
                    OnPropertyChanged("FilterOptions");

                    // Set by default the first filter
                    SelectedFilterEntry = FilterOptions[0];
                }
            }
        }

        /// <summary>
        /// Gets or sets the currently selected filter entry.
        /// </summary>
        public string SelectedFilterEntry
        {
            [DebuggerStepThrough]
            get { return _selectedFilterEntry; }
            set
            {
                if (_selectedFilterEntry != value)
                {
                    _selectedFilterEntry = value;
                    OnPropertyChanged("SelectedFilterEntry");
                    // Changing the filter lists the current folder again with the new extension.
                    OnCurrentPathChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the key entered by the user in the entered path edit
        /// </summary>
        public string EnteredPath
        {
            [DebuggerStepThrough]
            get { return _enteredPath; }
            set
            {
                if (_enteredPath != value)
                {
                    _enteredPath = value;
                    OnPropertyChanged("EnteredPath");
                    // Typed text that no longer contains the selected entry's name drops the
                    // selection, so the close logic takes the input as manual.
                    if (SelectedEntry != null && EnteredPath.IndexOf(SelectedEntry.FileOrDirectoryName, StringComparison.Ordinal) == -1)
                    {
                        SelectedEntry = null;
                    }
                }
            }
        }

        /// <summary>
        /// See <see cref="IFileDialogViewModel.InitialDirectoryPath"/>
        /// </summary>
        public string InitialDirectoryPath
        {
            [DebuggerStepThrough]
            get { return _initialDirectoryPath; }
            set
            {
                if (_initialDirectoryPath != value)
                {
                    _initialDirectoryPath = value;
                    OnPropertyChanged("InitialDirectoryPath");
                }
            }
        }

        /// <summary>
        /// Sets the SelectedEntryHasFocus property  to notify the View when the SelectedEntry is set
        /// </summary>
        public bool SelectedEntryHasFocus
        {
            [DebuggerStepThrough]
            get { return _selectedEntryHasFocus; }
            set
            {
                if (_selectedEntryHasFocus != value)
                {
                    _selectedEntryHasFocus = value;
                    OnPropertyChanged("SelectedEntryHasFocus");
                }
            }
        }

        /// <summary>
        /// See <see cref="IFileDialogViewModel.Title"/>
        /// </summary>
        public string Title
        {
            [DebuggerStepThrough]
            get { return _title; }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    OnPropertyChanged("Title");
                }
            }
        }

        /// <summary>
        /// Shows the dialog and returns the users selection.
        /// </summary>
        public MessageBoxResult ShowDialog(string caption, string initialPath, string fileTypeFilter) 
        {
            Title = caption;
            InitialDirectoryPath = initialPath;
            Filter = fileTypeFilter;

            return ShowModal();
        }

        /// <summary>
        /// See <see cref="ModalDialogViewModelBase.OnCloseCommandExecute"/>
        /// </summary>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            // Box input is assumed only in file mode with a list entry selected, and only when
            // that entry has focus or nothing was typed; otherwise the typed text wins and goes
            // through manual validation.
            var inputType = (PathSelectionMode == FileDialogPathSelectionMode.FilePath) && (SelectedEntry != null) && (SelectedEntryHasFocus || string.IsNullOrEmpty(EnteredPath)) ? FileDialogUserInputType.Selection : FileDialogUserInputType.Manual;
            Closing(inputType);
        }

        /// <summary>
        /// See <see cref="ModalDialogViewModelBase.OnCloseCommandCanExecute"/>
        /// </summary>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            return true;
        }

        private void SelectedFileNames_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ReevaluateCommandsCanExecute();
        }

        private void Folder_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var folder = (FolderInfo)sender;
            // Only selection raises a refresh; a folder losing selection raises this handler too
            // but is ignored here.
            if (folder.IsSelected)
            {
                UpdateFolderTreeStructure();
                CurrentPath = GetFolder(Drives);
            }
        }

        /// <summary>
        /// Refreshes the path entries whenever the CurrentPath is changed
        /// </summary>
        private void OnCurrentPathChanged()
        {
            // With an empty CurrentPath the list is left as it was, and only command states are
            // reevaluated.
            if (!string.IsNullOrEmpty(CurrentPath))
            {
                SelectedEntry = null;
                _itemList.Clear();

                string path = CurrentPath;

                // Special case for logical drives: the path must have backslash appended to get list of directories!
                if (IsDriveLetter(CurrentPath))
                {
                    path += Path.DirectorySeparatorChar;
                }
                // Directories are listed before files and shortcuts, so folders always come first
                // in the list. System folders are always left out, and hidden ones only appear
                // when the Explorer setting allows them.
                try
                {
                    IEnumerable<ItemInfo> items = Directory.GetDirectories(path)
                        .Select(d => new DirectoryInfo(d))
                        .Where(di => (di.Attributes & FileAttributes.System) != FileAttributes.System)
                        .Where(di => ShowHiddenFolders || 0 == (di.Attributes & FileAttributes.Hidden))
                        .Select(d => d.FullName)
                        .ToArray()
                        .Select(directory => new ItemInfo(Path.GetFileName(directory), ItemType.Folder, DirectoryChanged(directory)));
                    _itemList.AddRange(items);

                    // In case of folder selection we don't need to add files or shortcuts
                    if (PathSelectionMode == FileDialogPathSelectionMode.FilePath)
                    {
                        // GetFilterExtension returns an empty string when the entry does not match the
                        // extension pattern; Directory.GetFiles then matches no files.
                        string filter = GetFilterExtension(SelectedFilterEntry);

                        IEnumerable<ItemInfo> files = Directory.GetFiles(path, filter)
                                                               .Select(file => new ItemInfo(Path.GetFileName(file), ItemType.File, DirectoryChanged(file)));
                        _itemList.AddRange(files);
                        // Add shortcuts
                        _itemList.AddRange(AddShortcutsToList(path, filter));
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    // A folder that cannot be read is shown with an empty item list.
                }
            }

            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Adds shortcuts if shortcut filter (and any existing shortcuts) found.
        /// </summary>
        private IEnumerable<ItemInfo> AddShortcutsToList(string absolutePath, string extension)
        {
            // Shortcuts are picked by the extension of their target, not their own, so a ".lnk"
            // pointing at a matching file appears even though the "*.lnk" name does not match the
            // filter.
            var shortcuts = Directory.GetFiles(absolutePath, "*.lnk");
            var filteredShortcuts = shortcuts.Select(f => Path.GetExtension(GetShortcutTarget(f))).ToList();

            return shortcuts
                .Where(f => String.Compare(Path.GetExtension(GetShortcutTarget(f)), Path.GetExtension(extension), StringComparison.OrdinalIgnoreCase) == 0)
                .Select(file => new ItemInfo(Path.GetFileName(file), ItemType.File, DirectoryChanged(GetShortcutTarget(file))));
        }

        /// <summary>
        /// Gets target from shortcut.
        /// </summary>
        protected string GetShortcutTarget(string file)
        {
            // CreateShortcut on an existing ".lnk" loads it, so TargetPath reads the stored target
            // without changing the file.
            var shell = new WshShell(); //Create a new WshShell Interface
            var link = (IWshShortcut)shell.CreateShortcut(file); //Link the interface to our shortcut

            return link.TargetPath;
        }

        /// <summary>
        /// Creates the folder tree structure following the path.
        /// </summary>
        /// <remarks>A valid path must be set otherwise the directory structure cannot be resolved correctly</remarks>
        /// <param name="path">The path.</param>
        protected void CreateFolderTreeStructure(string path)
        {
            if (!string.IsNullOrEmpty(path) && Path.IsPathRooted(path) && Directory.Exists(path))
            {
                _drives.Clear();
                _drives.AddRange(GetLogicalDrives());

                // marks the drive as selected that is refered by the  path  and add sub folders
                foreach (var drive in _drives)
                {
                    // Drive names carry a trailing separator, e.g. "C:\", so the prefix test
                    // matches any path on that drive, ignoring case.
                    if (path.StartsWith(drive.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        // Uses Path.VolumeSeparatorChar and Path.DirectorySeparatorChar to support paths from other systems 
                        var folders = path.Split(new[] { Path.VolumeSeparatorChar, Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
                        if (folders.Length > 1)
                        {
                            var currentFolder = drive;
                            for (var i = 1; i < folders.Length; i++)
                            {
                                // The tree keeps only one child per level, the next folder on the
                                // path, so ChildFolders[0] is always the one just added.
                                currentFolder.ChildFolders.Add(GetNewFolder(folders[i]));
                                currentFolder = currentFolder.ChildFolders[0];
                            }

                            // Only the deepest folder is selected, and GetFolder rebuilds the full
                            // path from the drive down to it.
                            currentFolder.IsSelected = true;
                        }
                        else
                        {
                            // A path that is only a drive root selects the drive node itself.
                            drive.IsSelected = true;
                        }
                    }
                }
                OnPropertyChanged("Drives");
            }
        }

        /// <summary>
        /// Gets the new Folder and hooks into PropertyChanged event.
        /// </summary>
        /// <param name="folderName">The name of the folder.</param>
        /// <returns>New folder which is under observation from changes.</returns>
        protected FolderInfo GetNewFolder(string folderName)
        {
            var newFolder = new FolderInfo() { Name = folderName };
            // Every node is wired to Folder_PropertyChanged, so selecting it in the view trims the
            // tree and updates CurrentPath.
            newFolder.PropertyChanged += Folder_PropertyChanged;
            return newFolder;
        }

        /// <summary>
        /// Gets the folder path.
        /// </summary>
        /// <param name="folders">The observable collection of folders</param>
        /// <returns>The entire folder path including all sub folders</returns>
        protected string GetFolder(RalsatraObservableCollection<FolderInfo> folders)
        {
            foreach(var folder in folders)
            {
                if (folder.IsSelected)
                {
                    return folder.Name;
                }

                var subFolderPath = GetFolder(folder.ChildFolders);
                if (!string.IsNullOrEmpty(subFolderPath))
                {
                    // The drive name already ends with a separator, so joining it with another
                    // separator gives a doubled separator, e.g. "C:\" plus "Data" gives
                    // "C:\\Data".
                    return folder.Name + Path.DirectorySeparatorChar + subFolderPath;
                }
            }

            // Null means no folder in this branch is selected, which lets the caller try the next
            // sibling.
            return null;
        }

        /// <summary>
        /// Gets the selected folder info.
        /// </summary>
        /// <param name="folders">The observable collection of folders.</param>
        /// <returns>Object that is selected.</returns>
        protected FolderInfo GetFolderInfo(RalsatraObservableCollection<FolderInfo> folders)
        {
            foreach (var folder in folders)
            {
                if (folder.IsSelected)
                {
                    return folder;
                }

                var subFolder = GetFolderInfo(folder.ChildFolders);
                if (subFolder != null)
                {
                    return subFolder;
                }
            }

            return null;
        }

        /// <summary>
        /// Removes children folder recursively.
        /// </summary>
        /// <param name="folders">If one of sub folders is selected, removes others on the same level and clears the folder that is parent to the previously selected one.</param>
        private void MoveOneFolderUp(RalsatraObservableCollection<FolderInfo> folders)
        {
            foreach (var folder in folders)
            {
                if (folder.ChildFolders != null && folder.ChildFolders.Count > 0)
                {
                    // Only the first child is checked because the tree holds a single path; if it
                    // is the selected one, its parent takes the selection and the child is
                    // removed.
                    if (folder.ChildFolders[0].IsSelected)
                    {
                        folder.ChildFolders.Clear();
                        folder.IsSelected = true;
                        // The method returns after the first change, so each call moves up exactly
                        // one level.
                        return;
                    }

                    MoveOneFolderUp(folder.ChildFolders);
                }
            }
        }

        /// <summary>
        /// Removes child elements that are not selected.
        /// </summary>
        private void UpdateFolderTreeStructure()
        {
            foreach (var drive in _drives)
            {
                var isSelected = false;
                var folder = drive;
                while (folder != null)
                {
                    // The walk follows the single child chain down to the selected node and drops
                    // everything below it, so the tree always ends at the current selection.
                    if (!folder.IsSelected)
                    {
                        if (folder.ChildFolders == null || folder.ChildFolders.Count <= 0)
                        {
                            break;
                        }

                        folder = folder.ChildFolders[0];
                    }
                    else
                    {
                        if (folder.ChildFolders != null && folder.ChildFolders.Count > 0)
                        {
                            folder.ChildFolders.Clear();
                        }
                        isSelected = true;
                        break;
                    }
                }
                // remove all children of drives that are  not selected
                if (!isSelected && drive.ChildFolders != null && drive.ChildFolders.Count > 0)
                {
                    drive.ChildFolders.Clear();
                }
            }
        }

        /// <summary>
        /// Gets the last file or folder change time
        /// </summary>
        /// <param name="pathToDirectory"></param>
        /// <returns></returns>
        private DateTime DirectoryChanged(string pathToDirectory)
        {
            var os = Environment.OSVersion;
            var v = os.Version;
            // The local current time is the fallback when the platform or major version matches
            // neither case below.
            var lastWriteTime = DateTime.Now;
            if (os.Platform == PlatformID.Win32NT)
            {
                switch (v.Major)
                {
                    case 5:
                        lastWriteTime = Directory.GetLastWriteTimeUtc(pathToDirectory);
                        // On major version 5 the UTC time is shifted by the current local offset,
                        // not the offset valid at that date, so times across a daylight-saving
                        // change can be off by an hour.
                        lastWriteTime = lastWriteTime.AddTicks(TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).Ticks);
                        break;
                    case 6:
                        try
                        {
                            // For Windows Vista or higher
                            // Dates reported by GetLastWriteTimeUtc are assumed to be in UTC and so are not eligible for conversion using ToUniversalTime
                            lastWriteTime = Directory.GetLastWriteTimeUtc(pathToDirectory);
                            // ConvertTimeFromUtc uses the rules that applied at that instant, so
                            // summer and winter dates each get the right offset.
                            lastWriteTime = TimeZoneInfo.ConvertTimeFromUtc(lastWriteTime, TimeZoneInfo.Local);
                        }
                        catch (PathTooLongException)
                        {
                            // An overlong path is reported with the path in the message instead of
                            // the bare framework exception.
                            throw new RalsatraException(new RalsatraMessage(Ralsatra.ApplicationFramework.Presentation.Resources.TechnicalMessages.MessageKeys.FileDialog_DirectoryPath_msg, new object[] { pathToDirectory }));
                        }
                        break;
                }
            }

            return lastWriteTime;
        }

        /// <summary>
        /// Gets the logical drives.
        /// </summary>
        /// <returns>All logical drives as folder info object.</returns>
        private IEnumerable<FolderInfo> GetLogicalDrives()
        {
            return Environment.GetLogicalDrives()
                .Where(drive => Directory.Exists(drive))
                .Select(drive => GetNewFolder(Regex.Unescape(drive)));
        }

        /// <summary>
        /// Checks if a specified path is a logical drive.
        /// </summary>
        /// <param name="possibleDrive">Drive to check.</param>
        /// <returns>True if path is  a logical drive, false otherwise.</returns>
        private bool IsDriveLetter(string possibleDrive)
        {
            // The drive list is rebuilt on every call, so this check queries all drives each time
            // it runs.
            foreach (var drive in GetLogicalDrives())
            {
                if (drive.Name == possibleDrive)
                {
                    return true;
                }
            }

            // Any string ending in ":\" also counts as a drive root, even when it is not among the
            // current logical drives.
            if (possibleDrive.EndsWith(@":\", StringComparison.CurrentCulture))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the filter extension.
        /// </summary>
        /// <param name="filterEntry">The file type filter, modified for use by the user, e.g. ".ext" or "*.ext"</param>
        /// <returns>The filter used to get files</returns>
        protected string GetFilterExtension(string filterEntry)
        {
            var match = FileHandlingRegex.FileExtensionRegex.Match(filterEntry);
            var extension = string.Empty; 
            if (match.Success)
            {
                extension = match.Groups["extension"].Value;
            }

            return extension;
        }

        /// <summary>
        /// Displays error dialog with specified content.
        /// </summary>
        /// <param name="message">The message to be shown to user.</param>
        /// <param name="caption">The caption of the dialog.</param>
        protected void ShowErrorDialog(RalsatraMessageBase message, string caption)
        {
            Container.Resolve<IErrorDialogViewModel>().ShowError(message, caption);
        }

        /// <summary>
        /// Reads hidden folders setting from windows registry.
        /// </summary>
        private void ReadHiddenFoldersSetting()
        {
            // get hidden folders setting from manager key
            var show = (int)Registry.GetValue(ExplorerRegistryKey, ExplorerShowAllFilesKey, 0);
            _showHiddenFolders = show == 1;
        }
        /// <summary>
        /// Gets the item list.
        /// </summary>
        public RalsatraObservableList<ItemInfo> ItemList
        {
            [DebuggerStepThrough]
            get { return _itemList; }
        }

        /// <summary>
        /// Gets or sets the selected entry.
        /// </summary>
        public virtual ItemInfo SelectedEntry
        {
            [DebuggerStepThrough]
            get { return _selectedEntry; }
            set
            {
                if (_selectedEntry != value)
                {
                    _selectedEntry = value;
                    OnPropertyChanged("SelectedEntry");
                    if (SelectedEntry != null)
                    {
                        if (SelectedEntry.ItemType == ItemType.File)
                        {
                            // The backing field is set directly so the EnteredPath setter does not
                            // run and clear the selection it is just following; folders leave the
                            // typed text unchanged.
                            _enteredPath = SelectedEntry.FileOrDirectoryName;
                        }
                        OnPropertyChanged("EnteredPath");
                    }
                }
            }
        }

        /// <summary>
        /// Gets the drives.
        /// </summary>
        public RalsatraObservableList<FolderInfo> Drives
        {
            [DebuggerStepThrough]
            get { return _drives; }
        }

        /// <summary>
        /// Gets or sets current path.
        /// </summary>
        public string CurrentPath 
        {
            [DebuggerStepThrough]
            get { return _currentPath;}
            set
            {
                if (_currentPath != value)
                {
                    _currentPath = value;
                    OnPropertyChanged("CurrentPath");
                    OnCurrentPathChanged();
                }
            } 
        }

        /// <summary>
        /// Gets or sets path selection mode which indicates whether files or directory paths are subject of selection
        /// </summary>
        protected FileDialogPathSelectionMode PathSelectionMode
        {
            get { return _pathSelectionMode;}
            set { _pathSelectionMode = value; }
        }

        /// <summary>
        /// Gets a value indicating whether to show hidden folders.
        /// </summary>
        public bool ShowHiddenFolders
        {
            get {  return _showHiddenFolders; }
        }

        /// <summary>
        /// See <see cref="IFileDialogViewModel.OpenButtonText"/> 
        /// </summary>
        public string OpenButtonText
        {
            [DebuggerStepThrough]
            get
            {
                return _openButtonText;
            }
            set
            {
                if (_openButtonText != value)
                {
                    _openButtonText = value;
                    OnPropertyChanged("OpenButtonText");
                }
            }
        }

        /// <summary>
        /// Validates a path that was entered manually by the user
        /// </summary>
        protected RalsatraMessageBase ValidateRelativeAndAbsolutePath(string path)
        {
            RalsatraMessageBase messageTemplate;
            // If path contains invalid characters, like *, or starts with drive letter in case of directory mode an error is displayed
            if (FileHandlingRegex.InvalidPathCharactersRegex.IsMatch(path) ||
                path.IndexOfAny(new[] { Path.DirectorySeparatorChar, Path.VolumeSeparatorChar }) == 0)
            {
                if (PathSelectionMode == FileDialogPathSelectionMode.DirectoryPath)
                {
                    messageTemplate = new RalsatraMessage(Ralsatra.ApplicationFramework.Presentation.Resources.ErrorMessages.MessageKeys.FileDialog_InvalidFolderName_msg, new object[] { path });
                }
                else
                {
                    messageTemplate = new RalsatraMessage(Ralsatra.ApplicationFramework.Presentation.Resources.ErrorMessages.MessageKeys.FileDialog_InvalidFileName_msg, new object[] { path });
                }
            }
            else if (!Path.IsPathRooted(path))
            {
                // Relative text is resolved by the subclass, which may return an error text or an
                // empty string.
                messageTemplate = new FixedValueRalsatraMessage(HandleRelativePath(path));
            }
            else
            {
                messageTemplate = new FixedValueRalsatraMessage(HandleAbsolutePath(path));
            }

            return messageTemplate;
        }

        /// <summary>
        /// Raises the ValidateFileDialogSelectedPathEvent and logs the selected path if validation was successful.
        /// </summary>
        protected void RaiseValidateFileDialogSelectedPathEvent(string path)
        {
            var validateFileDialogSelectedPathEventArgs = new ValidateFileDialogSelectedPathEventArgs(path);
            Container.Resolve<IEventAggregator>().GetEvent<ValidateFileDialogSelectedPathEvent>().Publish(validateFileDialogSelectedPathEventArgs);
            if (validateFileDialogSelectedPathEventArgs.IsPathValid)
            {
                // The log records SelectedPath, not the path argument; both are the same when
                // called from Closing.
                var logMessage = new RalsatraMessage(Ralsatra.ApplicationFramework.Presentation.Resources.LogMessages.MessageKeys.FileDialog_SelectedPath_msg, SelectedPath);
                GetLogger().Log(RalsatraLogLevel.Information, RalsatraLogCategory.MethodExit, logMessage);
            }
        }

        /// <summary>
        /// Called when the exit button is pressed.
        /// </summary>
        protected virtual void Closing(FileDialogUserInputType inputType)
        {
            // Check if the selection is ok (just check result for Ok anything else just closes the dialog)...
            if (DialogResult == MessageBoxResult.OK)
            {
                RalsatraMessageBase pathValidation = null;

                // SelectedPath is cleared first, so a value left from an earlier attempt can never
                // be published or keep the dialog from staying open after a failed validation.
                SelectedPath = string.Empty;
                // Check if the user selected a file/folder or enterd the path manually
                if (inputType == FileDialogUserInputType.Selection)
                {
                    // If file path selection mode and a valid entry is selected handle it
                    if (PathSelectionMode == FileDialogPathSelectionMode.FilePath && SelectedEntry != null)
                    {
                        pathValidation = new FixedValueRalsatraMessage(HandleSelectedPath());
                    }
                }
                else if (inputType == FileDialogUserInputType.Manual && !string.IsNullOrEmpty(EnteredPath))
                {
                    pathValidation = ValidateRelativeAndAbsolutePath(EnteredPath);
                }

                // If wrong path, display error to user and exit early
                if (pathValidation != null && !string.IsNullOrEmpty(pathValidation.ToStringUIWithId()))
                {
                    ShowErrorDialog(pathValidation, Internationalization.StringFormatter.Format(CultureInfo.CurrentCulture, Labels.ErrorDialogCaption_lbl));
                    // Returning here leaves SelectedPath empty, so the final check does not close
                    // the dialog and the user sees the error with the dialog still open.
                    return;
                }
                // If in directory path mode but no specific path is selected
                if (PathSelectionMode == FileDialogPathSelectionMode.DirectoryPath && string.IsNullOrEmpty(SelectedPath))
                {
                    SelectedPath = CurrentPath;
                }

                // Raise event if necessary
                if (!string.IsNullOrEmpty(SelectedPath))
                {
                    RaiseValidateFileDialogSelectedPathEvent(SelectedPath);
                }
            }

            // Finally close the dialog if Ok was clicked (note cancel should always close the dialog!)
            if (DialogResult == MessageBoxResult.Cancel || !string.IsNullOrEmpty(SelectedPath))
            {
                Close();
            }

        }
    }
}
