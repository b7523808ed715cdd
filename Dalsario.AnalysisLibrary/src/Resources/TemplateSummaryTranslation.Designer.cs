#define CODE_ANALYSIS

namespace Dalsario.AnalysisLibrary.Resources
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Resources;
	using System.ComponentModel;
	using System.Threading;
	using System.Globalization;
	using Ralsatra.ApplicationFramework.Internationalization;
	
	/// <summary>
	///    Strongly-typed and parameterized string resources.
	/// </summary>
	[GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0"), DebuggerNonUserCode()]
	[SuppressMessage("Microsoft.Naming","CA1724:TypeNamesShouldNotMatchNamespaces")]
	public class TemplateSummaryTranslation
	{
		private static ResourceManager _resourceManager;

		private static object _internalSyncObject;

		private static CultureInfo _resourceCulture;

		/// <summary />
		[SuppressMessage("Microsoft.Performance","CA1811:AvoidUncalledPrivateCode")]
		public TemplateSummaryTranslation()
		{
		}
		/// <summary>
		///    Returns the object used to synchronize creation of the ResourceManager.
		/// </summary>
		public static object InternalSyncObject
		{
			get
			{
				if ((object.ReferenceEquals(_internalSyncObject, null)))
				{
					Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
				}
				
				return _internalSyncObject;
			}
		}
		
		/// <summary>
		///    Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static ResourceManager ResourceManager
		{
			get
			{
				if ((object.ReferenceEquals(_resourceManager, null)))
				{
                    Monitor.Enter(InternalSyncObject);

                    try
                    {
                        if (object.ReferenceEquals(_resourceManager, null))
                        {
                            Interlocked.Exchange(ref _resourceManager, new ResourceManager("Dalsario.AnalysisLibrary.Resources.TemplateSummaryTranslation", typeof(TemplateSummaryTranslation).Assembly));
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
		///    Overrides the current thread's CurrentUICulture property for all
		///    resource lookups using this strongly typed resource class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static CultureInfo Culture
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
		
		/// <summary>
		///    Looks up the localized string TranslationCyclePoint_AcquisitionOn.
		/// </summary>
		public static string TranslationCyclePoint_AcquisitionOn
		{
			get
			{
				return ResourceManager.GetString("TranslationCyclePoint_AcquisitionOn", _resourceCulture);
			}
		}
		
		/// <summary>
		///    Looks up the localized string TranslationCyclingCyclePoint_Format.
		/// </summary>
		public static string TranslationCyclingCyclePoint_Format
		{
			get
			{
				return ResourceManager.GetString("TranslationCyclingCyclePoint_Format", _resourceCulture);
			}
		}
		
		/// <summary>
		///    Looks up the localized string TranslationCyclingRepeat_Format.
		/// </summary>
		public static string TranslationCyclingRepeat_Format
		{
			get
			{
				return ResourceManager.GetString("TranslationCyclingRepeat_Format", _resourceCulture);
			}
		}
		
		/// <summary>
		///    Looks up the localized string TranslationHoldCyclePoint_Format.
		/// </summary>
		public static string TranslationHoldCyclePoint_Format
		{
			get
			{
				return ResourceManager.GetString("TranslationHoldCyclePoint_Format", _resourceCulture);
			}
		}
		
		/// <summary>
		///    Looks up the localized string TranslationMeltHold_Format.
		/// </summary>
		public static string TranslationMeltHold_Format
		{
			get
			{
				return ResourceManager.GetString("TranslationMeltHold_Format", _resourceCulture);
			}
		}
		
		/// <summary>
		///    Looks up the localized string TranslationMeltRamp_Format.
		/// </summary>
		public static string TranslationMeltRamp_Format
		{
			get
			{
				return ResourceManager.GetString("TranslationMeltRamp_Format", _resourceCulture);
			}
		}

		/// <summary>
		/// Resorce name
		/// </summary>
		public class ResourceNames
		{
			
			/// <summary>
			///    Looks up a localized string similar to TranslationCyclePoint_AcquisitionOn.
			/// </summary>
			public const string TranslationCyclePoint_AcquisitionOn = "TranslationCyclePoint_AcquisitionOn";

			/// <summary>
			///    Looks up a localized string similar to TranslationCyclingCyclePoint_Format.
			/// </summary>
			public const string TranslationCyclingCyclePoint_Format = "TranslationCyclingCyclePoint_Format";

			/// <summary>
			///    Looks up a localized string similar to TranslationCyclingRepeat_Format.
			/// </summary>
			public const string TranslationCyclingRepeat_Format = "TranslationCyclingRepeat_Format";

			/// <summary>
			///    Looks up a localized string similar to TranslationHoldCyclePoint_Format.
			/// </summary>
			public const string TranslationHoldCyclePoint_Format = "TranslationHoldCyclePoint_Format";

			/// <summary>
			///    Looks up a localized string similar to TranslationMeltHold_Format.
			/// </summary>
			public const string TranslationMeltHold_Format = "TranslationMeltHold_Format";

			/// <summary>
			///    Looks up a localized string similar to TranslationMeltRamp_Format.
			/// </summary>
			public const string TranslationMeltRamp_Format = "TranslationMeltRamp_Format";
		}

		/// <summary>
		///  Class that holds all MessageKeys
		/// </summary>
		public class MessageKeys
		{
			private static MessageKey _translationCyclePoint_AcquisitionOnMessageKey;

			private static MessageKey _translationCyclingCyclePoint_FormatMessageKey;

			private static MessageKey _translationCyclingRepeat_FormatMessageKey;

			private static MessageKey _translationHoldCyclePoint_FormatMessageKey;

			private static MessageKey _translationMeltHold_FormatMessageKey;

			private static MessageKey _translationMeltRamp_FormatMessageKey;

			static MessageKeys()
			{
				_translationCyclePoint_AcquisitionOnMessageKey = new MessageKey(TemplateSummaryTranslation.ResourceManager, "TranslationCyclePoint_AcquisitionOn", 10010000);
				_translationCyclingCyclePoint_FormatMessageKey = new MessageKey(TemplateSummaryTranslation.ResourceManager, "TranslationCyclingCyclePoint_Format", 10010001);
				_translationCyclingRepeat_FormatMessageKey = new MessageKey(TemplateSummaryTranslation.ResourceManager, "TranslationCyclingRepeat_Format", 10010002);
				_translationHoldCyclePoint_FormatMessageKey = new MessageKey(TemplateSummaryTranslation.ResourceManager, "TranslationHoldCyclePoint_Format", 10010003);
				_translationMeltHold_FormatMessageKey = new MessageKey(TemplateSummaryTranslation.ResourceManager, "TranslationMeltHold_Format", 10010004);
				_translationMeltRamp_FormatMessageKey = new MessageKey(TemplateSummaryTranslation.ResourceManager, "TranslationMeltRamp_Format", 10010005);
			}
			
			/// <summary>
			///    Gets the message key for TranslationCyclePoint_AcquisitionOn.
			/// </summary>
			public static MessageKey TranslationCyclePoint_AcquisitionOn
			{
				get { return _translationCyclePoint_AcquisitionOnMessageKey; }
			}
			
			/// <summary>
			///    Gets the message key for TranslationCyclingCyclePoint_Format.
			/// </summary>
			public static MessageKey TranslationCyclingCyclePoint_Format
			{
				get { return _translationCyclingCyclePoint_FormatMessageKey; }
			}
			
			/// <summary>
			///    Gets the message key for TranslationCyclingRepeat_Format.
			/// </summary>
			public static MessageKey TranslationCyclingRepeat_Format
			{
				get { return _translationCyclingRepeat_FormatMessageKey; }
			}
			
			/// <summary>
			///    Gets the message key for TranslationHoldCyclePoint_Format.
			/// </summary>
			public static MessageKey TranslationHoldCyclePoint_Format
			{
				get { return _translationHoldCyclePoint_FormatMessageKey; }
			}
			
			/// <summary>
			///    Gets the message key for TranslationMeltHold_Format.
			/// </summary>
			public static MessageKey TranslationMeltHold_Format
			{
				get { return _translationMeltHold_FormatMessageKey; }
			}
			
			/// <summary>
			///    Gets the message key for TranslationMeltRamp_Format.
			/// </summary>
			public static MessageKey TranslationMeltRamp_Format
			{
				get { return _translationMeltRamp_FormatMessageKey; }
			}
		}
	}
}
