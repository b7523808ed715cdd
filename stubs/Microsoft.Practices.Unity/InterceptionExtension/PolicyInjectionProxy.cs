// Stand-in for Unity 2 (Microsoft.Practices.Unity.InterceptionExtension): the proxy that runs the call handler pipeline, written from this program's calls.
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;

    /// <summary>
    /// A <see cref="RealProxy"/> standing for an interface: each call runs the handlers of the
    /// matching policies and then the target.
    /// </summary>
    internal sealed class PolicyInjectionProxy : RealProxy
    {
        private readonly Type interfaceType;

        private readonly object target;

        private readonly UnityContainer container;

        private PolicyInjectionProxy(Type interfaceType, object target, UnityContainer container)
            : base(interfaceType)
        {
            this.interfaceType = interfaceType;
            this.target = target;
            this.container = container;
        }

        /// <summary>
        /// Makes the proxy of an object.
        /// </summary>
        /// <param name="interfaceType">The interface the proxy implements.</param>
        /// <param name="target">The object called in the end.</param>
        /// <param name="container">The container whose <see cref="Interception"/> policies apply.</param>
        /// <returns>The transparent proxy.</returns>
        public static object Create(Type interfaceType, object target, UnityContainer container)
        {
            return new PolicyInjectionProxy(interfaceType, target, container).GetTransparentProxy();
        }

        /// <inheritdoc />
        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var method = (MethodInfo)call.MethodBase;
            object[] arguments = call.Args.ToArray();

            var invocation = new MethodInvocation(this.target, method, arguments);
            IList<ICallHandler> handlers = this.GetHandlers(method);

            int next = 0;
            GetNextHandlerDelegate getNext = null;
            getNext = () =>
            {
                if (next < handlers.Count)
                {
                    ICallHandler handler = handlers[next++];
                    return (input, nextDelegate) => handler.Invoke(input, nextDelegate);
                }

                return (input, nextDelegate) => InvokeTarget(input);
            };

            IMethodReturn result = getNext()(invocation, getNext);
            if (result.Exception != null)
            {
                return new ReturnMessage(result.Exception, call);
            }

            return new ReturnMessage(result.ReturnValue, arguments, arguments.Length, call.LogicalCallContext, call);
        }

        /// <summary>
        /// Calls the target, turning its exception into the outcome.
        /// </summary>
        /// <param name="input">The call.</param>
        /// <returns>The outcome.</returns>
        private static IMethodReturn InvokeTarget(IMethodInvocation input)
        {
            var invocation = (MethodInvocation)input;
            try
            {
                object returnValue = invocation.MethodBase.Invoke(invocation.Target, invocation.AllArguments);
                return invocation.CreateMethodReturn(returnValue, invocation.AllArguments);
            }
            catch (TargetInvocationException ex)
            {
                return invocation.CreateExceptionMethodReturn(ex.InnerException);
            }
        }

        private IList<ICallHandler> GetHandlers(MethodInfo method)
        {
            var interception = this.container.FindExtension<Interception>();
            if (interception == null)
            {
                return new ICallHandler[0];
            }

            MethodInfo implementation = null;
            Type declaring = method.DeclaringType;
            if (declaring != null && declaring.IsInterface && declaring.IsAssignableFrom(this.target.GetType()))
            {
                InterfaceMapping map = this.target.GetType().GetInterfaceMap(declaring);
                int index = Array.IndexOf(map.InterfaceMethods, method);
                if (index >= 0)
                {
                    implementation = map.TargetMethods[index];
                }
            }

            return interception.GetHandlersFor(method, implementation);
        }

        /// <summary>
        /// An intercepted call.
        /// </summary>
        private sealed class MethodInvocation : IMethodInvocation
        {
            private readonly Dictionary<string, object> invocationContext = new Dictionary<string, object>();

            public MethodInvocation(object target, MethodBase method, object[] arguments)
            {
                this.Target = target;
                this.MethodBase = method;
                this.AllArguments = arguments;
                ParameterInfo[] parameters = method.GetParameters();
                this.Arguments = new ParameterCollection(arguments, parameters, p => true);
                this.Inputs = new ParameterCollection(arguments, parameters, p => !p.IsOut);
            }

            public object[] AllArguments { get; private set; }

            public IParameterCollection Inputs { get; private set; }

            public IParameterCollection Arguments { get; private set; }

            public IDictionary<string, object> InvocationContext
            {
                get { return this.invocationContext; }
            }

            public object Target { get; private set; }

            public MethodBase MethodBase { get; private set; }

            public IMethodReturn CreateMethodReturn(object returnValue, params object[] outputs)
            {
                if (outputs != null && outputs != this.AllArguments)
                {
                    Array.Copy(outputs, this.AllArguments, Math.Min(outputs.Length, this.AllArguments.Length));
                }

                return new MethodReturn(this, returnValue, null);
            }

            public IMethodReturn CreateExceptionMethodReturn(Exception ex)
            {
                return new MethodReturn(this, null, ex);
            }
        }

        /// <summary>
        /// The outcome of an intercepted call.
        /// </summary>
        private sealed class MethodReturn : IMethodReturn
        {
            private readonly MethodInvocation invocation;

            public MethodReturn(MethodInvocation invocation, object returnValue, Exception exception)
            {
                this.invocation = invocation;
                this.ReturnValue = returnValue;
                this.Exception = exception;
                this.Outputs = new ParameterCollection(
                    invocation.AllArguments,
                    invocation.MethodBase.GetParameters(),
                    p => p.ParameterType.IsByRef);
            }

            public IParameterCollection Outputs { get; private set; }

            public object ReturnValue { get; set; }

            public Exception Exception { get; set; }

            public IDictionary<string, object> InvocationContext
            {
                get { return this.invocation.InvocationContext; }
            }
        }
    }
}
