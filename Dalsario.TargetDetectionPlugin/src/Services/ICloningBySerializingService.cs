/*
 * Declares a generic clone limited to ObjectModelBase types, which returns the same type it is
 * given.
 */
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.TargetDetectionPlugin.Services
{
    public interface ICloningBySerializingService
    {
        /// <returns>Generated clone</returns>
        T Clone<T>(T objectToClone) where T : ObjectModelBase;
    }
}
