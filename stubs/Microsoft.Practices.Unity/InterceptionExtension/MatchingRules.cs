// Stand-in for Unity 2 (Microsoft.Practices.Unity.InterceptionExtension): the [Tag] attribute and its matching rule, written from this program's calls.
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    using System;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Tags a class or member so that a <see cref="TagAttributeMatchingRule"/> can pick it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Interface, AllowMultiple = true, Inherited = false)]
    public sealed class TagAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TagAttribute"/> class.
        /// </summary>
        /// <param name="tag">The tag.</param>
        public TagAttribute(string tag)
        {
            this.Tag = tag;
        }

        /// <summary>Gets the tag.</summary>
        public string Tag { get; private set; }
    }

    /// <summary>
    /// Matches members tagged, on themselves or on their type, with a given tag.
    /// </summary>
    public class TagAttributeMatchingRule : IMatchingRule
    {
        private readonly string tagToMatch;

        private readonly bool ignoreCase;

        /// <summary>
        /// Initializes a new instance of the <see cref="TagAttributeMatchingRule"/> class, case sensitive.
        /// </summary>
        /// <param name="tagToMatch">The tag.</param>
        public TagAttributeMatchingRule(string tagToMatch)
            : this(tagToMatch, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TagAttributeMatchingRule"/> class.
        /// </summary>
        /// <param name="tagToMatch">The tag.</param>
        /// <param name="ignoreCase">Whether case is ignored.</param>
        public TagAttributeMatchingRule(string tagToMatch, bool ignoreCase)
        {
            this.tagToMatch = tagToMatch;
            this.ignoreCase = ignoreCase;
        }

        /// <inheritdoc />
        public bool Matches(MethodBase member)
        {
            var tags = member.GetCustomAttributes(typeof(TagAttribute), true).Cast<TagAttribute>();
            if (member.DeclaringType != null)
            {
                tags = tags.Concat(member.DeclaringType.GetCustomAttributes(typeof(TagAttribute), true).Cast<TagAttribute>());
            }

            var comparison = this.ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return tags.Any(t => string.Equals(t.Tag, this.tagToMatch, comparison));
        }
    }
}
