using System.Collections.Generic;
using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.TargetDetectionPlugin.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    /// <summary>
    /// The assays come as an observable collection, the same type the pages bind to, so it can be
    /// passed straight from a view model.
    /// </summary>
    public interface IAssayValidationService
    {
        /// <summary>
        /// Validates the specified assays.
        /// </summary>
        /// <param name="assays">The <see cref="ObservableCollection&lt;Assay&gt;"/> to validate.</param>
        /// <returns>An <see cref="HashSet&lt;ValidationBase&gt;"/> containing the validation results.</returns>
        HashSet<ValidationBase> Validate(ObservableCollection<Assay> assays);
    }
}
