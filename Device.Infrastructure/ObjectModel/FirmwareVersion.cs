using System;
using System.Globalization;
using Device.ApplicationInterface.ObjectModel;

namespace Device.Infrastructure.ObjectModel
{
    /// <summary>
    /// Firmware version of a cycler (major.minor.build). Versions are ordered by major, then minor, then
    /// build number, so the lowest and highest of a list can be taken with Min and Max.
    /// </summary>
    [Serializable]
    public class FirmwareVersion : IFirmwareVersion, IComparable<FirmwareVersion>, IComparable
    {
        /// <summary>
        /// Gets or sets the major version.
        /// </summary>
        public int Major { get; set; }

        /// <summary>
        /// Gets or sets the minor version.
        /// </summary>
        public int Minor { get; set; }

        /// <summary>
        /// Gets or sets the build number.
        /// </summary>
        public int Build { get; set; }

        /// <summary>
        /// Compares two firmware versions.
        /// </summary>
        /// <param name="first">The first version; null is lower than any version.</param>
        /// <param name="second">The second version; null is lower than any version.</param>
        /// <returns>Less than zero if <paramref name="first"/> is lower, zero if both are equal, greater than zero otherwise.</returns>
        public static int Compare(IFirmwareVersion first, IFirmwareVersion second)
        {
            if (ReferenceEquals(first, second))
            {
                return 0;
            }

            if (first == null)
            {
                return -1;
            }

            if (second == null)
            {
                return 1;
            }

            int result = first.Major.CompareTo(second.Major);
            if (result == 0)
            {
                result = first.Minor.CompareTo(second.Minor);
            }

            if (result == 0)
            {
                result = first.Build.CompareTo(second.Build);
            }

            return result;
        }

        /// <summary>
        /// Determines whether this version is the given version or a later one.
        /// </summary>
        /// <param name="other">The version to compare with; null counts as lower than any version.</param>
        /// <returns>True if this version is equal to or higher than <paramref name="other"/>.</returns>
        public bool IsAbove(IFirmwareVersion other)
        {
            return Compare(this, other) >= 0;
        }

        /// <summary>
        /// Compares this version with another one.
        /// </summary>
        /// <param name="other">The other version.</param>
        /// <returns>Less than zero if this version is lower, zero if equal, greater than zero if higher.</returns>
        public int CompareTo(FirmwareVersion other)
        {
            return Compare(this, other);
        }

        /// <summary>
        /// Compares this version with another object.
        /// </summary>
        /// <param name="obj">The other object, a firmware version or null.</param>
        /// <returns>Less than zero if this version is lower, zero if equal, greater than zero if higher.</returns>
        public int CompareTo(object obj)
        {
            if (obj != null && !(obj is IFirmwareVersion))
            {
                throw new ArgumentException("The object is not a firmware version.", "obj");
            }

            return Compare(this, (IFirmwareVersion)obj);
        }

        /// <summary>
        /// Returns the version as text.
        /// </summary>
        /// <returns>The version, e.g. "2.6.75".</returns>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}", this.Major, this.Minor, this.Build);
        }
    }
}
