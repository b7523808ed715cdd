/*
 * View model for a save-file dialog. It checks names typed as relative or absolute paths, and
 * entries picked from the list, then either moves into a folder or records the chosen file in
 * SelectedPath once any overwrite is confirmed. The three Handle overrides share one convention:
 * they return a localized error text, or an empty string when there is no error or the user
 * declined an overwrite. They also share CurrentPath, EnteredPath, SelectedPath and the stored
 * default file name. ShowDialog must set the caption, filter and default name before ShowModal
 * runs. A separate command creates a new folder under CurrentPath and moves into it.
 */
namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Windows;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Foundation.Utility;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using static Ralsatra.ApplicationFramework.Presentation.Resources.ErrorMessages;
    using Messages = Ralsatra.ApplicationFramework.Presentation.Resources.Messages;

    ///<summary>
    ///This is the view model to bring up the file dialog for Saving a file
    ///</summary>
public class SaveFileDialogViewModel : FileDialogViewModel, ISaveFileDialogViewModel
    {
        /// <summary>
        /// Maximum length of the file/directory name(+ the path) we can process reliably
        /// </summary>
        private const int MaxFileOrDirectoryLength = 246;

        /// <summary>
        /// Backing field for SelectedEntry. Comparing against it lets a repeated assignment of the
        /// same entry skip notification and leave EnteredPath alone.
        /// </summary>
        private ItemInfo selectedEntry;

        /// <summary>
        /// Last name this class put into EnteredPath, either from ShowDialog or from a later list
        /// selection.
        /// </summary>
        private string prevDisplayValue;
        /// <summary>
        /// The default file name to be shown
        /// </summary>
        private string defaultFileName;

        /// <summary>
        /// Indicates whether the initial selection has already been made
        /// </summary>
        private bool initializingComplete;

        /// <summary>
        /// Initializes a new instance of the <see cref="SaveFileDialogViewModel"/> class.
        /// </summary>
        public SaveFileDialogViewModel(IUnityContainer container ,IDispatcher dispatcher, IComponentDispatcher componentDispatcher) : base(container  ,dispatcher, componentDispatcher)
        {
            // Both strings start empty rather than null, so a reset of EnteredPath before
            // ShowDialog has run writes an empty string.
            defaultFileName = string.Empty;
            this.prevDisplayValue = string.Empty;
            // Runs in the constructor so that CreateNewFolderCommand is non-null before any view
            // binds to it.
            this.CreateLocalCommands();
        }

        /// <summary>
        /// This property is used to get or set the currently selected entry in the list.
        /// </summary>
        public override ItemInfo SelectedEntry
        {
            get
            {
                return this.selectedEntry;
            }

            set
            {
                // Assigning the same entry again does nothing, so no notification fires and
                // EnteredPath is not overwritten.
                if (this.selectedEntry != value)
                {
                    this.selectedEntry = value;
                    OnPropertyChanged("SelectedEntry");
                    // A null selection still raises SelectedEntry's change notification, but it
                    // leaves EnteredPath and the initialization flag as they are.
                    if ((this.SelectedEntry != null))
                    {
                        // The first non-null selection only sets the flag. This keeps the default
                        // file name from ShowDialog in EnteredPath, instead of replacing it with
                        // whatever entry the list selects first. The flag is only ever set to true
                        // here, so every later selection takes the other branch.
                        if (this.initializingComplete == false)
                        {
                            this.initializingComplete = true;
                        }
                        else
                        {
                            // For a file, its name becomes the text to save under. For example,
                            // picking "C:\docs\report.txt" puts "report.txt" into EnteredPath.
                            if ((this.SelectedEntry.ItemType == ItemType.File))
                            {
                                this.prevDisplayValue = Path.GetFileName(this.SelectedEntry.FileOrDirectoryName);
                            }
                            else
                            {
                                // Picking a folder keeps only the last segment of the current
                                // EnteredPath. For example, "C:\old\draft.txt" becomes
                                // "draft.txt", so the name typed so far survives moving to another
                                // folder.
                                this.prevDisplayValue = Path.GetFileName(EnteredPath);
                            }

                            this.EnteredPath = this.prevDisplayValue;
                            OnPropertyChanged("EnteredPath");
                        }
                    }
                }
            }
        }

        #region  Constructor

        /// <summary>
        /// Creates all the local commands.
        /// </summary>
        private void CreateLocalCommands()
        {
            // Can-execute always returns true, so the new-folder button is never disabled here.
            // The length limit is checked only when the command runs.
            this.CreateNewFolderCommand = new RalsatraCommand(this, this.OnCreateNewFolderCommand, this.OnCreateNewFolderCommandCanExecute);
        }

        /// <summary>
        /// Creates the new folder command.
        /// </summary>
        public RalsatraCommand CreateNewFolderCommand { get; private set; }

        #endregion
        #region Internal Commands

        /// <summary>
        /// This checks whether the command parameter allows for the command to be executed.
        /// In this case, the command is always allowed to be executed.
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private bool OnCreateNewFolderCommandCanExecute(EmptyCommandArgument arg)
        {
            return true;
        }

        /// <summary>
        /// Method used to open the dialog for creating a new folder.
        /// </summary>
        private void OnCreateNewFolderCommand(EmptyCommandArgument obj)
        {
            // New folders must fit under MaxFileOrDirectoryLength together with the current path.
            // A CurrentPath of exactly 246 characters or more fails this check.
            bool lenghtAvailable = CurrentPath.Length < MaxFileOrDirectoryLength;

            if (lenghtAvailable == false)
            {
                // With no room left for any name, an error is shown and the name dialog is never
                // opened.
                this.Container.Resolve<IErrorDialogViewModel>().ShowError(new RalsatraMessage(MessageKeys.SaveFileDialog_CannotCreateNewFolder), Resources.Labels.ErrorDialogCaption_lbl);
                return;
            }
            var newFolderDlgViewModel = this.Container.Resolve<ICreateNewFolderDialogViewModel>();

            // The name dialog gets the remaining character budget. For example, a CurrentPath of
            // 200 characters leaves 246 - 200 = 46 characters for the folder name.
            FolderNameContext folderNameContext = new FolderNameContext(MaxFileOrDirectoryLength - CurrentPath.Length);

            // Only an OK result creates the folder. Any other result leaves the file system and
            // the tree untouched.
            var result = newFolderDlgViewModel.ShowDialog(folderNameContext);

            if (result == MessageBoxResult.OK)
            {
                // The name entered in the dialog is read back from the same FolderNameContext
                // instance that was passed to ShowDialog.
                this.CreateNewFolder(folderNameContext);
            }
        }

        /// <summary>
        /// Creates the new folder.
        /// </summary>
        private void CreateNewFolder(FolderNameContext folderNameContext)
        {
            bool result = true;

            if (result == true)
            {
                {
                    // The full path is CurrentPath plus a separator plus the entered name. For
                    // example, "C:\docs" and "New" give "C:\docs\New".
                    StringBuilder newDirectoryPath = new StringBuilder();
                    newDirectoryPath.Append(CurrentPath);
                    newDirectoryPath.Append(Path.DirectorySeparatorChar);
                    newDirectoryPath.Append(folderNameContext.FolderName);

                    // An existing folder of that name is reported to the user and not created
                    // again.
                    bool exists = System.IO.Directory.Exists(newDirectoryPath.ToString());

                    if (exists == true)
                    {
                        this.Container.Resolve<IErrorDialogViewModel>().ShowError(new RalsatraMessage(MessageKeys.SaveFileDialog_DirectoryAlreadyExists_msg, folderNameContext.FolderName), Resources.Labels.ErrorDialogCaption_lbl);
                        return;
                    }

                    // Each of the three caught exceptions shows the same error message keyed by
                    // the folder name and stops, so the folder tree is only updated after
                    // CreateDirectory succeeds.
                    try
                    {
                        System.IO.Directory.CreateDirectory(newDirectoryPath.ToString());
                    }
                    catch (DirectoryNotFoundException)
                    {
                        this.Container.Resolve<IErrorDialogViewModel>().ShowError(new RalsatraMessage(MessageKeys.SaveFileDialog_DirectoryAlreadyExists_msg, folderNameContext.FolderName), Resources.Labels.ErrorDialogCaption_lbl);
                        return;
                    }
                    catch (IOException)
                    {
                        this.Container.Resolve<IErrorDialogViewModel>().ShowError(new RalsatraMessage(MessageKeys.SaveFileDialog_DirectoryAlreadyExists_msg, folderNameContext.FolderName), Resources.Labels.ErrorDialogCaption_lbl);
                        return;
                    }
                    catch (UnauthorizedAccessException)
                    {
                        this.Container.Resolve<IErrorDialogViewModel>().ShowError(new RalsatraMessage(MessageKeys.SaveFileDialog_DirectoryAlreadyExists_msg, folderNameContext.FolderName), Resources.Labels.ErrorDialogCaption_lbl);
                        return;
                    }

                    // Updates the in-memory tree in the same way as navigation: a node for the new
                    // name is added under the current folder, the current folder is deselected,
                    // and the first child folder is selected. CurrentPath is then re-read from the
                    // drive tree.
                    FolderInfo currentFolder = GetFolderInfo(this.Drives);
                    currentFolder.ChildFolders.Add(this.GetNewFolder(folderNameContext.FolderName));
                    currentFolder.IsSelected = false;
                    currentFolder.ChildFolders[0].IsSelected = true;

                    CurrentPath = this.GetFolder(this.Drives);
                    // SelectedPath is cleared because moving into a folder is not a final save
                    // choice.
                    SelectedPath = string.Empty;
                }
            }
        }

        /// <summary>
        /// Handles the selected path.
        /// </summary>
        protected override string HandleSelectedPath()
        {
            // An empty string means success to the caller. It stays empty when a file is
            // confirmed, when an overwrite is declined, and when a folder is entered.
            string errorMessage = string.Empty;
            StringBuilder newFilePath = new StringBuilder();
            newFilePath.Append(CurrentPath);
            newFilePath.Append(Path.DirectorySeparatorChar);
            // SelectedEntry must be non-null here, because it is dereferenced without a check. Its
            // name is joined onto CurrentPath in the same way as in CreateNewFolder.
            newFilePath.Append(SelectedEntry.FileOrDirectoryName);

            if (SelectedEntry.ItemType == ItemType.File)//If the selected item is a file
            {
                // A file entry that no longer exists on disk falls through with no error and no
                // SelectedPath, so the dialog simply stays open.
                if (File.Exists(newFilePath.ToString()))
                {
                    // Read-only files cannot be overwritten, so this returns an error instead of
                    // asking for confirmation.
                    if (System.IO.File.GetAttributes(newFilePath.ToString()).HasFlag(FileAttributes.ReadOnly))
                    {
                        errorMessage = new RalsatraMessage(MessageKeys.SaveFileDialog_CannnotOverwriteReadOnlyFile_msg, SelectedEntry.FileOrDirectoryName).ToStringUIWithId();
                    }
                    else
                    {
                        RalsatraMessage msg = new RalsatraMessage(Messages.MessageKeys.SaveFileDialog_OverwriteFile_msg, SelectedEntry.FileOrDirectoryName);

                        // SelectedPath is set only on OK. If the user declines, the method returns
                        // an empty string and SelectedPath keeps its previous value.
                        if (this.Container.Resolve<IConfirmationDialogViewModel>().ShowConfirmation(msg, Resources.Labels.FileDialog_OverwriteFileConfirmationHeader_lbl) == MessageBoxResult.OK)
                        {
                            SelectedPath = newFilePath.ToString();
                        }
                    }
                }
            }
            else
            {
                try
                {
                    // The returned list is discarded. The call only probes whether the folder can
                    // be listed, so missing or inaccessible folders are caught before the tree
                    // changes.
                    System.IO.Directory.GetDirectories(newFilePath.ToString());
                    FolderInfo currentFolder = GetFolderInfo(this.Drives);
                    currentFolder.ChildFolders.Add(this.GetNewFolder(SelectedEntry.FileOrDirectoryName));
                    currentFolder.IsSelected = false;
                    currentFolder.ChildFolders[0].IsSelected = true;

                    CurrentPath = this.GetFolder(this.Drives);
                    SelectedPath = string.Empty;
                }
                catch (DirectoryNotFoundException)
                {
                    errorMessage = new RalsatraMessage(MessageKeys.FileDialog_DirectoryNotFound_msg, newFilePath.ToString()).ToStringUIWithId();
                }
                catch (UnauthorizedAccessException)
                {
                    errorMessage = new RalsatraMessage(MessageKeys.FileDialog_CannotAccessFolder_msg, newFilePath.ToString()).ToStringUIWithId();
                }
                catch (RalsatraException mitavikEx)
                {
                    this.OneFolderUpCommand.Execute(null);
                    string ex = mitavikEx.Message;
                    errorMessage = new RalsatraMessage(MessageKeys.FileDialog_FilePathTooLong_msg, ex).ToStringUIWithId();
                }
            }

            return errorMessage;
        }

        /// <summary>
        /// Handles the relative path.
        /// </summary>
        protected override string HandleRelativePath(string relativePath)
        {
            string errorMessage;
            // Surrounding whitespace is dropped first, so all checks, the built path and the
            // messages use the trimmed text.
            string trimmedRelativePath = relativePath.Trim();

            #region validation

            //invalid filename chars
            if (FileHandlingRegex.InvalidFileNameCharactersRegex.IsMatch(trimmedRelativePath))
            {
                // The same character check produces folder wording in directory-selection mode and
                // file wording otherwise.
                if (this.PathSelectionMode == FileDialogPathSelectionMode.DirectoryPath)
                {
                    errorMessage = new RalsatraMessage(MessageKeys.FileDialog_InvalidFolderName_msg, trimmedRelativePath).ToStringUIWithId();
                }
                else
                {
                    errorMessage = new RalsatraMessage(MessageKeys.FileDialog_InvalidFileName_msg, trimmedRelativePath).ToStringUIWithId();
                }

                return errorMessage;
            }

            //reserverd words 
            if (FileHandlingRegex.InvalidFileNamesRegex.IsMatch(Path.GetFileNameWithoutExtension(trimmedRelativePath).Trim()))
            {
                if (this.PathSelectionMode == FileDialogPathSelectionMode.DirectoryPath)
                {
                    errorMessage = new RalsatraMessage(MessageKeys.FileDialog_FolderReservedDeviceName_msg, trimmedRelativePath).ToStringUIWithId();
                }
                else
                {
                    errorMessage = new RalsatraMessage(MessageKeys.FileDialog_ReservedDeviceName_msg, trimmedRelativePath).ToStringUIWithId();
                }

                return errorMessage;
            }
            #endregion validation

            StringBuilder newFilePath = new StringBuilder();
            newFilePath.Append(CurrentPath);
            newFilePath.Append(Path.DirectorySeparatorChar);
            newFilePath.Append(trimmedRelativePath);

            // An existing folder wins over a file interpretation, so "sub" or "sub\" naming an
            // existing subfolder navigates into it.
            if (Directory.Exists(newFilePath.ToString()))//Entered pattern is a folder
            {
                #region validation
                try
                {
                    // The listing result is unused. The call only turns a missing or locked folder
                    // into an error before the tree is changed.
                    System.IO.Directory.GetDirectories(newFilePath.ToString());
                }
                catch (DirectoryNotFoundException)
                {
                    return new RalsatraMessage(MessageKeys.FileDialog_DirectoryNotFound_msg, newFilePath.ToString()).ToStringUIWithId();
                }
                catch (UnauthorizedAccessException)
                {
                    return new RalsatraMessage(MessageKeys.FileDialog_CannotAccessFolder_msg, newFilePath.ToString()).ToStringUIWithId();
                }
                #endregion

                FolderInfo currentFolder = GetFolderInfo(this.Drives);
                currentFolder.ChildFolders.Add(this.GetNewFolder(trimmedRelativePath));
                currentFolder.IsSelected = false;
                currentFolder.ChildFolders[0].IsSelected = true;

                CurrentPath = this.GetFolder(this.Drives);
                SelectedPath = string.Empty;
                // After navigation, the text box is reset to the default file name that ShowDialog
                // stored, not to the folder name that was typed.
                EnteredPath = this.defaultFileName;
                return string.Empty;
            }
            else //Entered Pattern is a file
            {
                // In directory-selection mode a non-existent folder name is invalid. A name ending
                // in a separator is also invalid here, because it cannot be a file.
                if (this.PathSelectionMode == FileDialogPathSelectionMode.DirectoryPath || trimmedRelativePath.EndsWith(System.Convert.ToString(Path.DirectorySeparatorChar, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase))
                {
                    return new RalsatraMessage(MessageKeys.FileDialog_InvalidPath_msg, trimmedRelativePath).ToStringUIWithId();
                }

                // The extension comes from the selected filter. For example, if the filter text is
                // "*.txt", Path.GetExtension yields ".txt".
                string filterExt = (GetFilterExtension(this.SelectedFilterEntry));
                string extension = Path.GetExtension(filterExt);

                //append the extension if the file type is selected from the dropdown
                if (string.Compare(extension, Path.GetExtension(trimmedRelativePath), true, CultureInfo.CurrentCulture) != 0 && (filterExt != "*.*"))
                {
                    newFilePath.Append(extension);
                }

                //length validation
                if (!string.IsNullOrEmpty(newFilePath.ToString()) && newFilePath.ToString().Length > 259)
                {
                    return new RalsatraMessage(MessageKeys.FileDialog_FilePathTooLong_msg, newFilePath.ToString()).ToStringUIWithId();
                }

                //Individual file/directory name length validation
                if (IsFileorDirectoryNameLengthReachMax(newFilePath.ToString()))
                {
                    return new RalsatraMessage(MessageKeys.FileDialog_FileNameOrDirectoryTooLong_msg, newFilePath.ToString()).ToStringUIWithId();
                }

                if (File.Exists(newFilePath.ToString()))
                {
                    if (System.IO.File.GetAttributes(newFilePath.ToString()).HasFlag(FileAttributes.ReadOnly))
                    {
                        // The read-only message names the trimmed text as typed, not the full
                        // path.
                        return new RalsatraMessage(MessageKeys.SaveFileDialog_CannnotOverwriteReadOnlyFile_msg, trimmedRelativePath).ToStringUIWithId();
                    }

                    RalsatraMessage msg = new RalsatraMessage(Messages.MessageKeys.SaveFileDialog_OverwriteFile_msg, trimmedRelativePath);

                    // Declining the overwrite returns an empty string without setting
                    // SelectedPath, so the dialog stays open with no error shown.
                    if (this.Container.Resolve<IConfirmationDialogViewModel>().ShowConfirmation(msg, Resources.Labels.FileDialog_OverwriteFileConfirmationHeader_lbl) != MessageBoxResult.OK)
                    {
                        return string.Empty;
                    }
                }
            }

            // Reached only for a new file or a confirmed overwrite. This is the single place in
            // this method that records a final file path.
            SelectedPath = newFilePath.ToString();
            return string.Empty;
        }

        /// <summary>
        /// Determines whether [is file path length reach max] [the specified selected path].
        /// </summary>
        /// <param name="selectedPath">The selected path.</param>
        /// <returns></returns>
        private bool IsFileorDirectoryNameLengthReachMax(string selectedPath)
        {
            // Every segment between separators is checked, including the drive part and any empty
            // segments. For example, "C:\docs\name" yields "C:", "docs" and "name". A segment of
            // 256 characters returns true, one of 255 does not, and an empty string gives one
            // empty part and returns false.
            string[] pathParts = selectedPath.Split(Path.DirectorySeparatorChar);

            foreach (string pathPart in pathParts)
            {
                if (pathPart.Length > 255)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Handles the absolute path.
        /// </summary>
        protected override string HandleAbsolutePath(string enteredPath)
        {
            string errorMessage = string.Empty;

            // Two separators in a row are rejected as an invalid name. This covers "C:\a\\b" and
            // also any path starting with two separators.
            if (enteredPath.IndexOf(Path.DirectorySeparatorChar + Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal) != -1)
            {
                if (this.PathSelectionMode == FileDialogPathSelectionMode.DirectoryPath)
                {
                    return new RalsatraMessage(MessageKeys.FileDialog_InvalidFolderName_msg, enteredPath).ToStringUIWithId();
                }

                return new RalsatraMessage(MessageKeys.FileDialog_InvalidFileName_msg, enteredPath).ToStringUIWithId();
            }

            // An existing folder is navigated to in full. The tree is rebuilt for that path,
            // EnteredPath goes back to the default file name, and no file is selected.
            if (Directory.Exists(enteredPath))
            {
                try
                {
                    // The listing is only a probe, so missing or locked folders become errors
                    // before the tree is rebuilt.
                    System.IO.Directory.GetDirectories(enteredPath);
                    this.CreateFolderTreeStructure(enteredPath);
                    EnteredPath = this.defaultFileName;
                    SelectedPath = string.Empty;
                }
                catch (DirectoryNotFoundException)
                {
                    return new RalsatraMessage(MessageKeys.FileDialog_DirectoryNotFound_msg, enteredPath).ToStringUIWithId();
                }
                catch (UnauthorizedAccessException)
                {
                    return new RalsatraMessage(MessageKeys.FileDialog_CannotAccessFolder_msg, enteredPath).ToStringUIWithId();
                }
                catch (RalsatraException mitavikEx)
                {
                    // If a RalsatraException escapes the probe or the tree rebuild, the view moves
                    // one folder up. That exception's message is reported as a path-too-long
                    // error, and the method returns it after the catch.
                    this.OneFolderUpCommand.Execute(null);
                    string ex = mitavikEx.Message;
                    errorMessage = new RalsatraMessage(MessageKeys.FileDialog_FilePathTooLong_msg, ex).ToStringUIWithId();
                }

                return errorMessage;
            }

            // From here the text must name a file. Directory-selection mode, or a trailing
            // separator on a non-existent path, is an invalid path.
            if (PathSelectionMode == FileDialogPathSelectionMode.DirectoryPath
                                || enteredPath.EndsWith(System.Convert.ToString(Path.DirectorySeparatorChar, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase))
            {
                return new RalsatraMessage(MessageKeys.FileDialog_InvalidPath_msg, EnteredPath).ToStringUIWithId();
            }

            // A file path must contain a volume separator followed by a directory separator. For
            // example, "C:\x.txt" passes while "C:x.txt" fails.
            if (enteredPath.IndexOf(Path.VolumeSeparatorChar + Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal) == -1)
            {
                return new RalsatraMessage(MessageKeys.FileDialog_InvalidPath_msg, enteredPath).ToStringUIWithId();
            }

            // The text up to the last directory separator in EnteredPath is the target folder, and
            // that folder must already exist.
            string selectedFolderPath = enteredPath.Substring(0, EnteredPath.LastIndexOf(Path.DirectorySeparatorChar));

            //Invalid directory path            
            if (string.IsNullOrEmpty(selectedFolderPath) || !(System.IO.Directory.Exists(selectedFolderPath)))
            {
                return new RalsatraMessage(MessageKeys.FileDialog_InvalidPath_msg, enteredPath).ToStringUIWithId();
            }


            //validations needed for the file name
            string selectedFileName = enteredPath.Substring(EnteredPath.LastIndexOf(Path.DirectorySeparatorChar) + 1);

            //Invalid filename chars
            if (FileHandlingRegex.InvalidFileNameCharactersRegex.IsMatch(selectedFileName))
            {
                return new RalsatraMessage(MessageKeys.FileDialog_InvalidFileName_msg, enteredPath).ToStringUIWithId();
            }

            //reserved words
            if (FileHandlingRegex.InvalidFileNamesRegex.IsMatch(Path.GetFileNameWithoutExtension(selectedFileName).Trim()))
            {
                return new RalsatraMessage(MessageKeys.FileDialog_ReservedDeviceName_msg, enteredPath).ToStringUIWithId();
            }

            string newFilepath = enteredPath;
            string filterExtension = GetFilterExtension(this.SelectedFilterEntry);
            string extension = Path.GetExtension(filterExtension);

            //append the extension if the file type is selected from the dropdown
            if (string.Compare(extension, Path.GetExtension(newFilepath), true, CultureInfo.CurrentCulture) != 0 && (filterExtension != "*.*"))
            {
                newFilepath += extension;
            }

            //length validation
            if (!string.IsNullOrEmpty(newFilepath) && newFilepath.ToString().Length > 259)
            {
                return new RalsatraMessage(MessageKeys.FileDialog_FilePathTooLong_msg, enteredPath).ToStringUIWithId();
            }

            //Individual file/directory name length validation
            if (IsFileorDirectoryNameLengthReachMax(newFilepath))
            {
                return new RalsatraMessage(MessageKeys.FileDialog_FileNameOrDirectoryTooLong_msg, enteredPath).ToStringUIWithId();
            }

            if (File.Exists(newFilepath))
            {
                if (System.IO.File.GetAttributes(newFilepath).HasFlag(FileAttributes.ReadOnly))
                {
                    return new RalsatraMessage(MessageKeys.SaveFileDialog_CannnotOverwriteReadOnlyFile_msg, newFilepath).ToStringUIWithId();
                }

                RalsatraMessage msg = new RalsatraMessage(Messages.MessageKeys.SaveFileDialog_OverwriteFile_msg, newFilepath);

                // As with relative names, declining the overwrite returns an empty string and
                // leaves SelectedPath unchanged.
                if (this.Container.Resolve<IConfirmationDialogViewModel>().ShowConfirmation(msg, Resources.Labels.FileDialog_OverwriteFileConfirmationHeader_lbl) != MessageBoxResult.OK)
                {
                    return string.Empty;
                }
            }

            string fileName = Path.GetFileName(newFilepath);
            // When the file name starts with the text of Constants.PathSeperators, leading
            // whitespace is trimmed from the file name within the stored path.
            if (fileName.StartsWith(Constants.PathSeperators.ToString()))
            {
                newFilepath = newFilepath.Replace(fileName, fileName.TrimStart());
            }
            SelectedPath = newFilepath;
            return string.Empty;
        }

        #endregion

        /// <summary>
        /// Initiates the showing of the dialog for selecting a directory path and setting the title and initial directory.
        /// </summary>
        /// <param name="caption">The title of the Dialog</param>
        /// <param name="initialPath">The initial directory path to be shown</param>
        public MessageBoxResult ShowDialogToSelectDirectoryPath(string caption, string initialPath)
        {
            // The mode must be set before showing the dialog, because the Handle methods read it
            // to choose folder wording and to reject file names.
            this.PathSelectionMode = FileDialogPathSelectionMode.DirectoryPath;
            // IsDirectoryPathSelectionMode is computed from PathSelectionMode and has no setter,
            // so the change is announced here for bindings.
            OnPropertyChanged("IsDirectoryPathSelectionMode");
            // The file filter is passed as null for folder selection.
            return this.ShowDialog(caption, initialPath, null);
        }
        /// <summary>
        /// Initiates the showing of the dialog and setting the title, initial directory, file filters and default file name.
        /// </summary>
        /// <param name="caption">The title of the Dialog</param>
        /// <param name="initialPath">The initial directory path to be shown</param>
        /// <param name="fileTypeFilter">The file extension filter</param>
        /// <param name="defaultFileName">The default file name</param>
        public MessageBoxResult ShowDialog(string caption, string initialPath, string fileTypeFilter, string defaultFileName)
        {
            Title = caption;
            InitialDirectoryPath = initialPath;
            Filter = fileTypeFilter;
            // The default name is kept in a field because HandleRelativePath and
            // HandleAbsolutePath put it back into EnteredPath after each folder navigation.
            this.defaultFileName = defaultFileName;
            EnteredPath = defaultFileName;
            // Seeds the last displayed name before the dialog opens. The first list selection then
            // leaves EnteredPath unchanged.
            this.prevDisplayValue = this.EnteredPath;
            // Blocks until the modal dialog closes and returns its result. The chosen file, if
            // any, is left in SelectedPath.
            return ShowModal();
        }
        /// <summary>
        /// Flag for showing dialog to Select Directory Path
        /// </summary>
        public bool IsDirectoryPathSelectionMode
        {
            get
            {
                // True only after ShowDialogToSelectDirectoryPath has set the mode, since nothing
                // in this class sets it back.
                return PathSelectionMode == FileDialogPathSelectionMode.DirectoryPath;
            }
        }
      }
}
