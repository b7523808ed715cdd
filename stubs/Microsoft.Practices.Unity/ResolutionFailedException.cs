// Stand-in for Unity 2 (Microsoft.Practices.Unity): the resolution failure, written from this program's calls.
namespace Microsoft.Practices.Unity
{
    using System;

    /// <summary>
    /// Thrown when the container cannot build the object asked for.
    /// </summary>
    [Serializable]
    public class ResolutionFailedException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResolutionFailedException"/> class.
        /// </summary>
        /// <param name="typeRequested">The type asked for.</param>
        /// <param name="nameRequested">The name asked for.</param>
        /// <param name="innerException">The cause.</param>
        public ResolutionFailedException(Type typeRequested, string nameRequested, Exception innerException)
            : base(
                string.Format(
                    "Resolution of the dependency failed, type = \"{0}\", name = \"{1}\". {2}",
                    typeRequested,
                    nameRequested ?? "(none)",
                    innerException == null ? string.Empty : innerException.Message),
                innerException)
        {
            this.TypeRequested = typeRequested == null ? null : typeRequested.FullName;
            this.NameRequested = nameRequested;
        }

        /// <summary>Gets the name of the type asked for.</summary>
        public string TypeRequested { get; private set; }

        /// <summary>Gets the name asked for.</summary>
        public string NameRequested { get; private set; }
    }
}
