using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.ExternalInterfaces.Services;

namespace Dalsario.TargetDetectionPlugin.Services
{
    public class CloningBySerializingService : ServiceBase, ICloningBySerializingService
    {
        private readonly IXmlSerializationService serializationService;

        public CloningBySerializingService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IXmlSerializationService serializationService) : base(eventAggregator, logger)
        {
            this.serializationService = serializationService;
        }

        /// <summary>
        /// Produces a copy that shares no references with the source, since every object is rebuilt
        /// from the XML text.
        /// </summary>
        public T Clone<T>(T objectToClone) where T : ObjectModelBase
        {
            // cloning by serializing/deserializing instead of a copy methods, because of the design of the used
            // ObjectModelBase class. Otherwise we would have to write a methods manually for all object which should be cloned (for example temporary results)

            var test = serializationService.Serialize(objectToClone);
            // T must survive an XML round trip through the serialization service; members it does
            // not serialize are not carried over into the copy.
            var result = serializationService.DeserializeFromXML<T>(test);
            return result.DeserializedObject;
        }
    }
}
