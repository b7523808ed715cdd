/*
 * Turns integer metadata tokens into runtime type and field handles by using the handle of the
 * assembly's first module. The static constructor captures that module handle once, so both
 * resolve methods depend on the type having been initialized, which the runtime does before their
 * first call.
 */
using System;
using RuntimeBootstrap;

namespace MetadataAccess
{
    internal class TokenResolver
    {
        /// <summary>
        /// Set only in the static constructor; both resolve methods read it.
        /// </summary>
        internal static System.ModuleHandle moduleHandle;

        /// <summary>
        /// Passes the token to ModuleHandle.GetRuntimeTypeHandleFromMetadataToken, so it only
        /// resolves tokens that belong to that module.
        /// </summary>
        internal static System.RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }

        internal static System.RuntimeFieldHandle ResolveFieldHandle(int token)
        {
            return moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
        }

        public TokenResolver()
        {
            Bootstrapper.EnsureInitialized();
        }

        static TokenResolver()
        {
            // EnsureInitialized is called before the module handle is read, so any bootstrapping
            // comes first.
            Bootstrapper.EnsureInitialized();
            // GetModules()[0] takes the first module of the assembly holding TokenResolver, and
            // its handle serves all later lookups.
            moduleHandle = typeof(TokenResolver).Assembly.GetModules()[0].ModuleHandle;
        }
    }
}
