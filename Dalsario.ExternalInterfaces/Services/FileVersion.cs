namespace Dalsario.ExternalInterfaces.Services
{
    using System;
    using System.Globalization;

    /// <summary>
    /// The version of the application that wrote a file, as written in the file's identification
    /// ("major.minor.build.revision"; missing parts count as 0).
    /// </summary>
    public sealed class FileVersion
    {
        private readonly int[] parts;

        private FileVersion(int[] parts)
        {
            this.parts = parts;
        }

        /// <summary>
        /// Gets the major part.
        /// </summary>
        public int Major
        {
            get { return this.parts[0]; }
        }

        /// <summary>
        /// Gets the minor part.
        /// </summary>
        public int Minor
        {
            get { return this.parts[1]; }
        }

        /// <summary>
        /// Gets the build part.
        /// </summary>
        public int Build
        {
            get { return this.parts[2]; }
        }

        /// <summary>
        /// Gets the revision part.
        /// </summary>
        public int Revision
        {
            get { return this.parts[3]; }
        }

        /// <summary>
        /// Reads a version such as "1.1.0.4" or "2.0".
        /// </summary>
        /// <param name="version">The version text.</param>
        /// <returns>The version.</returns>
        /// <exception cref="FormatException">The text is no version.</exception>
        public static FileVersion Parse(string version)
        {
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }

            var texts = version.Trim().Split('.');
            if (texts.Length == 0 || texts.Length > 4)
            {
                throw new FormatException(version);
            }

            var parts = new int[4];
            for (int i = 0; i < texts.Length; i++)
            {
                parts[i] = int.Parse(texts[i], NumberStyles.None, CultureInfo.InvariantCulture);
            }

            return new FileVersion(parts);
        }

        /// <summary>
        /// Compares this version with another, part by part down to the revision.
        /// </summary>
        /// <param name="other">The other version.</param>
        /// <returns>Less than 0 when this version is older, 0 when equal, more than 0 when newer.</returns>
        public int CompareRevision(FileVersion other)
        {
            if (other == null)
            {
                return 1;
            }

            for (int i = 0; i < 4; i++)
            {
                int comparison = this.parts[i].CompareTo(other.parts[i]);
                if (comparison != 0)
                {
                    return comparison;
                }
            }

            return 0;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return string.Join(".", this.parts);
        }
    }
}
