/*
 * Defines a second marker attribute that carries no data and can be placed on any kind of target,
 * so only its presence carries meaning.
 */
namespace Dalsario.ObjectModel.Datatypes
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using System.Xml.Serialization;
    using Ralsatra.ApplicationFramework.Foundation;
    using Ralsatra.MitavikAuth;


    [AttributeUsage(AttributeTargets.All)]
    public sealed class TemplatePartialCollectionAttribute : Attribute
    {
        public TemplatePartialCollectionAttribute()
        {
        }
    }

}
