// Stand-in for Unity 2 (Microsoft.Practices.Unity.InterceptionExtension): call handler pipeline contracts, written from this program's calls.
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>
    /// Returns the next handler of the pipeline.
    /// </summary>
    /// <returns>The next handler.</returns>
    public delegate InvokeHandlerDelegate GetNextHandlerDelegate();

    /// <summary>
    /// A step of the pipeline.
    /// </summary>
    /// <param name="input">The call.</param>
    /// <param name="getNext">Returns the step after this one.</param>
    /// <returns>The outcome of the call.</returns>
    public delegate IMethodReturn InvokeHandlerDelegate(IMethodInvocation input, GetNextHandlerDelegate getNext);

    /// <summary>
    /// A handler that runs around an intercepted call.
    /// </summary>
    public interface ICallHandler
    {
        /// <summary>Gets or sets the place of the handler in the pipeline (0: after the ordered ones).</summary>
        int Order { get; set; }

        /// <summary>
        /// Runs the handler; calling <c>getNext()(input, getNext)</c> goes on down the pipeline.
        /// </summary>
        /// <param name="input">The call.</param>
        /// <param name="getNext">Returns the next handler.</param>
        /// <returns>The outcome of the call.</returns>
        IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext);
    }

    /// <summary>
    /// Decides whether a policy applies to a member.
    /// </summary>
    public interface IMatchingRule
    {
        /// <summary>
        /// Tells whether the rule matches a member.
        /// </summary>
        /// <param name="member">The member.</param>
        /// <returns><c>true</c> on a match.</returns>
        bool Matches(MethodBase member);
    }

    /// <summary>
    /// The arguments of an intercepted call, by position and by name.
    /// </summary>
    public interface IParameterCollection : IList
    {
        /// <summary>Gets the value of a named argument.</summary>
        /// <param name="parameterName">The parameter's name.</param>
        object this[string parameterName] { get; set; }

        /// <summary>Gets the name of an argument.</summary>
        /// <param name="index">Its position.</param>
        /// <returns>The name.</returns>
        string ParameterName(int index);

        /// <summary>Gets the parameter of an argument.</summary>
        /// <param name="index">Its position.</param>
        /// <returns>The parameter.</returns>
        ParameterInfo GetParameterInfo(int index);

        /// <summary>Gets the parameter of a named argument.</summary>
        /// <param name="parameterName">The parameter's name.</param>
        /// <returns>The parameter.</returns>
        ParameterInfo GetParameterInfo(string parameterName);

        /// <summary>Tells whether a named argument is in the collection.</summary>
        /// <param name="parameterName">The parameter's name.</param>
        /// <returns><c>true</c> if present.</returns>
        bool ContainsParameter(string parameterName);
    }

    /// <summary>
    /// An intercepted call.
    /// </summary>
    public interface IMethodInvocation
    {
        /// <summary>Gets the input arguments (not the <c>out</c> ones).</summary>
        IParameterCollection Inputs { get; }

        /// <summary>Gets every argument.</summary>
        IParameterCollection Arguments { get; }

        /// <summary>Gets data handlers share during the call.</summary>
        IDictionary<string, object> InvocationContext { get; }

        /// <summary>Gets the object called.</summary>
        object Target { get; }

        /// <summary>Gets the method called.</summary>
        MethodBase MethodBase { get; }

        /// <summary>Makes a successful outcome.</summary>
        /// <param name="returnValue">The return value.</param>
        /// <param name="outputs">Every argument's final value.</param>
        /// <returns>The outcome.</returns>
        IMethodReturn CreateMethodReturn(object returnValue, params object[] outputs);

        /// <summary>Makes a failed outcome.</summary>
        /// <param name="ex">The exception.</param>
        /// <returns>The outcome.</returns>
        IMethodReturn CreateExceptionMethodReturn(Exception ex);
    }

    /// <summary>
    /// The outcome of an intercepted call.
    /// </summary>
    public interface IMethodReturn
    {
        /// <summary>Gets the <c>out</c> and <c>ref</c> arguments.</summary>
        IParameterCollection Outputs { get; }

        /// <summary>Gets or sets the return value.</summary>
        object ReturnValue { get; set; }

        /// <summary>Gets or sets the exception, if the call failed.</summary>
        Exception Exception { get; set; }

        /// <summary>Gets data handlers share during the call.</summary>
        IDictionary<string, object> InvocationContext { get; }
    }
}
