namespace Dalsario.ObjectModel.Plugin
{
    using System;
    using System.Globalization;

    /// <summary>
    /// A version number major.minor.build.revision, as kept in a <see cref="PluginKey"/> and
    /// written to the experiment file. Two versions are equal when all four parts are.
    /// </summary>
    [Serializable]
    public class RalsatraVersion : IComparable<RalsatraVersion>
    {
        private int major;
        private int minor;
        private int build;
        private int revision;

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraVersion"/> class as 0.0.0.0.
        /// </summary>
        public RalsatraVersion()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraVersion"/> class.
        /// </summary>
        /// <param name="major">The major part.</param>
        /// <param name="minor">The minor part.</param>
        /// <param name="build">The build part.</param>
        /// <param name="revision">The revision part.</param>
        public RalsatraVersion(int major, int minor, int build, int revision)
        {
            this.major = major;
            this.minor = minor;
            this.build = build;
            this.revision = revision;
        }

        /// <summary>Gets or sets the major part.</summary>
        public int Major
        {
            get { return this.major; }
            set { this.major = value; }
        }

        /// <summary>Gets or sets the minor part.</summary>
        public int Minor
        {
            get { return this.minor; }
            set { this.minor = value; }
        }

        /// <summary>Gets or sets the build part.</summary>
        public int Build
        {
            get { return this.build; }
            set { this.build = value; }
        }

        /// <summary>Gets or sets the revision part.</summary>
        public int Revision
        {
            get { return this.revision; }
            set { this.revision = value; }
        }

        /// <summary>
        /// Reads a version written as two to four numbers separated by dots (e.g. "1.0.0.375");
        /// missing parts are 0.
        /// </summary>
        /// <param name="text">The version text.</param>
        /// <returns>The version.</returns>
        /// <exception cref="FormatException">The text is not such a version.</exception>
        public static RalsatraVersion Parse(string text)
        {
            var version = new RalsatraVersion();
            version.ReadFrom(text);
            return version;
        }

        /// <summary>
        /// Compares two versions part by part.
        /// </summary>
        public static bool operator ==(RalsatraVersion left, RalsatraVersion right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        /// <summary>
        /// Compares two versions part by part.
        /// </summary>
        public static bool operator !=(RalsatraVersion left, RalsatraVersion right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Orders versions by major, minor, build and revision; null comes first.
        /// </summary>
        /// <param name="other">The version to compare with.</param>
        /// <returns>Less than 0, 0 or more than 0 as this version is lower, equal or higher.</returns>
        public int CompareTo(RalsatraVersion other)
        {
            if (ReferenceEquals(other, null))
            {
                return 1;
            }

            int result = this.major.CompareTo(other.major);
            if (result == 0)
            {
                result = this.minor.CompareTo(other.minor);
            }

            if (result == 0)
            {
                result = this.build.CompareTo(other.build);
            }

            return result != 0 ? result : this.revision.CompareTo(other.revision);
        }

        /// <summary>
        /// Determines whether the given object is a version with the same parts.
        /// </summary>
        /// <param name="obj">The object to compare with.</param>
        /// <returns><c>true</c> if all four parts are equal.</returns>
        public override bool Equals(object obj)
        {
            var other = obj as RalsatraVersion;
            return other != null && other.GetType() == this.GetType() && this.CompareTo(other) == 0;
        }

        /// <summary>
        /// Returns a hash code built from the four parts.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                return (((((this.major * 397) ^ this.minor) * 397) ^ this.build) * 397) ^ this.revision;
            }
        }

        /// <summary>
        /// Returns the version as major.minor.build.revision.
        /// </summary>
        /// <returns>The version text.</returns>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}", this.major, this.minor, this.build, this.revision);
        }

        /// <summary>
        /// Sets the parts from a version text.
        /// </summary>
        /// <param name="text">The version text.</param>
        protected void ReadFrom(string text)
        {
            if (text == null)
            {
                throw new ArgumentNullException("text");
            }

            string[] parts = text.Trim().Split('.');
            if (parts.Length < 2 || parts.Length > 4)
            {
                throw new FormatException(text);
            }

            var numbers = new int[4];
            for (int i = 0; i < parts.Length; i++)
            {
                if (!int.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out numbers[i]))
                {
                    throw new FormatException(text);
                }
            }

            this.major = numbers[0];
            this.minor = numbers[1];
            this.build = numbers[2];
            this.revision = numbers[3];
        }
    }
}
