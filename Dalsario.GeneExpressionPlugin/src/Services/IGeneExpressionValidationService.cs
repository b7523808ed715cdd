/*
 * Declares validation of an analysis's parameters and returns a set of validation results; because
 * it is a hash set, equal entries appear only once.
 */
using System.Collections.Generic;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.GeneExpressionPlugin.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Services
{
    public interface IGeneExpressionValidationService
    {
        HashSet<ValidationBase> ValidateGeneExpressionParameters(GeneExpressionAnalysis geneExpressionAnalysis);
    }
}
