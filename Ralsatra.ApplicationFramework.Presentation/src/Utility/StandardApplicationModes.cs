namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
	using Ralsatra.ApplicationFramework.Foundation.Security;
	using Ralsatra.ApplicationFramework.Presentation.Resources;

	/// <summary>
	/// An enumeration of standard application modes.
	/// </summary>
	public static class StandardApplicationModes
	{
		/// <summary>
		/// The default standard application mode.
		/// </summary>
		/// <value>
		/// The default standard application mode.
		/// </value>
		private static readonly ApplicationMode defaultApplicationMode = new ApplicationMode((int)ApplicationModes.Closed, Labels.ApplicationMode_Closed);

		/// <summary>
		/// Gets the default standard application mode.
		/// </summary>
		/// <value>
		/// The default standard application mode.
		/// </value>
		public static ApplicationMode DefaultApplicationMode
		{
			// The same shared instance is returned to every caller, built once with the Closed
			// mode and its label.
			get { return defaultApplicationMode; }
		}
	}
}
