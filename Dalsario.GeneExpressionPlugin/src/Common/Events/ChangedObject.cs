/*
 * Holds one data change: the changed entity, its operation kind and optional string parameters,
 * all set only by the constructor.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalsario.GeneExpressionPlugin.Common.Events
{
    public class ChangedObject
    {
        public ChangedObject(object entity, DataChangedOperation operation, params string[] args)
        {
            Entity = entity;
            Operation = operation;
            // An explicit null array keeps Parameters null, while passing no arguments gives an
            // empty list.
            Parameters = args != null ? args.ToList() : null;
        }

        public object Entity { get; private set; }

        public DataChangedOperation Operation { get; private set; }

        public IList<string> Parameters { get; private set; }
    }
}
