using System;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.GeneExpressionPlugin.DataTypes
{
    /// <summary>
    /// A result line of the analysis screen.
    /// </summary>
    [Serializable]
    public class AnalysisResult : ObjectModelBase
    {
    }
}
