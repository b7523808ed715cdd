// Stand-in for Unity 2 (Microsoft.Practices.Unity.InterceptionExtension): the interception extension and its policies, written from this program's calls.
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Container extension holding the policies applied to intercepted registrations. Added with
    /// <c>AddNewExtension&lt;Interception&gt;()</c>, configured with <c>Configure&lt;Interception&gt;()</c>.
    /// </summary>
    public class Interception : UnityContainerExtension
    {
        private readonly List<PolicyDefinition> policies = new List<PolicyDefinition>();

        /// <summary>
        /// Starts a new policy.
        /// </summary>
        /// <param name="policyName">The policy's name.</param>
        /// <returns>The policy, to add matching rules and call handlers to.</returns>
        public PolicyDefinition AddPolicy(string policyName)
        {
            var policy = new PolicyDefinition(policyName, this);
            lock (this.policies)
            {
                this.policies.Add(policy);
            }

            return policy;
        }

        /// <summary>
        /// Gets the handlers of every policy that matches a method, ordered as Unity 2 orders them:
        /// handlers with an <see cref="ICallHandler.Order"/> first, by order, then the others in
        /// policy order.
        /// </summary>
        /// <param name="interfaceMethod">The method called on the interface, or <c>null</c>.</param>
        /// <param name="implementationMethod">The method that implements it, or <c>null</c>.</param>
        /// <returns>The handlers.</returns>
        internal IList<ICallHandler> GetHandlersFor(MethodBase interfaceMethod, MethodBase implementationMethod)
        {
            List<PolicyDefinition> current;
            lock (this.policies)
            {
                current = this.policies.ToList();
            }

            var handlers = current
                .Where(p => p.Matches(interfaceMethod) || p.Matches(implementationMethod))
                .SelectMany(p => p.CallHandlers)
                .Distinct()
                .ToList();
            return handlers.Where(h => h.Order != 0).OrderBy(h => h.Order)
                .Concat(handlers.Where(h => h.Order == 0))
                .ToList();
        }

        /// <inheritdoc />
        protected override void Initialize()
        {
        }
    }

    /// <summary>
    /// A named policy: call handlers applied to members that every matching rule matches.
    /// </summary>
    public class PolicyDefinition
    {
        private readonly List<IMatchingRule> matchingRules = new List<IMatchingRule>();

        private readonly List<ICallHandler> callHandlers = new List<ICallHandler>();

        /// <summary>
        /// Initializes a new instance of the <see cref="PolicyDefinition"/> class.
        /// </summary>
        /// <param name="policyName">The policy's name.</param>
        /// <param name="extension">The extension holding the policy.</param>
        internal PolicyDefinition(string policyName, Interception extension)
        {
            this.PolicyName = policyName;
            this.Interception = extension;
        }

        /// <summary>Gets the policy's name.</summary>
        public string PolicyName { get; private set; }

        /// <summary>Gets the extension holding the policy.</summary>
        public Interception Interception { get; private set; }

        /// <summary>Gets the call handlers.</summary>
        internal IEnumerable<ICallHandler> CallHandlers
        {
            get
            {
                lock (this.callHandlers)
                {
                    return this.callHandlers.ToList();
                }
            }
        }

        /// <summary>
        /// Adds a matching rule.
        /// </summary>
        /// <param name="rule">The rule.</param>
        /// <returns>This policy.</returns>
        public PolicyDefinition AddMatchingRule(IMatchingRule rule)
        {
            lock (this.matchingRules)
            {
                this.matchingRules.Add(rule);
            }

            return this;
        }

        /// <summary>
        /// Adds a call handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        /// <returns>This policy.</returns>
        public PolicyDefinition AddCallHandler(ICallHandler handler)
        {
            lock (this.callHandlers)
            {
                this.callHandlers.Add(handler);
            }

            return this;
        }

        /// <summary>
        /// Tells whether every matching rule matches a method (a policy without rules matches
        /// nothing, as in Unity 2).
        /// </summary>
        /// <param name="member">The method, or <c>null</c>.</param>
        /// <returns><c>true</c> on a match.</returns>
        internal bool Matches(MethodBase member)
        {
            if (member == null)
            {
                return false;
            }

            lock (this.matchingRules)
            {
                return this.matchingRules.Count > 0 && this.matchingRules.All(r => r.Matches(member));
            }
        }
    }
}
