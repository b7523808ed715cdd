/*
 * Defines a marker attribute that carries no data, so code reading it through reflection learns
 * only whether a target has it.
 */
namespace Dalsario.ObjectModel.Datatypes
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using System.Linq;
    using Ralsatra.ApplicationFramework.Foundation;
    using System.Xml.Serialization;
    using Ralsatra.ApplicationFramework.Presentation;
    using Ralsatra.ApplicationFramework.Internationalization;
    using System.Xml.Schema;
    using System.Security;
    using Ralsatra.MitavikAuth;

    /// <summary>
    /// It can be placed on any kind of target, and AllowMultiple keeps its default of false, so it
    /// appears at most once per target.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class TemplateAttribute : Attribute
    {
        public TemplateAttribute()
        {
        }
    }
}
