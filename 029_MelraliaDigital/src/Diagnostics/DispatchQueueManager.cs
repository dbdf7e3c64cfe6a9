namespace Melralia.Digital.Diagnostics
{
    /// <summary>
    /// 여러 기능(Notify, Mutex 기록, 오래된 파일 정리 등)이 함께 쓰는 배경 대기열을 제공합니다.
    /// 각 처리기는 자신의 이름을 가진 항목만 처리합니다.
    /// </summary>
    public static class DispatchQueueManager
    {
        private static readonly WaitingQueue<NameValue> m_Queue = new WaitingQueue<NameValue>(true);

        static DispatchQueueManager()
        {
            m_Queue.OnThreadStarting += (sender, e) => System.Threading.Thread.CurrentThread.Name = "Dispatch Queue Manager";
            m_Queue.Start(true);
        }

        /// <summary>공용 대기열을 가져옵니다.</summary>
        public static WaitingQueue<NameValue> Queue
        {
            get { return m_Queue; }
        }
    }
}
