// Stand-in for the vendor's message plug-in (Object.Resources.dll, not served): the message resources that 042's
// screens load as "Object.Resources.MessageResources@Object.Resources.dll" and that a host hands in as
// GlobalObjects["Object.MessageResources"]. The items come from the message table resource/Controls/message.<culture>
// in the program folder: one item a line, its resource ID, type (MessageTypeEnum), priority (MessagePriorityTypeEnum)
// and message separated by tabs; empty lines and lines starting with '#' are skipped.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Melralia.Interface.Business;
using Melralia.Interface.Business.Object.Resources;

namespace Object.Resources
{
    public class MessageItem : IMessageItem
    {
        public string Message { get; set; }
        public string Remark { get; set; }
        public BusinessTypeEnum MessageGroupType { get; set; }
        public MessageTypeEnum MessageType { get; set; }
        public MessagePriorityTypeEnum MessagePriorityType { get; set; }
    }

    /// <summary>메시지 리소스: 문화권의 메시지 표(resource/Controls/message.XX-XX)를 읽어 resource ID로 찾는다.</summary>
    public class MessageResources : IMessageResources
    {
        private CultureInfo culture;

        public MessageResources()
        {
            MessageItems = new MessageItemCollection();
            Culture = new CultureInfo("ko-KR");
        }

        public MessageItemCollection MessageItems { get; private set; }
        public BusinessTypeEnum MessageGroupType { get; set; }
        public string MenuID { get; set; }

        /// <summary>문화권을 바꾸면 그 문화권의 메시지 표를 다시 읽는다.</summary>
        public CultureInfo Culture
        {
            get { return culture; }
            set
            {
                culture = value;
                MessageItems.Clear();
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resource", "Controls", "message." + value.Name);
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                {
                    if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
                    string[] f = line.Split('\t');
                    MessageItems.Add(f[0], new MessageItem
                    {
                        MessageType = (MessageTypeEnum)Enum.Parse(typeof(MessageTypeEnum), f[1]),
                        MessagePriorityType = (MessagePriorityTypeEnum)Enum.Parse(typeof(MessagePriorityTypeEnum), f[2]),
                        Message = f[3],
                    });
                }
            }
        }

        public IMessageItem this[string resourceId]
        {
            get { return MessageItems[resourceId]; }
        }

        public bool IsExists(string resourceId)
        {
            return MessageItems.ContainsKey(resourceId);
        }

        /// <summary>기준 메시지의 {0}, {1} ... 자리에 다른 resource ID들의 메시지를 차례로 넣는다.</summary>
        public string Combine(string baseResourceId, params string[] subResourcesIds)
        {
            return string.Format(this[baseResourceId].Message, Array.ConvertAll(subResourcesIds, id => (object)this[id].Message));
        }

        public void Dispose()
        {
            MessageItems.Clear();
        }
    }
}
