namespace Dalsario.GeneExpressionPlugin.Common.Services
{
    /// <summary>
    /// Role checks of the signed-in user.
    /// </summary>
    public interface IRoleService
    {
        bool IsAdminOrService();
    }
}
