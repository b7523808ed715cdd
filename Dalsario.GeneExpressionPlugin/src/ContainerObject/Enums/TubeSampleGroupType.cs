/*
 * Lists ways of grouping plot data; Undefined is the zero default and has no display name, while
 * the other three take localized names from the Labels resources.
 */
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.GeneExpressionPlugin.Resources;

namespace Dalsario.GeneExpressionPlugin.ContainerObject.Enums
{
	public enum TubeSampleGroupType
	{
		Undefined,

		[EnumDisplayName("TubeSampleGroupEnum_Tubes", typeof(Labels))]
		Tubes,

		[EnumDisplayName("TubeSampleGroupEnum_Samples", typeof(Labels))]
		Samples,

		[EnumDisplayName("TubeSampleGroupEnum_Groups", typeof(Labels))]
		Groups
	}
}
