using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Ralsatra.ApplicationFramework.Foundation.Model
{
    /// <summary>
    /// Base class of the model and transfer objects: deep copies and deep comparison of an object
    /// graph, on top of the validation and property change notification of <see cref="ValidationBase"/>.
    /// <para>
    /// The copy follows the rules of serialization: fields marked <see cref="NonSerializedAttribute"/>
    /// (event subscribers, caches) start out empty in the copy, objects of types that are not
    /// serializable are shared rather than copied, and an object reached twice is copied once.
    /// </para>
    /// </summary>
    [Serializable]
    public abstract class CloneBase : ValidationBase
    {
        /// <summary>
        /// Creates a deep copy of this object, keeping the persistence information (the ids).
        /// </summary>
        /// <returns>The copy, of the same runtime type.</returns>
        public virtual object Clone()
        {
            return CloneGraph(this, new Dictionary<object, object>(ReferenceComparer.Instance));
        }

        /// <summary>
        /// Creates a deep copy of this object in which every model object has lost its persistence
        /// information (its id is 0), so the copy can be stored as new objects.
        /// </summary>
        /// <returns>The copy, of the same runtime type.</returns>
        public virtual object CloneWithoutPersistenceInformation()
        {
            var copies = new Dictionary<object, object>(ReferenceComparer.Instance);
            var result = CloneGraph(this, copies);
            foreach (var modelObject in copies.Values.OfType<ObjectModelBase>())
            {
                modelObject.Id = 0;
            }

            return result;
        }

        /// <summary>
        /// Compares this object and another one field by field through the whole object graph;
        /// collections are compared element by element, fields marked <see cref="NonSerializedAttribute"/> are skipped.
        /// </summary>
        /// <param name="instance">The other object.</param>
        /// <returns>True if both graphs hold the same values.</returns>
        public virtual bool DeepEquals(object instance)
        {
            return AreEqual(this, instance, new HashSet<Tuple<object, object>>(PairComparer.Instance));
        }

        /// <summary>
        /// Copies one object of the graph.
        /// </summary>
        /// <param name="source">The object.</param>
        /// <param name="copies">The copies made so far, by original.</param>
        /// <returns>The copy.</returns>
        private static object CloneGraph(object source, IDictionary<object, object> copies)
        {
            if (source == null)
            {
                return null;
            }

            var type = source.GetType();
            if (IsShared(type))
            {
                return source;
            }

            object copy;
            if (copies.TryGetValue(source, out copy))
            {
                return copy;
            }

            var array = source as Array;
            if (array != null)
            {
                var arrayCopy = (Array)array.Clone();
                copies.Add(source, arrayCopy);
                if (!IsShared(type.GetElementType()))
                {
                    var indices = new int[array.Rank];
                    CopyElements(array, arrayCopy, 0, indices, copies);
                }

                return arrayCopy;
            }

            var dictionary = source as IDictionary;
            if (dictionary != null && type.GetConstructor(Type.EmptyTypes) != null)
            {
                // Rebuilt entry by entry: copied keys may hash differently from the originals.
                var dictionaryCopy = (IDictionary)Activator.CreateInstance(type);
                copies.Add(source, dictionaryCopy);
                foreach (DictionaryEntry entry in dictionary)
                {
                    dictionaryCopy.Add(CloneGraph(entry.Key, copies), CloneGraph(entry.Value, copies));
                }

                return dictionaryCopy;
            }

            copy = MemberwiseCloneMethod.Invoke(source, null);
            copies.Add(source, copy);
            for (var current = type; current != null && current != typeof(object); current = current.BaseType)
            {
                foreach (var field in current.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsNotSerialized)
                    {
                        field.SetValue(copy, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                    }
                    else if (!field.FieldType.IsValueType || !IsShared(field.FieldType))
                    {
                        field.SetValue(copy, CloneGraph(field.GetValue(source), copies));
                    }
                }
            }

            return copy;
        }

        /// <summary>
        /// Copies the elements of an array, one dimension after the other.
        /// </summary>
        private static void CopyElements(Array source, Array target, int dimension, int[] indices, IDictionary<object, object> copies)
        {
            for (var i = source.GetLowerBound(dimension); i <= source.GetUpperBound(dimension); i++)
            {
                indices[dimension] = i;
                if (dimension == source.Rank - 1)
                {
                    target.SetValue(CloneGraph(source.GetValue(indices), copies), indices);
                }
                else
                {
                    CopyElements(source, target, dimension + 1, indices, copies);
                }
            }
        }

        /// <summary>
        /// Tells whether objects of a type are shared between original and copy: immutable values,
        /// delegates, reflection objects and types that are not serializable.
        /// </summary>
        private static bool IsShared(Type type)
        {
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid) || type == typeof(DateTimeOffset))
            {
                return true;
            }

            if (typeof(Delegate).IsAssignableFrom(type) || typeof(MemberInfo).IsAssignableFrom(type) || typeof(Type).IsAssignableFrom(type))
            {
                return true;
            }

            // [Serializable] is not inherited, so model objects and collections are copied whether
            // their own class carries it or not.
            return !type.IsArray && !type.IsSerializable && !typeof(CloneBase).IsAssignableFrom(type) && !typeof(IEnumerable).IsAssignableFrom(type)
                && !type.IsInterface && type != typeof(object) && !type.IsAbstract;
        }

        /// <summary>
        /// Compares two objects of the graphs.
        /// </summary>
        private static bool AreEqual(object left, object right, HashSet<Tuple<object, object>> compared)
        {
            if (ReferenceEquals(left, right))
            {
                return true;
            }

            if (left == null || right == null || left.GetType() != right.GetType())
            {
                return false;
            }

            var type = left.GetType();
            if (type.IsPrimitive || type.IsEnum || left is string || left is decimal || left is DateTime || left is TimeSpan || left is Guid || left is DateTimeOffset)
            {
                return left.Equals(right);
            }

            if (left is Delegate || left is MemberInfo)
            {
                return left.Equals(right);
            }

            // A pair met again is being compared further up; it is taken as equal there.
            if (!compared.Add(Tuple.Create(left, right)))
            {
                return true;
            }

            var pair = Tuple.Create(left, right);
            var equal = AreEqualCore(left, right, type, compared);
            if (!equal)
            {
                compared.Remove(pair);
            }

            return equal;
        }

        /// <summary>
        /// Compares two objects of the graphs that are neither simple values nor the same reference.
        /// </summary>
        private static bool AreEqualCore(object left, object right, Type type, HashSet<Tuple<object, object>> compared)
        {
            var leftDictionary = left as IDictionary;
            if (leftDictionary != null)
            {
                var rightDictionary = (IDictionary)right;
                if (leftDictionary.Count != rightDictionary.Count)
                {
                    return false;
                }

                foreach (DictionaryEntry entry in leftDictionary)
                {
                    var found = false;
                    foreach (DictionaryEntry other in rightDictionary)
                    {
                        if (AreEqual(entry.Key, other.Key, compared))
                        {
                            found = AreEqual(entry.Value, other.Value, compared);
                            break;
                        }
                    }

                    if (!found)
                    {
                        return false;
                    }
                }

                return true;
            }

            var leftEnumerable = left as IEnumerable;
            if (leftEnumerable != null)
            {
                var leftItems = leftEnumerable.Cast<object>().ToList();
                var rightItems = ((IEnumerable)right).Cast<object>().ToList();
                if (leftItems.Count != rightItems.Count)
                {
                    return false;
                }

                for (var i = 0; i < leftItems.Count; i++)
                {
                    if (!AreEqual(leftItems[i], rightItems[i], compared))
                    {
                        return false;
                    }
                }

                return true;
            }

            for (var current = type; current != null && current != typeof(object); current = current.BaseType)
            {
                foreach (var field in current.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!field.IsNotSerialized && !typeof(Delegate).IsAssignableFrom(field.FieldType)
                        && !AreEqual(field.GetValue(left), field.GetValue(right), compared))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// <see cref="object.MemberwiseClone"/>, called on other objects.
        /// </summary>
        private static readonly MethodInfo MemberwiseCloneMethod = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// Compares objects by reference.
        /// </summary>
        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }

        /// <summary>
        /// Compares pairs of objects by reference.
        /// </summary>
        private sealed class PairComparer : IEqualityComparer<Tuple<object, object>>
        {
            public static readonly PairComparer Instance = new PairComparer();

            public bool Equals(Tuple<object, object> x, Tuple<object, object> y)
            {
                return ReferenceEquals(x.Item1, y.Item1) && ReferenceEquals(x.Item2, y.Item2);
            }

            public int GetHashCode(Tuple<object, object> obj)
            {
                return RuntimeHelpers.GetHashCode(obj.Item1) ^ (RuntimeHelpers.GetHashCode(obj.Item2) * 31);
            }
        }
    }
}
