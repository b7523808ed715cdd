/*
 * Backs an open-file dialog by turning a selected list entry or a typed path into one checked file
 * path, or into a list of paths when multi-select is on, and by moving the folder tree when the
 * input names a folder. When several list items are selected, their names are written into
 * EnteredPath as one quoted, space-separated string. On closing in multi-select mode that string
 * is split, each entry is validated, and a selected-path event is raised for every collected path.
 * The path handlers return an error message, or an empty string on success, and share state
 * through the base-class CurrentPath, EnteredPath, SelectedPath and Drives properties.
 */
namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows;

    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using static Ralsatra.ApplicationFramework.Presentation.Resources.ErrorMessages;

    /// <summary>
    /// This class contains the OpenFile ViewModel.
    /// </summary>
    public class OpenFileDialogViewModel : FileDialogViewModel, IOpenFileDialogViewModel
    {
        #region Fields

        /// <summary>
        /// _multiSelect indicates to allow file to multi-select
        /// </summary>
        private bool multiSelect;

        /// <summary>
        /// _selectedEntry property value to track the selected file 
        /// information type like File/Folder from the Listview 
        /// </summary>
        private ItemInfo selectedEntry;

        /// <summary>
        /// _selectionChangedCommand property value to track the change in the selected item
        /// </summary>
        private RalsatraParameterCommand<IList> selectionChangedCommand;

        /// <summary>
        /// _selectedPaths property value to track the current selected paths
        /// </summary>
        private IList<string> selectedPaths;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the OpenFileDialogViewModel class.
        /// </summary>
        /// <param name="container">Injects UnityContainer</param>
        /// <param name="dispatcher">The dispatcher object to execute methods on the UI thread.</param>
        /// <param name="componentDispatcher">The Dispatcher to be used for processing the events raised by the module.</param>
        public OpenFileDialogViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container, dispatcher, componentDispatcher)
        {
            // The command passes the view's list of selected items to
            // OnSelectionChangedCommandExecute, which is how multi-selection reaches EnteredPath.
            this.SelectionChangedCommand = new RalsatraParameterCommand<IList>(this, this.OnSelectionChangedCommandExecute);
            // Starts as an empty list so the handlers' Add and the Clear in Closing never meet a
            // null; the private setter is used only here, so the list object stays the same for
            // the life of the instance.
            this.SelectedPaths = new List<string>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether MultiSelect is enabled, allows to select one or more files
        /// </summary>
        public bool MultiSelect
        {
            get
            {
                return this.multiSelect;
            }

            set
            {
                // Raises the change notification only when the value actually changes, so binding
                // the same value again causes no extra updates.
                if (this.multiSelect != value)
                {
                    this.multiSelect = value;
                    this.OnPropertyChanged("MultiSelect");                    
                }
            }
        }

        /// <summary>
        /// Gets the SelectionChangedCommand to track the change in the selected item
        /// </summary>
        public RalsatraParameterCommand<IList> SelectionChangedCommand
        {
            get
            {
                return this.selectionChangedCommand;
            }

            private set
            {
                this.selectionChangedCommand = value;
            }
        }

        /// <summary>
        /// Gets the SelectedPaths to track the multiple selected paths
        /// </summary>
        public IList<string> SelectedPaths
        {
            get
            {
                return this.selectedPaths;
            }

            private set
            {
                this.selectedPaths = value;
            }
        }

        /// <summary>
        /// Gets or sets the SelectedEntry to track the selected file information type like File/Folder from the Listview
        /// </summary>
        public override ItemInfo SelectedEntry
        {
            get
            {
                return this.selectedEntry;
            }

            set
            {                
                // Reassigning the entry that is already selected does nothing, so EnteredPath
                // keeps any text the user has typed since.
                if (this.selectedEntry != value)
                {
                    this.selectedEntry = value;
                    this.OnPropertyChanged("SelectedEntry");
                    if (this.SelectedEntry != null)
                    {
                        // A file copies its bare name into EnteredPath. A folder or a null entry
                        // clears it. Any other item type leaves EnteredPath unchanged.
                        if (this.SelectedEntry.ItemType == ItemType.File)
                        {
                            this.EnteredPath = this.SelectedEntry.FileOrDirectoryName;
                        }
                        else if (this.SelectedEntry.ItemType == ItemType.Folder)
                        {
                            this.EnteredPath = string.Empty;
                        }
                    }
                    else
                    {
                        this.EnteredPath = string.Empty;
                    }

                    // Raised after EnteredPath has been updated, so anything bound to
                    // ClickableSelectButton reads the new entry and path together.
                    this.OnPropertyChanged("ClickableSelectButton");
                }
            }
        }
        #endregion

        #region ProtectedMethods
        /// <summary>
        /// Update UI and notify View according to selected path and return error message
        /// </summary>
        /// <returns>Error message</returns>
        protected override string HandleSelectedPath()
        {
            string errorMessage = string.Empty;
            // Builds the full path as CurrentPath, a separator and the entry name; for example
            // "C:\Data" and "a.txt" give "C:\Data\a.txt".
            StringBuilder filePath = new StringBuilder();
            filePath.Append(CurrentPath);
            filePath.Append(Path.DirectorySeparatorChar);
            filePath.Append(SelectedEntry.FileOrDirectoryName);

            if (SelectedEntry.ItemType == ItemType.File)
            {
                // A listed file that no longer exists produces a not-found message. The tree is
                // rebuilt from the built path, and both the typed and the selected path are
                // cleared.
                if (!File.Exists(filePath.ToString()))
                {
                    errorMessage = new RalsatraMessage(MessageKeys.FileDialog_FileNotFoundError_msg, SelectedEntry.FileOrDirectoryName).ToStringUIWithId();
                    CreateFolderTreeStructure(filePath.ToString());
                    EnteredPath = string.Empty;
                    SelectedPath = string.Empty;
                }
                else
                {
                    // A shortcut is replaced by its target, so SelectedPath holds the real file
                    // rather than the ".lnk" file.
                    SelectedPath = ResolveFilePath(filePath.ToString());
                }
            }
            else
            {
                try
                {
                    // The result is discarded; the call only checks that the folder can be listed,
                    // so missing or inaccessible folders reach the catch blocks before the tree is
                    // changed.
                    Directory.GetDirectories(filePath.ToString());
                    FolderInfo folderInfo = this.GetFolderInfo(this.Drives);
                    // Adds a node for the opened folder under the folder returned by
                    // GetFolderInfo, moves selection from that parent to its first child, and
                    // recomputes CurrentPath from the tree with GetFolder.
                    folderInfo.ChildFolders.Add(this.GetNewFolder(SelectedEntry.FileOrDirectoryName));
                    folderInfo.IsSelected = false;
                    folderInfo.ChildFolders[0].IsSelected = true;
                    CurrentPath = GetFolder(Drives);
                    SelectedPath = string.Empty;
                    EnteredPath = string.Empty;
                }
                catch (DirectoryNotFoundException)
                {
                    errorMessage = new RalsatraMessage(
                        MessageKeys.FileDialog_DirectoryNotFound_msg,
                        filePath.ToString()).ToStringUIWithId();
                }
                catch (UnauthorizedAccessException)
                {
                    errorMessage = new RalsatraMessage(
                        MessageKeys.FileDialog_CannotAccessFolder_msg,
                        filePath.ToString()).ToStringUIWithId();
                }
                catch (IOException invalidPath)
                {
                    // Other I/O failures are reported with the exception's own message rather than
                    // the built path.
                    errorMessage = new RalsatraMessage(
                        MessageKeys.FileDialog_IOException_msg,
                        invalidPath.Message).ToStringUIWithId();
                }
                catch (Foundation.Exceptions.RalsatraException longPath)
                {
                    // Return to previous iteration
                    this.OneFolderUpCommand.Execute(null);
                    // Runs after OneFolderUpCommand has stepped the view back one level, and the
                    // exception message is placed in the too-long-path error.
                    string longPathInformation = longPath.Message;
                    errorMessage = new RalsatraMessage(MessageKeys.FileDialog_FilePathTooLong_msg, longPathInformation).ToStringUIWithId();
                }
            }

            return errorMessage;
        }

        /// <summary>
        /// Update UI and notify View according to relative path and return error message
        /// </summary>
        /// <param name="enteredPath">This contains the entered path</param>
        /// <returns>Error message</returns>
        protected override string HandleRelativePath(string enteredPath)
        {
            // Rejects illegal characters before any file-system call, so no path is built from
            // such input.
            if (FileHandlingRegex.InvalidFileNameCharactersRegex.IsMatch(enteredPath))
            {
                return new RalsatraMessage(MessageKeys.FileDialog_InvalidFileName_msg, enteredPath).ToStringUIWithId();
            }

            // The reserved-name check looks only at the name without its extension.
            if (FileHandlingRegex.InvalidFileNamesRegex.IsMatch(Path.GetFileNameWithoutExtension(enteredPath)))
            {
                return new RalsatraMessage(MessageKeys.FileDialog_ReservedDeviceName_msg, enteredPath).ToStringUIWithId();
            }

            StringBuilder file = new StringBuilder();
            file.Append(CurrentPath);
            file.Append(Path.DirectorySeparatorChar);
            file.Append(enteredPath);

            // An existing folder is opened in the tree, using the same probe and node handling as
            // HandleSelectedPath. Only not-found and access errors are caught here.
            if (Directory.Exists(file.ToString()))
            {
                try
                {
                    Directory.GetDirectories(file.ToString());
                }
                catch (DirectoryNotFoundException)
                {
                    return new RalsatraMessage(
                        MessageKeys.FileDialog_DirectoryNotFound_msg,
                        file.ToString()).ToStringUIWithId();
                }
                catch (UnauthorizedAccessException)
                {
                    return new RalsatraMessage(
                        MessageKeys.FileDialog_CannotAccessFolder_msg,
                        file.ToString()).ToStringUIWithId();
                }

                FolderInfo folderInfo = GetFolderInfo(Drives);
                folderInfo.ChildFolders.Add(GetNewFolder(enteredPath));
                folderInfo.IsSelected = false;
                folderInfo.ChildFolders[0].IsSelected = true;
                CurrentPath = GetFolder(Drives);
                SelectedPath = string.Empty;
                EnteredPath = string.Empty;
                return string.Empty;
            }
            else if (enteredPath.EndsWith(Convert.ToString(Path.DirectorySeparatorChar, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase))
            {
                return new RalsatraMessage(MessageKeys.FileDialog_InvalidPath_msg, enteredPath).ToStringUIWithId();
            }
            else
            {
                // Shortcut resolution happens before the filter extension is added, so a typed
                // ".lnk" name that exists is resolved first.
                string selectedfilePath = ResolveFilePath(file.ToString());

                // Get the extensions from the filter textbox (between | keyword)
                string filterExtension = GetFilterExtension(SelectedFilterEntry);
                string requiredExtension = Path.GetExtension(filterExtension);
                // The comparison ignores case. If the filter gives ".txt", "report" becomes
                // "report.txt" while "report.TXT" stays as typed. No extension is added when the
                // filter equals the default file-extension label.
                if (string.Compare(requiredExtension, Path.GetExtension(selectedfilePath), true, CultureInfo.CurrentCulture) != 0 && filterExtension != Resources.Labels.Default_FileExtension)
                {
                    selectedfilePath += requiredExtension;
                }

                // Only paths of 259 characters or fewer pass; a path of 260 characters or more
                // gets the too-long message.
                if (!string.IsNullOrEmpty(selectedfilePath) && selectedfilePath.Length > 259)
                {
                    return new RalsatraMessage(MessageKeys.FileDialog_FilePathTooLong_msg, selectedfilePath).ToStringUIWithId();
                }

                if (!File.Exists(selectedfilePath))
                {
                    return new RalsatraMessage(MessageKeys.FileDialog_FileNotFoundError_msg, selectedfilePath).ToStringUIWithId();
                }

                // In multi-select mode each valid path is collected for Closing, and SelectedPath
                // is left untouched.
                if (this.MultiSelect)
                {
                    this.SelectedPaths.Add(selectedfilePath);
                }
                else
                {
                    SelectedPath = selectedfilePath;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Update UI and notify View according to absolute path and return error message
        /// </summary>
        /// <param name="enteredPath">Entered path in the textfield</param>
        /// <returns>Error message</returns>
        protected override string HandleAbsolutePath(string enteredPath)
        {
            string errorMessage = string.Empty;
            // Any doubled separator is rejected, including one at the start, so a path beginning
            // with two separators fails here.
            if (enteredPath.IndexOf(string.Concat(Path.DirectorySeparatorChar, Path.DirectorySeparatorChar), StringComparison.Ordinal) != -1)
            {
                return new RalsatraMessage(
                    MessageKeys.FileDialog_InvalidPath_msg,
                    enteredPath).ToStringUIWithId();
            }

            // An existing folder is opened through CreateFolderTreeStructure instead of being
            // selected as a file. Both text fields are then cleared and the result is an empty
            // string unless an exception was caught.
            if (Directory.Exists(enteredPath))
            {
                try
                {
                    Directory.GetDirectories(enteredPath);
                    CreateFolderTreeStructure(enteredPath);
                    EnteredPath = string.Empty;
                    SelectedPath = string.Empty;
                }
                catch (DirectoryNotFoundException)
                {
                    return new RalsatraMessage(
                        MessageKeys.FileDialog_DirectoryNotFound_msg,
                        enteredPath).ToStringUIWithId();
                }
                catch (UnauthorizedAccessException)
                {
                    return new RalsatraMessage(
                        MessageKeys.FileDialog_CannotAccessFolder_msg,
                        enteredPath).ToStringUIWithId();
                }
                catch (Foundation.Exceptions.RalsatraException longPath)
                {
                    // Return to previous iteration
                    this.OneFolderUpCommand.Execute(null);
                    // Runs after OneFolderUpCommand has stepped the view back, and the error keeps
                    // the exception's message.
                    string longPathInformation = longPath.Message;
                    errorMessage = new RalsatraMessage(MessageKeys.FileDialog_FilePathTooLong_msg, longPathInformation).ToStringUIWithId();
                }

                return errorMessage;
            }
            else if (enteredPath.EndsWith(Convert.ToString(Path.DirectorySeparatorChar, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase))
            {
                return new RalsatraMessage(MessageKeys.FileDialog_InvalidPath_msg, enteredPath).ToStringUIWithId();
            }
            else if (enteredPath.IndexOf(string.Concat(Path.VolumeSeparatorChar, Path.DirectorySeparatorChar), StringComparison.Ordinal) == -1)
            {
                return new RalsatraMessage(MessageKeys.FileDialog_InvalidPath_msg, enteredPath).ToStringUIWithId();
            }

            // Checks the path without filename
            string directoryPath = enteredPath.Substring(0, enteredPath.LastIndexOf(Path.DirectorySeparatorChar));
            // Splits at the last separator; for example "C:\Data\a.txt" gives the folder
            // "C:\Data", which has to exist, and the name "a.txt".
            if (string.IsNullOrEmpty(directoryPath) || !Directory.Exists(directoryPath))
            {
                return new RalsatraMessage(MessageKeys.FileDialog_InvalidPath_msg, enteredPath).ToStringUIWithId();
            }

            string fileNameWithExtension = enteredPath.Substring(enteredPath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            if (FileHandlingRegex.InvalidFileNameCharactersRegex.IsMatch(fileNameWithExtension))
            {
                return new RalsatraMessage(MessageKeys.FileDialog_InvalidFileName_msg, enteredPath).ToStringUIWithId();
            }

            if (FileHandlingRegex.InvalidFileNamesRegex.IsMatch(Path.GetFileNameWithoutExtension(fileNameWithExtension)))
            {
                return new RalsatraMessage(MessageKeys.FileDialog_ReservedDeviceName_msg, enteredPath).ToStringUIWithId();
            }

            // Unlike the relative handler, no shortcut is resolved here, and the errors below
            // report the typed path rather than the path with the added extension.
            string selectedfilePath = enteredPath;
            string filterExtension = GetFilterExtension(SelectedFilterEntry);
            string requiredExtension = Path.GetExtension(filterExtension);
            // Same extension rule as for relative paths: when it differs and the filter is not the
            // default, the filter's extension is added.
            if (string.Compare(requiredExtension, Path.GetExtension(selectedfilePath), true, CultureInfo.CurrentCulture) != 0 && filterExtension != Resources.Labels.Default_FileExtension)
            {
                selectedfilePath += requiredExtension;
            }

            if (!string.IsNullOrEmpty(selectedfilePath) && selectedfilePath.ToString().Length > 259)
            {
                return new RalsatraMessage(MessageKeys.FileDialog_FilePathTooLong_msg, enteredPath).ToStringUIWithId();
            }

            if (!File.Exists(selectedfilePath))
            {
                return new RalsatraMessage(MessageKeys.FileDialog_FileNotFoundError_msg, enteredPath).ToStringUIWithId();
            }

            if (this.MultiSelect)
            {
                this.SelectedPaths.Add(selectedfilePath);
            }
            else
            {
                SelectedPath = selectedfilePath;
            }

            return string.Empty;
        }
        
        /// <summary>
        /// Raise a file dialog selected path event to application after multi-select
        /// </summary>
        /// <param name="inputType">  Indicate user input type </param>
        protected override void Closing(FileDialogUserInputType inputType)
        {
            // Single-select dialogs, and multi-select dialogs with nothing typed, are left to the
            // base class.
            if (!MultiSelect || this.EnteredPath == string.Empty)
            {
                base.Closing(inputType);
                return;
            }

            if (this.PathSelectionMode == FileDialogPathSelectionMode.DirectoryPath)
            {
                throw new NotImplementedException();
            }

            // Both results are reset before parsing, so paths collected in an earlier attempt are
            // not raised twice.
            SelectedPath = string.Empty;
            this.SelectedPaths.Clear();

            if (this.DialogResult == MessageBoxResult.OK && this.PathSelectionMode == FileDialogPathSelectionMode.FilePath)
            {
                // Entries of three characters or fewer skip parsing and validation.
                if (!string.IsNullOrEmpty(EnteredPath) && EnteredPath.Length > 3)
                {
                    string enteredPath = EnteredPath.Trim();
                    string[] dialogSelectedPath = new string[] { EnteredPath };
                    // Only text that starts and ends with a quote and contains the
                    // quote-space-quote separator is split. For example, "a.txt" "b.txt" in quotes
                    // loses its outer quotes and splits into a.txt and b.txt. Any other text is
                    // validated as a single path.
                    if (enteredPath.Contains("\" \"") && enteredPath.StartsWith("\"", StringComparison.Ordinal) && enteredPath.EndsWith("\"", StringComparison.Ordinal))
                    {
                        dialogSelectedPath = enteredPath.Substring(1, enteredPath.Length - 2).Split(new string[] { "\" \"" }, StringSplitOptions.RemoveEmptyEntries);
                    }

                    foreach (string enteredFilePath in dialogSelectedPath)
                    {
                        // Validation stops at the first entry with a non-empty message. That
                        // message is shown in an error dialog and the method returns, so the
                        // dialog stays open.
                        RalsatraMessageBase errorMessage = this.ValidateRelativeAndAbsolutePath(enteredFilePath);
                        if (!string.IsNullOrEmpty(errorMessage.ToStringUIWithId()))
                        {
                            ShowErrorDialog(errorMessage, StringFormatter.Format(CultureInfo.CurrentCulture, Resources.Labels.ErrorDialogCaption_lbl));
                            return;
                        }
                    }
                }

                // One selected-path event is raised for every collected path, in the order they
                // were added.
                if (this.SelectedPaths.Count > 0)
                {
                    foreach (string path in this.SelectedPaths)
                    {
                        RaiseValidateFileDialogSelectedPathEvent(path);
                    }
                }
            }

            // The dialog closes on Cancel or when at least one path was collected; an OK that
            // collects none leaves it open.
            if (this.DialogResult == MessageBoxResult.Cancel || this.SelectedPaths.Count > 0)
            {
                Close();
            }
        }
        #endregion
        #region Command call back methods

        /// <summary>
        /// Called when multiple selections are made from the view
        /// </summary>
        /// <param name="obj">The selected file type entries</param>
        private void OnSelectionChangedCommandExecute(IList obj)
        {
            // Only a selection of two or more items is written here. A single selection reaches
            // EnteredPath through the SelectedEntry setter instead.
            if (obj != null && obj.Count > 1)
            {
                StringBuilder files = new StringBuilder();
                // Elements that are not ItemInfo are dropped. The list is then reversed, so items
                // [a.txt, b.txt] produce the quoted names of b.txt and then a.txt, separated by a
                // space.
                List<ItemInfo> reversed = obj.OfType<ItemInfo>().ToList();
                reversed.Reverse();
                foreach (ItemInfo item in reversed)
                {
                    files.AppendFormat("\"{0}\" ", item.FileOrDirectoryName);
                }

                // The trailing space is trimmed, giving the quoted, space-separated form that
                // Closing splits back into single paths.
                EnteredPath = files.ToString().TrimEnd();
            }
        }
        #endregion

        #region PrivateMethods

        /// <summary>
        /// Resolve the files to the shortcut targets to set the prevAccessedPath correctly
        /// </summary>
        /// <param name="filePath">Selected file path</param>
        /// <returns>Returns the shortcut target Path value</returns>
        private string ResolveFilePath(string filePath)
        {
            // Resolving shortcut file
            if (Path.GetExtension(filePath) == ".lnk")
            {
                // The comparison is exact and case-sensitive, so only a lowercase ".lnk" extension
                // is resolved; the target comes from GetShortcutTarget.
                return this.GetShortcutTarget(filePath);
            }
            else
            {
                // Every other path is returned as it is.
                return filePath;
            }
        }
        #endregion
    }
}
