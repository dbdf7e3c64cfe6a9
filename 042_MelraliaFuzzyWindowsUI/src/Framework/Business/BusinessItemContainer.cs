using System;
using System.Collections;
using System.Collections.Generic;
using Melralia.Fuzzy.Framework.Loaders;
using Melralia.Interface;
using Melralia.Interface.Business;
using Melralia.Interface.Business.Logic;
using Melralia.Interface.Business.View;

namespace Melralia.Framework.Business.Impl.View
{
    /// <summary>
    /// 업무 객체, 코드도움, 업무 로직을 "클래스ID@어셈블리" 키로 담는다. 없는 키는 처음 읽을 때
    /// 그 어셈블리에서 만들고(작업공간을 넘겨), 만들 수 없으면 null이다.
    /// </summary>
    public class BusinessItemContainer : IBusinessItemContainer, IIdentificated
    {
        private readonly IBusinessItem owner;

        public BusinessItemContainer(IBusinessItem owner)
        {
            this.owner = owner;
            BusinessObjects = new LoadingDictionary<object>(this);
            BusinessCodeHelps = new LoadingDictionary<IBusinessCodeHelp>(this);
            BusinessLogics = new LoadingDictionary<ILogic>(this);
        }

        public string ID { get; set; }
        public IDictionary<string, object> BusinessObjects { get; private set; }
        public IDictionary<string, IBusinessCodeHelp> BusinessCodeHelps { get; private set; }
        public IDictionary<string, ILogic> BusinessLogics { get; private set; }

        private class LoadingDictionary<T> : IDictionary<string, T> where T : class
        {
            private readonly Dictionary<string, T> items = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);
            private readonly BusinessItemContainer container;

            public LoadingDictionary(BusinessItemContainer container)
            {
                this.container = container;
            }

            public T this[string key]
            {
                get
                {
                    T item;
                    if (items.TryGetValue(key, out item)) return item;
                    try
                    {
                        item = FrameworkLoader.Load(container.owner, key, container.owner.WorkspaceContext, null) as T;
                    }
                    catch (Exception)
                    {
                        item = null;
                    }
                    if (item != null) items[key] = item;
                    return item;
                }
                set { items[key] = value; }
            }

            public ICollection<string> Keys { get { return items.Keys; } }
            public ICollection<T> Values { get { return items.Values; } }
            public int Count { get { return items.Count; } }
            public bool IsReadOnly { get { return false; } }
            public void Add(string key, T value) { items.Add(key, value); }
            public bool ContainsKey(string key) { return items.ContainsKey(key); }
            public bool Remove(string key) { return items.Remove(key); }
            public bool TryGetValue(string key, out T value) { value = this[key]; return value != null; }
            public void Add(KeyValuePair<string, T> item) { items.Add(item.Key, item.Value); }
            public void Clear() { items.Clear(); }
            public bool Contains(KeyValuePair<string, T> item) { return ((ICollection<KeyValuePair<string, T>>)items).Contains(item); }
            public void CopyTo(KeyValuePair<string, T>[] array, int arrayIndex) { ((ICollection<KeyValuePair<string, T>>)items).CopyTo(array, arrayIndex); }
            public bool Remove(KeyValuePair<string, T> item) { return items.Remove(item.Key); }
            public IEnumerator<KeyValuePair<string, T>> GetEnumerator() { return items.GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
        }
    }
}
