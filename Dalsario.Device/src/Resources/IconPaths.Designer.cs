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
	[GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0"),
	 SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces"),
	 DebuggerNonUserCode]
	public class IconPaths
	{
		private static ResourceManager _resourceManager;
		private static object _internalSyncObject;
		private static CultureInfo _resourceCulture;

		/// <summary>
		/// Initializes a new instance of the <see cref="IconPaths"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public IconPaths()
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
		/// Returns the cached ResourceManager instance used by this IconPaths.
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
							Interlocked.Exchange(ref _resourceManager, new ResourceManager("Dalsario.Device.Resources.IconPaths", typeof(IconPaths).Assembly));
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
		  
		public static string Checkmark_Run_Finished
		{
			get
			{
				return ResourceManager.GetString("Checkmark_Run_Finished", _resourceCulture);
			}
		}
		  
		public static string Cycler_Connected_Idle
		{
			get
			{
				return ResourceManager.GetString("Cycler_Connected_Idle", _resourceCulture);
			}
		}
		  
		public static string Cycler_Disconnected
		{
			get
			{
				return ResourceManager.GetString("Cycler_Disconnected", _resourceCulture);
			}
		}
		  
		public static string Cycler_Error
		{
			get
			{
				return ResourceManager.GetString("Cycler_Error", _resourceCulture);
			}
		}
		  
		public static string Cycler_Run_Finished
		{
			get
			{
				return ResourceManager.GetString("Cycler_Run_Finished", _resourceCulture);
			}
		}
		  
		public static string Cycler_Running
		{
			get
			{
				return ResourceManager.GetString("Cycler_Running", _resourceCulture);
			}
		}
		  
		public static string Status_Unplugged
		{
			get
			{
				return ResourceManager.GetString("Status_Unplugged", _resourceCulture);
			}
		}

		/// <summary>
		/// Provides compile-type safe name references to the ResourceManager entries.
		/// </summary>
		public class ResourceNames
		{
			public const string Checkmark_Run_Finished = "Checkmark_Run_Finished";
			public const string Cycler_Connected_Idle = "Cycler_Connected_Idle";
			public const string Cycler_Disconnected = "Cycler_Disconnected";
			public const string Cycler_Error = "Cycler_Error";
			public const string Cycler_Run_Finished = "Cycler_Run_Finished";
			public const string Cycler_Running = "Cycler_Running";
			public const string Status_Unplugged = "Status_Unplugged";
		}

		public class MessageKeys
		{
			private static readonly MessageKey CheckmarkRunFinished = new MessageKey(IconPaths.ResourceManager, IconPaths.ResourceNames.Checkmark_Run_Finished,10030021);
			private static readonly MessageKey CyclerConnectedIdle = new MessageKey(IconPaths.ResourceManager, IconPaths.ResourceNames.Cycler_Connected_Idle,10030018);
			private static readonly MessageKey CyclerDisconnected = new MessageKey(IconPaths.ResourceManager, IconPaths.ResourceNames.Cycler_Disconnected,10030011);
			private static readonly MessageKey CyclerError = new MessageKey(IconPaths.ResourceManager, IconPaths.ResourceNames.Cycler_Error,10030004);
			private static readonly MessageKey CyclerRunFinished = new MessageKey(IconPaths.ResourceManager, IconPaths.ResourceNames.Cycler_Run_Finished,10030020);
			private static readonly MessageKey CyclerRunning = new MessageKey(IconPaths.ResourceManager, IconPaths.ResourceNames.Cycler_Running,10030019);
			private static readonly MessageKey StatusUnplugged = new MessageKey(IconPaths.ResourceManager, IconPaths.ResourceNames.Status_Unplugged,10030009);

			public static MessageKey Checkmark_Run_Finished {get { return CheckmarkRunFinished;}}
			public static MessageKey Cycler_Connected_Idle {get { return CyclerConnectedIdle;}}
			public static MessageKey Cycler_Disconnected {get { return CyclerDisconnected;}}
			public static MessageKey Cycler_Error {get { return CyclerError;}}
			public static MessageKey Cycler_Run_Finished {get { return CyclerRunFinished;}}
			public static MessageKey Cycler_Running {get { return CyclerRunning;}}
			public static MessageKey Status_Unplugged {get { return StatusUnplugged;}}
		}
	}
}
