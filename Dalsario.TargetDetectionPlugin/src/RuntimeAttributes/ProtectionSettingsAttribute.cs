/*
 * Defines an attribute that carries four settings: exclude, apply-to-members,
 * strip-after-processing and a feature string. They are stored in private fields that are reached
 * through Get/Set methods. The static constructor runs the same public-key-token comparison used
 * in DataBlocks, and on a mismatch it enters a loop that has no exit.
 */
namespace RuntimeAttributes
{
    using System;
    using QfvaQCll3i9Cf1Bebq;
    using MetadataAccess;
    using RuntimeBootstrap;

    using System.Runtime.InteropServices;

    /// <summary>
    /// May be applied several times to the same target and to almost every kind of element;
    /// Inherited = false keeps it off derived classes, and ComVisible(true) exposes it to COM.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct |
        AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field |
        AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate,
        AllowMultiple = true, Inherited = false), ComVisible(true)]
    internal sealed class ProtectionSettingsAttribute : Attribute
    {
        /// <summary>
        /// The settings are private fields with no properties, so attribute named-argument syntax
        /// cannot set them; an applied attribute always starts with the defaults set in the
        /// constructor.
        /// </summary>
        private bool exclude;
        private bool applyToMembers;
        private bool stripAfterProcessing;
        private string feature;

        public bool GetExclude()
        {
            return this.exclude;
        }

        public void SetExclude(bool value)
        {
            this.exclude = value;
        }

        public bool GetApplyToMembers()
        {
            return this.applyToMembers;
        }

        public void SetApplyToMembers(bool value)
        {
            this.applyToMembers = value;
        }

        public string GetFeature()
        {
            return this.feature;
        }

        public void SetFeature(string value)
        {
            this.feature = value;
        }

        public bool GetStripAfterProcessing()
        {
            return this.stripAfterProcessing;
        }

        public void SetStripAfterProcessing(bool value)
        {
            this.stripAfterProcessing = value;
        }

        /// <summary>
        /// Defaults: the three flags are true and the feature is an empty string.
        /// </summary>
        public ProtectionSettingsAttribute()
        {
            Bootstrapper.EnsureInitialized();
            this.exclude = true;
            this.applyToMembers = true;
            this.stripAfterProcessing = true;
            this.feature = "";
        }

        static ProtectionSettingsAttribute()
        {
            // Takes the public key token of the assembly of the type resolved from the metadata
            // token, Base64-encodes it and compares what sVYQRTHLN returns for it and the fixed
            // string with the expected value. A mismatch loops forever, calling
            // ce4DmfsmSrOT856tDgfrkMb.
            if (aPQlY7SGyNiql2b0dy.sVYQRTHLN(Convert.ToBase64String(Type.GetTypeFromHandle(TokenResolver.ResolveTypeHandle(33555068)).Assembly.GetName().GetPublicKeyToken()), "matHpHC7ot") != "vVBf/dDBlW05NneB4nIaomTXpRGTN6aBEZznDcwk4ic=")
                while (true)
                    aPQlY7SGyNiql2b0dy.ce4DmfsmSrOT856tDgfrkMb();
        }
    }
}
