/*
 * Supplies fixed starting values for new samples: an empty name, the test-sample type, a thin
 * solid curve style and an empty group collection. The generic DefaultValue gives the same
 * test-sample default for SampleType and the language default for every other type.
 */
using System;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Microsoft.Practices.Composite.Events;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Datatypes;

namespace Dalsario.Process.Services
{
    public class DefaultValuesService : ServiceBase, IDefaultValuesService
    {
        public DefaultValuesService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger) : base(eventAggregator, logger) { }

        public string DefaultSampleName
        {
            get { return string.Empty; }
        }

        public SampleType DefaultSampleType
        {
            get { return SampleType.TestSample; }
        }

        public CurveStyle DefaultCurveStyle
        {
            get { return CurveStyle.ThinSolid; }
        }

        public SortableObservableCollection<SampleGroup> DefaultSampleGroups
        {
            get
            {
                // Each read builds a new collection, so callers never share one instance.
                return new SortableObservableCollection<SampleGroup>();
            }
        }

        /// <summary>
        /// The result is boxed. It is TestSample for SampleType, and default(T) otherwise: null for
        /// reference types, zero-initialised for value types.
        /// </summary>
        public object DefaultValue<T>()
        {
            Type applicationContextType = typeof(T);

            if (applicationContextType == typeof(SampleType))
            {
                return SampleType.TestSample;
            }

            return default(T);
        }
    }
}
