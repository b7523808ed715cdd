/*
 * Describes a plugin by name, displayed name, version, interface version and public token, each a
 * change-notifying property backed by a field. Only Name and Version take part in Equals,
 * GetHashCode, the == and != operators and ToString. So two keys that differ only in
 * DisplayedName, InterfaceVersion or PublicToken are equal and hash alike.
 */
namespace Dalsario.ObjectModel.Plugin
{
    using System;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Dalsario.ObjectModel.Datatypes;

    /// <summary>
    /// Identifies a plugin; equality and hashing use only Name and Version.
    /// </summary>
    [Serializable]
    [Template]
    public class PluginKey : ObjectModelBase
    {
        #region fields
        private string name;
        private string displayedName;
        /// <summary>
        /// The constructor gives this a fresh default RalsatraVersion, so Version starts non-null,
        /// which GetHashCode and ToString rely on.
        /// </summary>
        private RalsatraVersion version;
        private PluginInterfaceVersion interfaceVersion;
        private string publicToken;
        #endregion

        #region constructors

        /// <summary>
        /// DisplayedName is left null while the other strings start empty.
        /// </summary>
        public PluginKey()
        {
            this.name = string.Empty;
            this.version = new RalsatraVersion();
            this.interfaceVersion = new PluginInterfaceVersion();
            this.publicToken = string.Empty;
        }

        #endregion

        #region properties

        [Template]
        public string DisplayedName
        {
            get
            {
                return this.displayedName;
            }

            set
            {
                if (this.displayedName != value)
                {
                    this.displayedName = value;
                    this.OnPropertyChanged(EncryptedStrings.Get(6760));
                }
            }
        }

        [Template]
        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                if (this.name != value)
                {
                    this.name = value;
                    this.OnPropertyChanged(EncryptedStrings.Get(924));
                }
            }
        }

        [Template]
        public RalsatraVersion Version
        {
            get
            {
                return this.version;
            }
            set
            {
                // Uses RalsatraVersion's != when that type defines one; otherwise it is a
                // reference comparison, and an equal but separate version instance still counts as
                // a change.
                if (version != value)
                {
                    version = value;
                    this.OnPropertyChanged(EncryptedStrings.Get(678));
                }
            }
        }

        [Template]
        public PluginInterfaceVersion InterfaceVersion
        {
            get { return this.interfaceVersion; }
            set
            {
                if (interfaceVersion != value)
                {
                    interfaceVersion = value;
                    OnPropertyChanged(EncryptedStrings.Get(6790));
                }
            }
        }

        [Template]
        public string PublicToken
        {
            get
            {
                return this.publicToken;
            }

            set
            {
                if (this.publicToken != value)
                {
                    this.publicToken = value;
                    this.OnPropertyChanged(EncryptedStrings.Get(6826));
                }
            }
        }
        #endregion

        #region override Methods
        /// <summary>
        /// Name and Version are settable, so changing either while the key sits in a hash-based
        /// collection leaves it filed under the old hash, and lookups then miss it.
        /// </summary>
        public override int GetHashCode()
        {
            // Name and Version must be non-null or this throws; the two hashes are added, and
            // unchecked wraps on overflow.
            return this.Name.GetHashCode() + this.Version.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Another PluginKey with equal Name and Version counts as equal.
            var other = obj as PluginKey;
            // object.Equals treats two null versions as equal and otherwise calls Version's
            // Equals. string.Equals is ordinal and case-sensitive, so keys named "Abc" and "abc"
            // differ.
            return !ReferenceEquals(other, null) && string.Equals(this.Name, other.Name) && object.Equals(this.Version, other.Version);
        }

        public static bool operator ==(PluginKey leftPluginKey, PluginKey rightPluginKey)
        {
            if (ReferenceEquals(leftPluginKey, rightPluginKey))
            {
                return true;
            }

            // At most one side can be null here, because two nulls already returned true above.
            // Returning early avoids calling Equals on a null left operand.
            if (ReferenceEquals(leftPluginKey, null) || ReferenceEquals(rightPluginKey, null))
            {
                return false;
            }

            // Same rule as Equals, after null checks.
            return leftPluginKey.Equals(rightPluginKey);
        }

        public static bool operator !=(PluginKey leftPluginKey, PluginKey rightPluginKey)
        {
            // Defined through == so both operators always give opposite answers.
            return !(leftPluginKey == rightPluginKey);
        }

        /// <summary>
        /// String concatenation turns a null Name into an empty string, but a null Version throws
        /// when its ToString is called.
        /// </summary>
        public override string ToString()
        {
            // Name and Version joined by a fixed separator.
            return this.Name + EncryptedStrings.Get(1958) + this.Version.ToString();
        }
        #endregion
    }
}
