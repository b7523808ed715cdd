namespace Dalsario.ObjectModel.Datatypes
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Runtime.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// A dictionary that the <see cref="XmlSerializer"/> can write and read (each entry becomes an
    /// <c>item</c> element holding a <c>key</c> and a <c>value</c> element) and that reports added,
    /// replaced and removed entries (as <see cref="KeyValuePair{TKey,TValue}"/> items) through
    /// <see cref="CollectionChanged"/>.
    /// </summary>
    /// <remarks>
    /// Changes made through a reference typed as the base <see cref="Dictionary{TKey,TValue}"/> are
    /// not reported; changes through this type or through the dictionary interfaces are.
    /// </remarks>
    /// <typeparam name="TKey">The type of the keys.</typeparam>
    /// <typeparam name="TValue">The type of the values.</typeparam>
    [Serializable]
    [XmlRoot("dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IDictionary<TKey, TValue>, ICollection<KeyValuePair<TKey, TValue>>, IDictionary, IXmlSerializable, INotifyCollectionChanged
    {
        private const string ItemElementName = "item";
        private const string KeyElementName = "key";
        private const string ValueElementName = "value";

        /// <summary>
        /// Initializes a new, empty instance of the <see cref="SerializableDictionary{TKey,TValue}"/> class.
        /// </summary>
        public SerializableDictionary()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SerializableDictionary{TKey,TValue}"/> class
        /// with the entries of the given dictionary.
        /// </summary>
        /// <param name="dictionary">The entries to copy.</param>
        public SerializableDictionary(IDictionary<TKey, TValue> dictionary)
            : base(dictionary)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SerializableDictionary{TKey,TValue}"/> class
        /// from binary serialization data.
        /// </summary>
        /// <param name="info">The serialization data.</param>
        /// <param name="context">The serialization context.</param>
        protected SerializableDictionary(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Occurs when an entry is added, replaced or removed, or the dictionary is cleared.
        /// </summary>
        [field: NonSerialized]
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Gets or sets the value stored under the key; setting reports an added or replaced entry.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The value stored under the key.</returns>
        public new TValue this[TKey key]
        {
            get
            {
                return base[key];
            }

            set
            {
                TValue oldValue;
                bool replaces = this.TryGetValue(key, out oldValue);
                base[key] = value;
                if (replaces)
                {
                    this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, new KeyValuePair<TKey, TValue>(key, value), new KeyValuePair<TKey, TValue>(key, oldValue)));
                }
                else
                {
                    this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, new KeyValuePair<TKey, TValue>(key, value)));
                }
            }
        }

        /// <summary>
        /// Gets or sets the value stored under the key, through the non-generic interface.
        /// </summary>
        object IDictionary.this[object key]
        {
            get { return ((IDictionary)this).Contains(key) ? (object)base[(TKey)key] : null; }
            set { this[(TKey)key] = (TValue)value; }
        }

        /// <summary>
        /// Gets or sets the value stored under the key, through the generic interface.
        /// </summary>
        TValue IDictionary<TKey, TValue>.this[TKey key]
        {
            get { return base[key]; }
            set { this[key] = value; }
        }

        /// <summary>
        /// Adds an entry and reports it.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public new void Add(TKey key, TValue value)
        {
            base.Add(key, value);
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, new KeyValuePair<TKey, TValue>(key, value)));
        }

        /// <summary>
        /// Removes the entry of the key, if there is one, and reports it.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns><c>true</c> if an entry was removed.</returns>
        public new bool Remove(TKey key)
        {
            TValue value;
            if (!this.TryGetValue(key, out value) || !base.Remove(key))
            {
                return false;
            }

            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, new KeyValuePair<TKey, TValue>(key, value)));
            return true;
        }

        /// <summary>
        /// Removes all entries and reports a reset.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <inheritdoc />
        void IDictionary<TKey, TValue>.Add(TKey key, TValue value)
        {
            this.Add(key, value);
        }

        /// <inheritdoc />
        bool IDictionary<TKey, TValue>.Remove(TKey key)
        {
            return this.Remove(key);
        }

        /// <inheritdoc />
        void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
        {
            this.Add(item.Key, item.Value);
        }

        /// <inheritdoc />
        bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
        {
            TValue value;
            return this.TryGetValue(item.Key, out value) && EqualityComparer<TValue>.Default.Equals(value, item.Value) && this.Remove(item.Key);
        }

        /// <inheritdoc />
        void ICollection<KeyValuePair<TKey, TValue>>.Clear()
        {
            this.Clear();
        }

        /// <inheritdoc />
        void IDictionary.Add(object key, object value)
        {
            this.Add((TKey)key, (TValue)value);
        }

        /// <inheritdoc />
        void IDictionary.Remove(object key)
        {
            if (key is TKey)
            {
                this.Remove((TKey)key);
            }
        }

        /// <inheritdoc />
        void IDictionary.Clear()
        {
            this.Clear();
        }

        /// <summary>
        /// Returns no schema; the layout is fixed by <see cref="WriteXml"/>.
        /// </summary>
        /// <returns>Always <c>null</c>.</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reads the entries written by <see cref="WriteXml"/> and adds them to this dictionary.
        /// </summary>
        /// <param name="reader">The reader positioned on the dictionary element.</param>
        public void ReadXml(XmlReader reader)
        {
            var keySerializer = new XmlSerializer(typeof(TKey));
            var valueSerializer = new XmlSerializer(typeof(TValue));

            bool isEmpty = reader.IsEmptyElement;
            reader.Read();
            if (isEmpty)
            {
                return;
            }

            reader.MoveToContent();
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                if (reader.NodeType != XmlNodeType.Element)
                {
                    reader.Read();
                    reader.MoveToContent();
                    continue;
                }

                reader.ReadStartElement(ItemElementName);

                reader.ReadStartElement(KeyElementName);
                var key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadStartElement(ValueElementName);
                var value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();

                this[key] = value;

                reader.ReadEndElement();
                reader.MoveToContent();
            }

            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes every entry as an <c>item</c> element with a <c>key</c> and a <c>value</c> element.
        /// </summary>
        /// <param name="writer">The writer positioned inside the dictionary element.</param>
        public void WriteXml(XmlWriter writer)
        {
            var keySerializer = new XmlSerializer(typeof(TKey));
            var valueSerializer = new XmlSerializer(typeof(TValue));

            foreach (var pair in this)
            {
                writer.WriteStartElement(ItemElementName);

                writer.WriteStartElement(KeyElementName);
                keySerializer.Serialize(writer, pair.Key);
                writer.WriteEndElement();

                writer.WriteStartElement(ValueElementName);
                valueSerializer.Serialize(writer, pair.Value);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Raises <see cref="CollectionChanged"/>.
        /// </summary>
        /// <param name="e">The change.</param>
        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            var handler = this.CollectionChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
