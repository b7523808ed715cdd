using System;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.MitavikAuth.Model;

namespace Dalsario.ObjectModel.ApplicationSettings
{
    /// <summary>
    /// This class represents all global user management settings.
    /// </summary>
    [Serializable]
    public class UserManagementSettings : ObjectModelBase
    {
        /// <summary>
        /// These setters raise no change notification, unlike the audit and cycler classes, so
        /// bound views do not refresh when a value is assigned in code.
        /// </summary>
        private int id;
        private int passwordExpirationDays;
        private PasswordPolicyType passwordPolicy;
        private int passwordHistoryCount;

        /// <summary>
        /// Gets or sets the UserManagementSettings database id
        /// </summary>
        public override int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// Gets or sets the password expiration days
        /// </summary>
        public int PasswordExpirationDays
        {
            get { return this.passwordExpirationDays; }
            set { this.passwordExpirationDays = value; }
        }

        /// <summary>
        /// Gets or sets the used password policy
        /// </summary>
        public PasswordPolicyType PasswordPolicy
        {
            get { return this.passwordPolicy; }
            set { this.passwordPolicy = value; }
        }

        /// <summary>
        /// Gets or sets the password history count
        /// </summary>
        public int PasswordHistoryCount
        {
            get { return this.passwordHistoryCount; }
            set { this.passwordHistoryCount = value; }
        }

        /// <summary>
        /// Returns a deep clone of the object.
        /// </summary>
        /// <returns> A clone of the object.</returns>
        public new UserManagementSettings DeepClone()
        {
            // Calls base.Clone rather than this.Clone, so an override of Clone in a subclass is
            // bypassed here.
            return (UserManagementSettings)base.Clone();
        }
    }
}
