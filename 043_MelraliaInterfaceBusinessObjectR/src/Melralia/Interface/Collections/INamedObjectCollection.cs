using System;

namespace Melralia.Interface.Collections
{
    /// <summary>
    /// 이름으로 찾는 객체 모음.
    /// </summary>
    public interface INamedObjectCollection
    {
        object this[string name] { get; set; }
        bool Exists(string name);
        bool TryGet(string name, out object obj);
    }
}
