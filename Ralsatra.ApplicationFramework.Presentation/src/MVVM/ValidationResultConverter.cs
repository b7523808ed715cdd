/*
 * Turns Enterprise Library validation results into message items, choosing the item type from each
 * result's tag.
 */
namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Ralsatra.Theme.Utility;

    public static class ValidationResultConverter
    {
        public static IEnumerable<MessageItem> ConvertToMessageItems(this ValidationResults validationResults)
        {
            // Select is deferred, so each result is converted only when the returned sequence is
            // enumerated.
            return validationResults.Select(ConvertToMessageItem);
        }

        public static MessageItem ConvertToMessageItem(this ValidationResult validationResult)
        {
            switch (validationResult.Tag)
            {
                case ValidationResultTags.Warning:
                    return new WarningMessageItem(validationResult.LazyResolvedMessage);
                case ValidationResultTags.Error:
                    return new ErrorMessageItem(validationResult.LazyResolvedMessage);
                // Any tag other than Warning or Error, including null or the ValidationError tag,
                // becomes a ValidationErrorMessageItem.
                default:
                    return new ValidationErrorMessageItem(validationResult.LazyResolvedMessage);
            }
        }
    }
}
