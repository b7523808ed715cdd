namespace Ralsatra.ApplicationFramework.Presentation.Converters
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Data;
    using Microsoft.Practices.Unity.Utility;

    /// <summary>
    /// A value converter used to convert a boolean to an enumeration type.
    /// Note: If the boolean value is true, the value of the enumeration is 
    /// provided in the parameter of the conversion. If the value is false,
    /// the default value of the enumeration is returned.
    /// <para>The usage would be IsSelected, Converter={BoolToEnumConverter},
    /// ConverterParameter=Type.Value,Assembly</para>
    /// </summary>
    public class BoolToEnumConverter : IValueConverter
    {
        /// <summary>
        /// Converts the enumeration value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Enumeration.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Guard.ArgumentNotNull(value, "value");
            Guard.InstanceIsAssignable(typeof(bool), value, "value");
            Guard.ArgumentNotNull(parameter, "parameter");

            string[] typeData = parameter.ToString().Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            string typeAndEnumName = typeData[0];

            // The last dot splits the type from the member, e.g. "My.Ns.Mode.Edit" gives type
            // "My.Ns.Mode" and member "Edit".
            int parenIndex = typeAndEnumName.LastIndexOf(".", StringComparison.Ordinal);

            string typeName = typeAndEnumName.Substring(0, parenIndex);

            string enumName = typeAndEnumName.Substring(parenIndex + 1);

            // Without an assembly-qualified name, Type.GetType searches only the calling assembly
            // and mscorlib, so enums from other assemblies fall through to the lookup below.
            var sourceType = Type.GetType(typeName);

            if (sourceType == null)
            {
                // The assembly part is read only when the first lookup fails, and only
                // already-loaded assemblies are searched by simple name.
                string assemblyName = typeData[1];
                Assembly sourceAssemlby = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName);

                if (sourceAssemlby != null)
                {
                    sourceType = sourceAssemlby.GetType(typeName);
                }
            }

            if (!(bool)value)
            {
                // False yields the enum's zero value, whichever member the parameter names.
                return Activator.CreateInstance(sourceType);
            }
            else
            {
                // Case-insensitive, so "edit" matches Edit.
                return Enum.Parse(sourceType, enumName, true);
            }
        }

        /// <summary>
        /// Conversion of value back to Bool from enumeration type is not supported.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>And instance indicating no changes should be made to the source property in TwoWay binding.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
