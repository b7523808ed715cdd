/*
 * Declares a shared string-to-int map and four empty, fixed-size struct types, each with a static
 * constructor that runs a check. Each check resolves a type from a metadata token through
 * TokenResolver and takes the public key token of that type's assembly. It Base64-encodes the
 * token, passes it with a fixed string to aPQlY7SGyNiql2b0dy.sVYQRTHLN and compares the result
 * with a fixed Base64 string. A mismatch leads into a loop that has no exit condition.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MetadataAccess;

internal class DataBlocks
{
    /// <summary>
    /// Static, so there is one map for the whole application domain; it has no initializer and
    /// stays null until assigned.
    /// </summary>
    internal static Dictionary<string, int> entries;

    /// <summary>
    /// Explicit layout with Size fixes the struct at 256 bytes even though it declares no fields;
    /// Pack = 1 removes padding alignment.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 256)]
    private struct Block256
    {
        /// <summary>
        /// A static constructor runs once, when the runtime first initializes the type, so the
        /// check below happens at most once per struct type.
        /// </summary>
        static Block256()
        {
            // Reads the public key token of the assembly that holds the type named by the metadata
            // token, Base64-encodes it and passes it with the fixed string to sVYQRTHLN. If the
            // returned string differs from the expected one, control enters a while(true) loop
            // that calls ce4DmfsmSrOT856tDgfrkMb and has no break.
            if (QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.sVYQRTHLN(System.Convert.ToBase64String(System.Type.GetTypeFromHandle(TokenResolver.ResolveTypeHandle(33555070)).Assembly.GetName().GetPublicKeyToken()), "pbdHqGftWy") != "GVq/endh3Qx+dEAXR4TO/JKzEwKppUHflwBBpEy7Zrc=")
                while (true)
                    QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.ce4DmfsmSrOT856tDgfrkMb();
        }
    }

    /// <summary>
    /// Same pattern with a 32-byte size and its own token, key string and expected value.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 32)]
    private struct Block32
    {
        static Block32()
        {
            if (QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.sVYQRTHLN(System.Convert.ToBase64String(System.Type.GetTypeFromHandle(TokenResolver.ResolveTypeHandle(33555071)).Assembly.GetName().GetPublicKeyToken()), "rmZHrBUdpK") != "kDU8es6l/xdE2KlMCiX1MIGS1NQ6ft/Fo3/V8ZUkqp8=")
                while (true)
                    QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.ce4DmfsmSrOT856tDgfrkMb();
        }
    }

    /// <summary>
    /// Same pattern with a 16-byte size.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 16)]
    private struct Block16
    {
        static Block16()
        {
            if (QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.sVYQRTHLN(System.Convert.ToBase64String(System.Type.GetTypeFromHandle(TokenResolver.ResolveTypeHandle(33555072)).Assembly.GetName().GetPublicKeyToken()), "YyEHsv187p") != "D9n4bWE2gVlpf16DECZu2gGL8SfjB8Eechxp3J0v+Vo=")
                while (true)
                    QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.ce4DmfsmSrOT856tDgfrkMb();
        }
    }

    /// <summary>
    /// Same pattern with an 18-byte size.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 18)]
    private struct Block18
    {
        static Block18()
        {
            if (QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.sVYQRTHLN(System.Convert.ToBase64String(System.Type.GetTypeFromHandle(TokenResolver.ResolveTypeHandle(33555073)).Assembly.GetName().GetPublicKeyToken()), "pFmHtoJDVd") != "edxF33ni1to3/+HLJEPCLAX4FlN63vdkP6mHjmPopzk=")
                while (true)
                    QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.ce4DmfsmSrOT856tDgfrkMb();
        }
    }
}
