using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;
using System.Threading;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.Device.Resources
{
	/// <summary>
	/// A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[DebuggerNonUserCode,
	 SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces"),
	 GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
	public class Labels
	{
		private static ResourceManager _resourceManager;
		private static object _internalSyncObject;
		private static CultureInfo _resourceCulture;

		/// <summary>
		/// Initializes a new instance of the <see cref="Labels"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public Labels()
		{
		}

		/// <summary>
		/// Gets the static object used for synchronization.
		/// </summary>
		public static object InternalSyncObject
		{
			get
			{
				if (ReferenceEquals(_internalSyncObject, null))
				{
					Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
				}
				return _internalSyncObject;
			}
		}

		/// <summary>
		/// Returns the cached ResourceManager instance used by this Labels.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static ResourceManager ResourceManager
		{
			get
			{
				if (ReferenceEquals(_resourceManager, null))
				{
					Monitor.Enter(InternalSyncObject);
					try
					{
						if (ReferenceEquals(_resourceManager, null))
						{
							Interlocked.Exchange(ref _resourceManager, new ResourceManager("Dalsario.Device.Resources.Labels", typeof(Labels).Assembly));
						}
					}
					finally
					{
						Monitor.Exit(InternalSyncObject);
					}
				}
				return _resourceManager;
			}
		}

		/// <summary>
		/// Overrides the current thread's CurrentUICulture property for all
		/// resource lookups using this strongly typed resource class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static CultureInfo Culture
		{
			get {return _resourceCulture;}
			set {_resourceCulture = value;}
		}
		  
		public static string Cycler_Error_Occurred_General_Info_lbl
		{
			get
			{
				return ResourceManager.GetString("Cycler_Error_Occurred_General_Info_lbl", _resourceCulture);
			}
		}

		/// <summary>
		/// Provides compile-type safe name references to the ResourceManager entries.
		/// </summary>
		public class ResourceNames
		{
			public const string Cycler_Error_Occurred_General_Info_lbl = "Cycler_Error_Occurred_General_Info_lbl";
		}

		public class MessageKeys
		{
			private static readonly MessageKey CyclerErrorOccurredGeneralInfoLbl = new MessageKey(Labels.ResourceManager, Resources.Labels.ResourceNames.Cycler_Error_Occurred_General_Info_lbl,10040007);

			public static MessageKey Cycler_Error_Occurred_General_Info_lbl {get { return CyclerErrorOccurredGeneralInfoLbl;}}
		}
	}
}
