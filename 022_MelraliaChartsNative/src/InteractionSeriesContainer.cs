/*
 * Groups series by the exact runtime type of their view, with one interaction data object per
 * type, created by the first view of that type. The constructor fills the groups. After that,
 * callers run each group's interaction calculation, find the group that holds a given series, or
 * gather per-series info across all groups.
 */
using System;
using System.Collections.Generic;

namespace Melralia.Charts.Native
{
    /// <summary>
    /// 图例的交互关系。
    /// </summary>
    public class InteractionSeriesContainer : Dictionary<Type, SeriesInteractionData>
    {
        /// <summary>
        /// 初始化交互系列容器的实例。
        /// </summary>
        /// <param name="series">包含需要交互的图例。</param>
        public InteractionSeriesContainer(IList<ISeries> series)
        {
            foreach (ISeries s in series)
            {
                // Series whose views share a runtime type land in the same group.
                GetInteractionData(s.View).Add(s);
            }
        }

        private SeriesInteractionData GetInteractionData(IView view)
        {
            // Subclasses of a view class get their own groups, because the key is the exact type.
            Type type = view.GetType();
            SeriesInteractionData interactionData;
            if (!TryGetValue(type, out interactionData))
            {
                // Later views of the same type reuse this object, so only the first view's factory
                // is used.
                interactionData = view.CreateSeriesInteractionData();
                Add(type, interactionData);
            }
            return interactionData;
        }

        /// <summary>
        /// 计算交互。
        /// </summary>
        public void CalculateSeriesInteraction()
        {
            foreach (SeriesInteractionData interactionData in Values)
            {
                // Each group is calculated on its own, so series of different view types never
                // interact.
                interactionData.CalculateInteraction();
            }
        }

        /// <summary>
        /// 根据给定的图例查找交互数据。
        /// </summary>
        /// <param name="series">要查询的图例。</param>
        /// <returns>包含起始图例的交互数据。如果找不到，返回null。</returns>
        public SeriesInteractionData FindInteractionData(ISeries series)
        {
            SeriesInteractionData interactionData;
            // Returns null both when no group exists for the type and when the group lacks this
            // series, for example one not passed to the constructor.
            if (!TryGetValue(series.View.GetType(), out interactionData) || !interactionData.Contains(series))
            {
                return null;
            }
            return interactionData;
        }

        /// <summary>
        /// 计算每个序列的信息。
        /// </summary>
        /// <returns></returns>
        public SeriesInfoList CalculateSeriesInfo()
        {
            SeriesInfoList seriesInfoList = new SeriesInfoList();
            foreach (SeriesInteractionData interactionData in Values)
            {
                foreach (ISeries series in interactionData)
                {
                    seriesInfoList[series] = interactionData.CalculateSeriesInfo(series);
                }
            }
            return seriesInfoList;
        }
    }
}
