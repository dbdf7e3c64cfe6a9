using System;
using System.Collections.Generic;
using Melralia.Fuzzy.Framework.Loaders;
using Melralia.Interface.Collections;

namespace Melralia.Fuzzy.Framework
{
    /// <summary>
    /// 프레임워크 전역 객체: 전역 객체 모음(GlobalObjects)과 업무 항목 로더(Loader).
    /// </summary>
    public static partial class FuzzyFramework
    {
        private static INamedObjectCollection globalObjects = new NamedObjectCollection();
        private static readonly FrameworkLoader loader = new FrameworkLoader();

        /// <summary>
        /// 프로그램 전체가 함께 쓰는 이름 붙은 객체들("Platform" 등).
        /// </summary>
        public static INamedObjectCollection GlobalObjects
        {
            get { return globalObjects; }
            set { globalObjects = value; }
        }

        public static FrameworkLoader Loader
        {
            get { return loader; }
        }

        /// <summary>
        /// 이름이 없으면 null을 돌려주는 기본 모음.
        /// </summary>
        private class NamedObjectCollection : INamedObjectCollection
        {
            private readonly Dictionary<string, object> items = new Dictionary<string, object>();

            public object this[string name]
            {
                get { object obj; return items.TryGetValue(name, out obj) ? obj : null; }
                set { items[name] = value; }
            }

            public bool Exists(string name)
            {
                return items.ContainsKey(name);
            }

            public bool TryGet(string name, out object obj)
            {
                return items.TryGetValue(name, out obj);
            }
        }
    }
}
