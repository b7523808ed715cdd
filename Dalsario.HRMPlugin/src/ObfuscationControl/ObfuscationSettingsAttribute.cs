using System;
using System.Runtime.InteropServices;
using MetadataResolution;
using QfvaQCll3i9Cf1Bebq;

namespace ObfuscationControl
{
    [ComVisible(true)]
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple = true, Inherited = false)]
    internal sealed class ObfuscationSettingsAttribute : Attribute
    {
        private bool exclude;
        private bool stripAfterObfuscation;
        private bool applyToMembers;
        private string feature;

        public ObfuscationSettingsAttribute()
        {
            RuntimeProtection.ProtectionBootstrap.Initialize();
            this.exclude = true;
            this.stripAfterObfuscation = true;
            this.applyToMembers = true;
            this.feature = "";
        }

        static ObfuscationSettingsAttribute()
        {
            // The assembly comes from a type found by metadata token; its public key token is
            // Base64-encoded and passed with a second fixed string to
            // aPQlY7SGyNiql2b0dy.sVYQRTHLN, and the returned string is compared with a stored one.
            if (aPQlY7SGyNiql2b0dy.sVYQRTHLN(Convert.ToBase64String(Type.GetTypeFromHandle(TokenResolver.GetTypeHandle(33554645)).Assembly.GetName().GetPublicKeyToken()), "SlBCofI8Op") != "5LtVM1sOQFglaZ3TCzeXcF+DUs/eTDpJ8tlm8Jquf0I=")
            {
                // The loop has no exit, so on mismatch type initialization only ends if the inner
                // call throws.
                while (true)
                {
                    aPQlY7SGyNiql2b0dy.ce4DmfsmSrOT856tDgfrkMb();
                }
            }
        }

        public bool GetExclude()
        {
            return exclude;
        }

        public void SetExclude(bool value)
        {
            this.exclude = value;
        }

        public bool GetStripAfterObfuscation()
        {
            return stripAfterObfuscation;
        }

        public void SetStripAfterObfuscation(bool value)
        {
            this.stripAfterObfuscation = value;
        }

        public string GetFeature()
        {
            return feature;
        }

        public void SetFeature(string value)
        {
            this.feature = value;
        }

        public bool GetApplyToMembers()
        {
            return applyToMembers;
        }

        public void SetApplyToMembers(bool value)
        {
            this.applyToMembers = value;
        }
    }
}
