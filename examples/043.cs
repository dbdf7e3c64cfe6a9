using System;
using Melralia.Interface.Business;
using Melralia.Interface.Business.Object.Resources;

namespace Examples
{
    // 043: the message-resource contracts. Examples.exe 043 [resourceId]
    // Fills a message collection as a message-resource store holds it and looks a message up by its resource ID.
    public static class Example043
    {
        public class MessageItem : IMessageItem
        {
            public string Message { get; set; }
            public string Remark { get; set; }
            public BusinessTypeEnum MessageGroupType { get; set; }
            public MessageTypeEnum MessageType { get; set; }
            public MessagePriorityTypeEnum MessagePriorityType { get; set; }
        }

        public static int Run(string[] args)
        {
            MessageItemCollection items = new MessageItemCollection();
            items.Add("ERR_NO_CODE", new MessageItem { Message = "코드를 입력하십시오.", MessageType = MessageTypeEnum.Error, MessagePriorityType = MessagePriorityTypeEnum.High, MessageGroupType = BusinessTypeEnum.SPlus });
            items.Add("Q_SAVE", new MessageItem { Message = "저장하시겠습니까?", MessageType = MessageTypeEnum.Question, MessagePriorityType = MessagePriorityTypeEnum.Medium });
            string id = args.Length > 0 ? args[0] : "ERR_NO_CODE";
            IMessageItem item;
            if (!items.TryGetValue(id, out item)) { Console.WriteLine("no message " + id); return 1; }
            Console.WriteLine("{0}: {1} [{2}, {3} ({4}), {5}]", id, item.Message, item.MessageType, item.MessagePriorityType, (int)item.MessagePriorityType, item.MessageGroupType);
            return 0;
        }
    }
}
