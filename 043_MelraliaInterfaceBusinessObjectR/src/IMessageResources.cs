using System;
using System.Globalization;

namespace Melralia.Interface.Business.Object.Resources
{
    /// <summary>
    /// The store is IDisposable, so callers should dispose it once lookups are finished.
    /// </summary>
    public interface IMessageResources : IDisposable
    {
        /// <summary>
        /// Holds the items keyed by resource ID, with the same case-sensitive key rules as the
        /// collection.
        /// </summary>
        MessageItemCollection MessageItems { get; }

        /// <summary>
        /// Culture를 지정한다.
        /// </summary>
        CultureInfo Culture { get; set; }

        /// <summary>
        /// Group type set on the store, separate from each item's own MessageGroupType.
        /// </summary>
        BusinessTypeEnum MessageGroupType { get; set; }


        /// <summary>
        /// 지정된 resource ID가 존재하는지 확인.
        /// </summary>
        bool IsExists(string resourceId);

        /// <summary>
        /// 지정된 resource ID들의 조합.
        /// </summary>
        string Combine(string baseResourceId, params string[] subResourcesIds);

        /// <summary>
        /// resource를 구분할 MenuID
        /// </summary>
        string MenuID { get; set; }

        /// <summary>
        /// 리소스 아이템 얻기.
        /// </summary>
        IMessageItem this[string resourceId] { get; }
    }
}
