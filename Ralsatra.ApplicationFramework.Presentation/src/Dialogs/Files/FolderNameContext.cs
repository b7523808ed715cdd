using System;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Resources;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
    /// <summary>
    /// Folder name context.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class FolderNameContext : ObjectModelBase
    {
        #region Private Fields

        private readonly int maxlength;
        private string folderName;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="FolderNameContext"/> class.
        /// </summary>
        /// <param name="maxFolderNameLength">Maximum folder name length.</param>
        public FolderNameContext(int maxFolderNameLength)
        {
            // Starts empty rather than null so the length check in ValidateName never dereferences
            // null on a new instance.
            this.FolderName = string.Empty;
            this.maxlength  = maxFolderNameLength;
        }

        /// <summary>
        /// Gets or sets the name of the folder.
        /// </summary>
        public string FolderName
        {
            get
            {
                return this.folderName;
            }

            set
            {
                // Raises change notification only when the value really differs, so re-assigning
                // the same name does not re-trigger bindings or validation.
                if (this.folderName != value)
                {
                    this.folderName = value;
                    this.OnPropertyChanged("FolderName");
                }
            }
        }

        /// <summary>
        /// Validates the folder name according to the following rules:
        /// 1. Specifies at least one character.
        /// 2. Specifies a device name is reserved and reserved device names cannot be used as the name of a folder.
        /// 3. Specifies one or more characters which are not allowed.
        /// 4. Does not exceed the maximum folder name length.
        /// </summary>
        /// <param name="results">Validation result.</param>
        [SelfValidation]
        public void ValidateName(ValidationResults results)
        {
            var errorMessage = string.Empty;

            // An empty name returns at once; each later rule also returns, so at most one error
            // message is reported per validation.
            if (this.FolderName.Length == 0)
            {
                errorMessage = ErrorMessages.NewFolderDialog_EnterFolderName_msg;
                this.AddValidationError(results, errorMessage);
                return;
            }
            // Reserved device names and invalid characters are checked on the trimmed name, so
            // surrounding spaces neither hide nor cause a match.
            if (FileHandlingRegex.InvalidFolderNamesRegex.IsMatch(this.FolderName.Trim()))
            {
                errorMessage = ErrorMessages.NewFolderDialog_ReservedDeviceName_msg;
                this.AddValidationError(results, errorMessage);
                return;
            }
            if (FileHandlingRegex.InvalidFolderNameCharactersRegex.IsMatch(this.FolderName.Trim()))
            {
                errorMessage = ErrorMessages.NewFolderDialog_SpecialChar_msg;
                this.AddValidationError(results, errorMessage);
                return;
            }
            // The length rule uses the untrimmed name, so trailing spaces count toward the limit;
            // with a limit of 10, "abcdefghij " (11 chars) fails.
            if (folderName.Length > this.maxlength)
            {
                errorMessage = StringFormatter.Format(CultureInfo.InvariantCulture, ErrorMessages.NewFolderDialog_FoldernameTooLong_msg, this.maxlength);
                this.AddValidationError(results, errorMessage);
            }
        }

        private void AddValidationError(ValidationResults results, string message)
        {
            // Ties the error to the FolderName property so a bound input can show it next to that
            // field.
            var validationObject = new ValidationResult(message, this, "FolderName", string.Empty, null);
            results.AddResult(validationObject);
        }

        /// <summary>
        /// Performs a deep clone of the current instance.
        /// </summary>
        /// <returns>Deep clone of the current instance.</returns>
        public FolderNameContext DeepClone()
        {
            // Depends on the base Clone, which is expected to return this same runtime type;
            // otherwise this cast throws.
            return (FolderNameContext)Clone();
        }
    }
}
