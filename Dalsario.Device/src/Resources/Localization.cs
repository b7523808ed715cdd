using System.Globalization;
using System.Resources;

namespace Dalsario.Device.Resources
{
	/// <summary>
	/// A strongly-typed resource class for the texts the cycler preview shows (Localization.resx).
	/// </summary>
	public static class Localization
	{
		private static readonly ResourceManager _resourceManager = new ResourceManager("Dalsario.Device.Resources.Localization", typeof(Localization).Assembly);

		/// <summary>
		/// Gets the cached ResourceManager instance used by this class.
		/// </summary>
		public static ResourceManager ResourceManager
		{
			get { return _resourceManager; }
		}

		/// <summary>
		/// Gets or sets the culture of the lookups; <c>null</c> uses the current UI culture.
		/// </summary>
		public static CultureInfo Culture { get; set; }

		/// <summary>
		/// Looks up a localized string similar to Connection status (the name of the cycler preview).
		/// </summary>
		public static string ConnectStatusText
		{
			get { return ResourceManager.GetString("ConnectStatusText", Culture); }
		}
	}
}
