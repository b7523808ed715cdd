/*
 * Checks the settings of a gene expression analysis for a calibrator sample, a value on every
 * efficiency and at least one reference gene. Findings are attached to the settings object rather
 * than returned, and the returned set names that object as the one to look at.
 */
namespace Dalsario.GeneExpressionPlugin.Services
{
  using System.Collections.Generic;

  using Microsoft.Practices.EnterpriseLibrary.Validation;

  using Ralsatra.ApplicationFramework.Foundation.Model;
  using Ralsatra.ApplicationFramework.Foundation.Utility;
  using Ralsatra.ApplicationFramework.Internationalization;

  using static Dalsario.AnalysisLibrary.Resources.Errors;
  using Dalsario.GeneExpressionPlugin.DataTypes;
  using Dalsario.GeneExpressionPlugin.ObjectModel;
  using static Dalsario.GeneExpressionPlugin.Resources.Errors;

  using MessageKeys = Dalsario.AnalysisLibrary.Resources.Errors.MessageKeys;
  using GeneExpressionMessageKeys = Dalsario.GeneExpressionPlugin.Resources.Errors.MessageKeys;

  public class GeneExpressionValidationService : IGeneExpressionValidationService
  {
    /// <summary>
    /// The result always holds exactly one item, the settings object; the findings themselves are
    /// handed over at the end through that object.
    /// </summary>
    public HashSet<ValidationBase> ValidateGeneExpressionParameters(GeneExpressionAnalysis geneExpressionAnalysis)
    {
      var result = new HashSet<ValidationBase>();
      result.Add(geneExpressionAnalysis.GeneExpressionSettings);

      var validationResults = new ValidationResults();

      if (geneExpressionAnalysis.GeneExpressionSettings.CalibratorSample == null)
      {
        validationResults.AddResult(new ValidationResult(new RalsatraMessage(MessageKeys.Analysis_NoCalibrator), geneExpressionAnalysis.GeneExpressionSettings, PropertyHelper.GetPropertyName<GeneExpressionSettings>(x => x.CalibratorSample), null, null));
      }

      // The break keeps this check to at most one result; for example, three efficiencies with two
      // missing values still add a single entry.
      foreach (Efficiency efficiency in geneExpressionAnalysis.GeneExpressionSettings.Efficiencies)
      {
        if (!efficiency.EfficiencyValue.HasValue)
        {
          validationResults.AddResult(new ValidationResult(new RalsatraMessage(GeneExpressionMessageKeys.GeneExpressionExpander_NoEfficiencyValueDefined), geneExpressionAnalysis.GeneExpressionSettings, PropertyHelper.GetPropertyName<GeneExpressionSettings>(x => x.Efficiencies), null, null));
          break;
        }
      }

      // An empty reference gene list yields a result tied to the ReferenceGenes property.
      if (geneExpressionAnalysis.GeneExpressionSettings.ReferenceGenes.Count == 0)
      {
        validationResults.AddResult(new ValidationResult(new RalsatraMessage(GeneExpressionMessageKeys.GeneExpressionExpander_NoEfficiencyValueDefined), geneExpressionAnalysis.GeneExpressionSettings, PropertyHelper.GetPropertyName<GeneExpressionSettings>(x => x.ReferenceGenes), null, null));
      }

      // Passes null instead of an empty collection when every check passed, with this service
      // given as the source.
      geneExpressionAnalysis.GeneExpressionSettings.SetExternalValidationResult(this, validationResults.Count > 0 ? validationResults : null);

      return result;
    }
  }
}
