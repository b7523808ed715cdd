// Stand-in for Unity 2 (Microsoft.Practices.Unity.InterceptionExtension): interceptors and the registration members that ask for them, written from this program's calls.
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    using System;

    /// <summary>
    /// A way of intercepting calls to an object.
    /// </summary>
    public interface IInterceptor
    {
        /// <summary>
        /// Tells whether objects resolved as a type can be intercepted.
        /// </summary>
        /// <param name="t">The type asked for.</param>
        /// <returns><c>true</c> if they can.</returns>
        bool CanIntercept(Type t);
    }

    /// <summary>
    /// Intercepts through a remoting transparent proxy. Here it serves registrations of interfaces,
    /// which a <see cref="System.Runtime.Remoting.Proxies.RealProxy"/> can stand for.
    /// </summary>
    public class TransparentProxyInterceptor : IInterceptor
    {
        /// <inheritdoc />
        public bool CanIntercept(Type t)
        {
            return t != null && t.IsInterface;
        }
    }

    /// <summary>
    /// Intercepts through a proxy that implements the interface asked for.
    /// </summary>
    public class InterfaceInterceptor : IInterceptor
    {
        /// <inheritdoc />
        public bool CanIntercept(Type t)
        {
            return t != null && t.IsInterface;
        }
    }

    /// <summary>
    /// A registration member that the container handles itself instead of handing it on.
    /// </summary>
    public abstract class InterceptionMember : InjectionMember
    {
        /// <summary>
        /// Gets the interceptor asked for, or <c>null</c>.
        /// </summary>
        internal virtual IInterceptor RequestedInterceptor
        {
            get { return null; }
        }

        internal override global::Unity.Injection.InjectionMember ToInner()
        {
            return null;
        }
    }

    /// <summary>
    /// Asks that objects built by a registration be intercepted with an interceptor.
    /// </summary>
    /// <typeparam name="TInterceptor">The interceptor.</typeparam>
    public class Interceptor<TInterceptor> : InterceptionMember
        where TInterceptor : IInterceptor, new()
    {
        private readonly IInterceptor interceptor = new TInterceptor();

        internal override IInterceptor RequestedInterceptor
        {
            get { return this.interceptor; }
        }
    }

    /// <summary>
    /// Applies the policies of the <see cref="Interception"/> extension to intercepted calls.
    /// Intercepted objects always get it here, so naming it is what Unity 2 asked for.
    /// </summary>
    public class PolicyInjectionBehavior
    {
    }

    /// <summary>
    /// Adds a behavior to the pipeline of an intercepted registration.
    /// </summary>
    /// <typeparam name="TBehavior">The behavior.</typeparam>
    public class InterceptionBehavior<TBehavior> : InterceptionMember
        where TBehavior : class
    {
    }
}
