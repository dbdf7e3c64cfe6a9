using System;

namespace Melralia.Interface
{
    /// <summary>
    /// ID로 구별되는 항목.
    /// </summary>
    public interface IIdentificated
    {
        string ID { get; set; }
    }
}
