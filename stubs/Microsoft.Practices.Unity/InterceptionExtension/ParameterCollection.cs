// Stand-in for Unity 2 (Microsoft.Practices.Unity.InterceptionExtension): the arguments of an intercepted call, written from this program's calls.
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// A view on some of the arguments of a call, chosen by a filter on their parameters.
    /// </summary>
    public class ParameterCollection : IParameterCollection
    {
        private readonly object[] arguments;

        private readonly ParameterInfo[] parameters;

        private readonly List<int> indexes;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterCollection"/> class.
        /// </summary>
        /// <param name="arguments">Every argument of the call.</param>
        /// <param name="argumentInfo">Every parameter of the method.</param>
        /// <param name="isArgumentPartOfCollection">Chooses the parameters in the view.</param>
        public ParameterCollection(object[] arguments, ParameterInfo[] argumentInfo, Predicate<ParameterInfo> isArgumentPartOfCollection)
        {
            this.arguments = arguments;
            this.parameters = argumentInfo;
            this.indexes = Enumerable.Range(0, argumentInfo.Length).Where(i => isArgumentPartOfCollection(argumentInfo[i])).ToList();
        }

        /// <inheritdoc />
        public int Count
        {
            get { return this.indexes.Count; }
        }

        /// <inheritdoc />
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <inheritdoc />
        public bool IsFixedSize
        {
            get { return true; }
        }

        /// <inheritdoc />
        public object SyncRoot
        {
            get { return this; }
        }

        /// <inheritdoc />
        public bool IsSynchronized
        {
            get { return false; }
        }

        /// <inheritdoc />
        public object this[int index]
        {
            get { return this.arguments[this.indexes[index]]; }
            set { this.arguments[this.indexes[index]] = value; }
        }

        /// <inheritdoc />
        public object this[string parameterName]
        {
            get { return this.arguments[this.indexes[this.IndexOfName(parameterName)]]; }
            set { this.arguments[this.indexes[this.IndexOfName(parameterName)]] = value; }
        }

        /// <inheritdoc />
        public string ParameterName(int index)
        {
            return this.parameters[this.indexes[index]].Name;
        }

        /// <inheritdoc />
        public ParameterInfo GetParameterInfo(int index)
        {
            return this.parameters[this.indexes[index]];
        }

        /// <inheritdoc />
        public ParameterInfo GetParameterInfo(string parameterName)
        {
            return this.parameters[this.indexes[this.IndexOfName(parameterName)]];
        }

        /// <inheritdoc />
        public bool ContainsParameter(string parameterName)
        {
            return this.indexes.Any(i => this.parameters[i].Name == parameterName);
        }

        /// <inheritdoc />
        public bool Contains(object value)
        {
            return this.indexes.Any(i => Equals(this.arguments[i], value));
        }

        /// <inheritdoc />
        public int IndexOf(object value)
        {
            return this.indexes.FindIndex(i => Equals(this.arguments[i], value));
        }

        /// <inheritdoc />
        public void CopyTo(Array array, int index)
        {
            foreach (int i in this.indexes)
            {
                array.SetValue(this.arguments[i], index++);
            }
        }

        /// <inheritdoc />
        public IEnumerator GetEnumerator()
        {
            return this.indexes.Select(i => this.arguments[i]).GetEnumerator();
        }

        /// <inheritdoc />
        public int Add(object value)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public void Clear()
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public void Insert(int index, object value)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public void Remove(object value)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public void RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        private int IndexOfName(string parameterName)
        {
            int index = this.indexes.FindIndex(i => this.parameters[i].Name == parameterName);
            if (index < 0)
            {
                throw new ArgumentException("No such parameter: " + parameterName, "parameterName");
            }

            return index;
        }
    }
}
