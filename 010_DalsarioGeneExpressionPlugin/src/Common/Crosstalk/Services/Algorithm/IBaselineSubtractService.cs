namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Algorithm
{
    /// <summary>
    /// Subtracts and restores the baselines of compensated tubes.
    /// </summary>
    public interface IBaselineSubtractService
    {
    }
}
