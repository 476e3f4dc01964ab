using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Data;

namespace VELRANOR
{
    /// <summary>
    /// One of the value stores of NEWindow, keyed by a CID name. A key never set reads as the
    /// type's default; TryGetValue tells whether it was set. Every set, from the host or from a
    /// binding, refreshes the bindings on the indexer and goes to the window's
    /// DictUI_CollectionChanged.
    /// </summary>
    public class UIDictionary<T> : INotifyPropertyChanged
    {
        private readonly Dictionary<string, T> m_values = new Dictionary<string, T>();
        private readonly NEWindow m_owner;

        public event PropertyChangedEventHandler PropertyChanged;

        public UIDictionary(NEWindow owner)
        {
            m_owner = owner;
        }

        public T this[string key]
        {
            get
            {
                T value;
                m_values.TryGetValue(key, out value);
                return value;
            }
            set
            {
                NotifyCollectionChangedAction action = m_values.ContainsKey(key) ? NotifyCollectionChangedAction.Replace : NotifyCollectionChangedAction.Add;
                m_values[key] = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(Binding.IndexerName));
                m_owner.DictUI_CollectionChanged(this, action, key, value);
            }
        }

        public bool TryGetValue(string key, out T value)
        {
            return m_values.TryGetValue(key, out value);
        }
    }
}
