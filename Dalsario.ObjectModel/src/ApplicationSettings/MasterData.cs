namespace Dalsario.ObjectModel.ApplicationSettings
{
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// Class holding masterdata belonging to the Master scope.
    /// </summary>
    public class MasterData : ObjectModelBase
    {
    }
}
