/*
 * Declares a multi-use, non-inherited attribute that holds three flags and a text setting, read
 * and written through paired get and set methods. It also declares a resolver that turns metadata
 * tokens into runtime type and field handles. Both classes call ProtectionRuntime.Initialize
 * before doing any other work.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AttributeSupport
{
	[ComVisible(true)]
	[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple = true, Inherited = false)]
	internal sealed class ObfuscationSettingsAttribute : Attribute
	{
		private bool stripAfterUse;

		private bool exclude;

		private bool applyToMembers;

		private string feature;

		[SpecialName]
		public bool GetStripAfterUse()
		{
			return stripAfterUse;
		}

		[SpecialName]
		public void SetStripAfterUse(bool value)
		{
			stripAfterUse = value;
		}

		[SpecialName]
		public bool GetExclude()
		{
			return exclude;
		}

		[SpecialName]
		public void SetExclude(bool value)
		{
			exclude = value;
		}

		[SpecialName]
		public string GetFeature()
		{
			return feature;
		}

		[SpecialName]
		public void SetFeature(string value)
		{
			feature = value;
		}

		[SpecialName]
		public bool GetApplyToMembers()
		{
			return applyToMembers;
		}

		[SpecialName]
		public void SetApplyToMembers(bool value)
		{
			applyToMembers = value;
		}

		public ObfuscationSettingsAttribute()
		{
			RuntimeSupport.ProtectionRuntime.Initialize();
			// Every new instance starts with all three flags on and the text setting empty.
			// Callers change these values afterwards through the setters.
			stripAfterUse = true;
			exclude = true;
			applyToMembers = true;
			feature = "";
		}
	}
}

namespace MetadataSupport
{
	internal class MetadataTokenResolver
	{
		/// <summary>
		/// Only the static constructor assigns this field. Both resolve methods read it, so tokens
		/// are always looked up in that one module.
		/// </summary>
		internal static ModuleHandle moduleHandle;

		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		internal static RuntimeFieldHandle ResolveFieldHandle(int token)
		{
			return moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		public MetadataTokenResolver()
		{
			RuntimeSupport.ProtectionRuntime.Initialize();
		}

		static MetadataTokenResolver()
		{
			RuntimeSupport.ProtectionRuntime.Initialize();
			// GetModules()[0] picks the first module of the assembly that declares this class.
			moduleHandle = typeof(MetadataTokenResolver).Assembly.GetModules()[0].ModuleHandle;
		}
	}
}
