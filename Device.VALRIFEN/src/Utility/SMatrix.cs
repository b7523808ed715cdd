/*
 * Holds a list of elements, each a value tagged with attributes, and answers queries by testing
 * each element's Matches against an attribute dictionary. Lookups return the first match, sets of
 * matches, or the attribute names and values present. CondenseAttribute rebuilds the list with one
 * attribute removed, grouping elements that share their other attributes and keeping the value
 * found at a given setting of that attribute.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Device.VALRIFEN.Utility
{
    public partial class SMatrix<T>
    {
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification = "RV: Nested generics appropriate here.")]
        List<SMatrixElement<T>> matrixElements;

        public SMatrix()
        {
            matrixElements = new List<SMatrixElement<T>>();
        }

        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification = "RV: Nested generics appropriate here.")]
        public SMatrix(IEnumerable<SMatrixElement<T>> elements)
        {
            matrixElements = new List<SMatrixElement<T>>();
            matrixElements = new List<SMatrixElement<T>>(elements);
        }

        public int Count
        {
            get { return matrixElements.Count; }
        }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly",
           Justification = "Property intentionally implemented writeable.")]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification = "RV: Nested generics appropriate here.")]
        public List<SMatrixElement<T>> Elements
        {
            get { return matrixElements; }
            // The protected setter lets CondenseAttribute, here and in derived classes, swap in
            // the rebuilt list.
            protected set { matrixElements = value; }
        }

        /// <summary>
        /// Returns the value of the first matching element in list order, so later matches are
        /// ignored. With no match it returns default(T), which for value types such as double
        /// cannot be told apart from a stored zero.
        /// </summary>
        public T Value(Dictionary<string, object> attributes)
        {
            foreach (var e in matrixElements)
            {
                if (e.Matches(attributes))
                    return e.Value;
            }
            return default(T);
        }

        public bool ValueExists(Dictionary<string, object> attributes)
        {
            var list = new List<SMatrixElement<T>>(GetMatching(attributes));
            return list.Count > 0;
        }

        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures",
         Justification = "RV: Nested generics appropriate here.")]
        [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames",
            Justification = "Code from downunder")]
        public IEnumerable<SMatrixElement<T>> GetMatching(Dictionary<string, object> attributes)
        {
            // ToList materialises the matches so callers may then remove from this matrix, as
            // CondenseAttribute does, without disturbing the result.
            return matrixElements.Where(x => x.Matches(attributes)).ToList();
        }

        public bool HasMatching(Dictionary<string, object> attributes)
        {
            return matrixElements.Any(elem => elem.Matches(attributes));
        }

        public void RemoveMatching(SMatrixAttributeDictionary attributes)
        {
            // Walks backwards so RemoveAt does not shift elements that are yet to be checked.
            for (int i = matrixElements.Count - 1; i >= 0; i--)
            {
                if (matrixElements[i].Matches(attributes))
                {
                    matrixElements.RemoveAt(i);
                }
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
            Justification = "RV: This is expected to be a method.")]
        public IList<string> GetAttributeNames()
        {
            var nameSet = new Infrastructure.Utility.Set<string>();
            foreach (SMatrixElement<T> elem in matrixElements)
            {
                nameSet.AddRange(elem.AttributeNames);
            }
            return nameSet.ToList();
        }

        public IEnumerable<object> GetValuesForAttribute(string attributeName)
        {
            // Returns one entry per element that has the attribute, so repeated values appear
            // repeatedly; elements without it are skipped rather than failing.
            return
                matrixElements.Where(e => e.Attributes.ContainsKey(attributeName))
                              .Select(e => e.Attributes[attributeName])
                              .ToList();
        }

        public void CondenseAttribute(string attributeName, object actualAttributeValue)
        {
            var result = new List<SMatrixElement<T>>();
            // Removals happen on this working copy; the original list is only replaced at the end.
            var copy = new SMatrix<T>(this);

            while (copy.Count != 0)
            {
                SMatrixElement<T> elem = copy.Elements[0];
                var remainingAttributes = new SMatrixAttributeDictionary(elem.Attributes);
                remainingAttributes.Remove(attributeName);

                var subset = new SMatrix<T>(copy.GetMatching(remainingAttributes));
                var attributeToLookup = new SMatrixAttributeDictionary(attributeName, actualAttributeValue);

                T value = subset.Value(attributeToLookup);
                // For reference types a group with no element at the given setting is dropped. For
                // value types default(T) is never null, so such a group yields an element holding
                // default(T).
                if (value != null)
                {
                    result.Add(new SMatrixElement<T>(remainingAttributes, value));
                }

                copy.RemoveMatching(remainingAttributes);
            }

            Elements = result;
        }
    }
}
