/*
 * Describes a changed entity, the operation applied to it and optional string parameters, all set
 * only through the constructor. The arguments are copied into a new list. No arguments gives an
 * empty list, and an explicit null array leaves Parameters null.
 */
namespace Dalsario.TargetDetectionPlugin.Common.Events
{
    using System.Collections.Generic;
    using System.Linq;
    
    using Ralsatra.ApplicationFramework.Foundation;
    
    public class ChangedObject
    {
        public ChangedObject(object entity, DataChangedOperation operation, params string[] args)
        {
            Entity = entity;
            Operation = operation;
            Parameters = args != null
                             ? args.ToList()              
                             : null;
        }

        public object Entity { get; private set; }

        public DataChangedOperation Operation { get; private set; }

        public IList<string> Parameters { get; private set; }
    }
}
