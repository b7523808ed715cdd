/*
 * Defines an argument type with no fields; its constructor sets nothing.
 */
namespace Dalsario.GeneExpressionPlugin.Events
{
    public class AnalysisControllerIdArgument
    {
        public AnalysisControllerIdArgument()
        {
        }
    }
}
