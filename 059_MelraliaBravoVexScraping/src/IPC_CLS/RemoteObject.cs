using System;

namespace IPC_CLS
{
    /// <summary>
    /// 멀티 스크래핑 현황창(MultiScrapStateWindow.exe)과 주고받는 .NET Remoting IPC 객체 ("ipc://Server/RemotingServer").
    /// 엔진이 ReplyMessage로 "코드&lt;&gt;{json}" 메시지를 보내면 현황창 쪽 MessageReceived가 받는다.
    /// </summary>
    public class RemoteObject : MarshalByRefObject
    {
        public event Action<string> MessageReceived;

        public void ReplyMessage(string message)
        {
            Action<string> handler = MessageReceived;
            if (handler != null)
            {
                handler(message);
            }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
