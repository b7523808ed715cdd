namespace Dalsario.AnalysisLibrary.DataTypes
{
    using System.Globalization;

    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Presentation.Converters;

    /// <summary>
    /// What the graph selector reads of the wrapped target.
    /// </summary>
    public partial class SelectableTarget : ObjectModelBase
    {
        private static readonly AttributedEnumValueToStringConverter TargetTypeConverter = new AttributedEnumValueToStringConverter();

        /// <summary>
        /// Gets a value indicating whether this entry stands for a target of the experiment.
        /// </summary>
        public virtual bool IsTarget
        {
            get { return this.Target != null; }
        }

        /// <summary>
        /// Gets the display text of the target's type in the current UI culture, the same text
        /// the curves of the target carry (see CurveUtils), or null without a target.
        /// </summary>
        public virtual string TargetType
        {
            get
            {
                return this.Target == null
                    ? null
                    : (string)TargetTypeConverter.Convert(this.Target.TargetType, typeof(string), null, CultureInfo.CurrentUICulture);
            }
        }
    }
}
