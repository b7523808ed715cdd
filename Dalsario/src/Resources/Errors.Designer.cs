namespace Dalsario.Resources
{
	using System.Reflection;


	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]

	[System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public class Errors
	{
		static System.Resources.ResourceManager _resourceManager;
		static object _internalSyncObject;
		static System.Globalization.CultureInfo _resourceCulture;

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public Errors()
		{
		}

		public static object InternalSyncObject
		{
			get
			{
				if (object.ReferenceEquals(_internalSyncObject, null))
				{
					System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
				}
				return _internalSyncObject;
			}
		}
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if ((object.ReferenceEquals(_resourceManager, null)))
				{
					System.Threading.Monitor.Enter(InternalSyncObject);
					try
					{
						if (object.ReferenceEquals(_resourceManager, null))
						{
							System.Threading.Interlocked.Exchange(ref _resourceManager, new System.Resources.ResourceManager("Dalsario.Resources.Errors", typeof(Errors).Assembly));
						}
					}
					finally
					{
						System.Threading.Monitor.Exit(InternalSyncObject);
					}
				}
				return _resourceManager;
			}
		}

		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return _resourceCulture;
			}
			set
			{
				_resourceCulture = value;
			}
		}

		public static string DatabaseConnectionError
		{
			get
			{
				return ResourceManager.GetString(StringTable.Get(2630), _resourceCulture);
			}
		}

		public static string DatabaseConnectionError_ApplicationStartup
		{
			get
			{
				return ResourceManager.GetString(StringTable.Get(2680), _resourceCulture);
			}
		}

		public static string DefaultScreenSelector_CouldNotFindRole
		{
			get
			{
				return ResourceManager.GetString(StringTable.Get(2768), _resourceCulture);
			}
		}

		public static string DefaultScreenSelector_RoleDatabaseValuesDiffer
		{
			get
			{
				return ResourceManager.GetString(StringTable.Get(2848), _resourceCulture);
			}
		}

		public static string DeviceControllerException
		{
			get
			{
				return ResourceManager.GetString(StringTable.Get(2944), _resourceCulture);
			}
		}

		public static string OtherError_ApplicationStartup
		{
			get
			{
				return ResourceManager.GetString(StringTable.Get(2998), _resourceCulture);
			}
		}

		// @cond SuppressDoxygenWarnings
		/// <summary>
		///   Contains string constants for all resources in this string table.
		/// </summary>
		public class ResourceNames
		{
			public const string DatabaseConnectionError = "DatabaseConnectionError";
			public const string DatabaseConnectionError_ApplicationStartup = "DatabaseConnectionError_ApplicationStartup";
			public const string DefaultScreenSelector_CouldNotFindRole = "DefaultScreenSelector_CouldNotFindRole";
			public const string DefaultScreenSelector_RoleDatabaseValuesDiffer = "DefaultScreenSelector_RoleDatabaseValuesDiffer";
			public const string DeviceControllerException = "DeviceControllerException";
			public const string OtherError_ApplicationStartup = "OtherError_ApplicationStartup";
        }
		// @endcond

		/// <summary>
		///   Contains all MessageKeys of this string table.
		/// </summary>
		public class MessageKeys
		{
			static Ralsatra.ApplicationFramework.Internationalization.MessageKey _DatabaseConnectionError;
			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey DatabaseConnectionError
			{
				get { return _DatabaseConnectionError; }
			}

			static Ralsatra.ApplicationFramework.Internationalization.MessageKey _DatabaseConnectionError_ApplicationStartup;
			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey DatabaseConnectionError_ApplicationStartup
			{
				get { return _DatabaseConnectionError_ApplicationStartup; }
			}

			static Ralsatra.ApplicationFramework.Internationalization.MessageKey _DefaultScreenSelector_CouldNotFindRole;
			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey DefaultScreenSelector_CouldNotFindRole
			{
				get { return _DefaultScreenSelector_CouldNotFindRole; }
			}

			static Ralsatra.ApplicationFramework.Internationalization.MessageKey _DefaultScreenSelector_RoleDatabaseValuesDiffer;
			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey DefaultScreenSelector_RoleDatabaseValuesDiffer
			{
				get { return _DefaultScreenSelector_RoleDatabaseValuesDiffer; }
			}

			static Ralsatra.ApplicationFramework.Internationalization.MessageKey _DeviceControllerException;
			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey DeviceControllerException
			{
				get { return _DeviceControllerException; }
			}

			static Ralsatra.ApplicationFramework.Internationalization.MessageKey _OtherError_ApplicationStartup;
			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey OtherError_ApplicationStartup
			{
				get { return _OtherError_ApplicationStartup; }
			}

			static MessageKeys()
			{
				_DatabaseConnectionError =
					new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, StringTable.Get(2630), 1250000);
				_DatabaseConnectionError_ApplicationStartup =
					new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, StringTable.Get(2680), 1250001);
				_DefaultScreenSelector_CouldNotFindRole =
					new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, StringTable.Get(2768), 1250002);
				_DefaultScreenSelector_RoleDatabaseValuesDiffer =
					new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, StringTable.Get(2848), 1250003);
				_DeviceControllerException =
					new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, StringTable.Get(2944), 1250006);
				_OtherError_ApplicationStartup =
					new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, StringTable.Get(2998), 1250005);
            }
		}
    }
}
