/*
 * Resolves integer metadata tokens into runtime type and field handles, always against the first
 * module of the assembly that declares TokenResolver.
 */
using System;

namespace MetadataResolution
{
    internal class TokenResolver
    {
        internal static ModuleHandle moduleHandle;

        public TokenResolver()
        {
            RuntimeProtection.ProtectionBootstrap.Initialize();
        }

        static TokenResolver()
        {
            RuntimeProtection.ProtectionBootstrap.Initialize();
            // Captured once during type initialization; both lookups use it, so a token from any
            // other module will not resolve to the intended member.
            moduleHandle = typeof(TokenResolver).Assembly.GetModules()[0].ModuleHandle;
        }

        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }

        internal static RuntimeFieldHandle GetFieldHandle(int token)
        {
            return moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
        }
    }
}
