/*
 * Describes one message entry: its text and remark, plus the business group, message kind and
 * priority that classify it.
 */
using System;

namespace Melralia.Interface.Business.Object.Resources
{
    public interface IMessageItem
    {
        string Message { get; set; }
        string Remark { get; set; }
        BusinessTypeEnum MessageGroupType { get; set; }

        MessageTypeEnum MessageType { get; set; }
        MessagePriorityTypeEnum MessagePriorityType { get; set; }
    }
}
