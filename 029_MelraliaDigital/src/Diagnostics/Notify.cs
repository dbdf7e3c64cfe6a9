using System;
using System.Diagnostics;

namespace Melralia.Digital.Diagnostics
{
    /// <summary>
    /// 메시지를 사용자에게 표시합니다.
    /// </summary>
    public static class Notify
    {
        const string 本文 = "00AF80BF-0996-49FB-A696-A14263724934";

        static EventHandler<NotifyEventArgs> m_OnNotify;

        /// <summary>
        /// Notify.Write, Notify.WriteLine 메서드가 호출 될 때 발생합니다.
        /// 이 이벤트가 호출되기 이전에 DispatchQueueManager.Queue.OnDequeued 이벤트가 발생합니다.
        /// </summary>
        public static event EventHandler<NotifyEventArgs> OnNotify
        {
            // The delegate is swapped with a compare-and-exchange loop that retries when another
            // thread changes the list in between. This makes subscribing lock-free and keeps
            // concurrent subscriptions from being lost.
            add
            {
                EventHandler<NotifyEventArgs> handler = m_OnNotify;

                EventHandler<NotifyEventArgs> previous;

                do
                {
                    previous = handler;
                    EventHandler<NotifyEventArgs> @new = (EventHandler<NotifyEventArgs>)Delegate.Combine(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref m_OnNotify, @new, previous);
                } while (handler != previous);
            }
            remove
            {
                EventHandler<NotifyEventArgs> handler = m_OnNotify;

                EventHandler<NotifyEventArgs> previous;

                do
                {
                    previous = handler;
                    EventHandler<NotifyEventArgs> @new = (EventHandler<NotifyEventArgs>)Delegate.Remove(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref m_OnNotify, @new, previous);
                } while (handler != previous);
            }
        }

        static Notify()
        {
            // The static constructor subscribes once per AppDomain, so each notification is raised
            // once no matter how many callers use Notify.
            DispatchQueueManager.Queue.OnDequeued += DispatchQueue_OnDequeued;
        }

        static void DispatchQueue_OnDequeued(object sender, DequeuedEventArgs<NameValue> e)
        {
            // Only items tagged with this class's name are handled here. Other queue items are
            // left for other subscribers.
            if (!本文.Equals(e.Item.Name))
            {
                return;
            }

            if (e.Item.Value is NotifyEventArgs eventArgs)
            {
                // Marking the item handled happens before listeners run, so it stays marked even
                // if a listener throws.
                e.Handled = true;

                m_OnNotify?.Invoke(null, eventArgs);
            }
        }

        /// <summary>
        /// 메시지를 텍스트 표기줄에 표시합니다.
        /// </summary>
        /// <param name="name">표기줄의 이름</param>
        /// <param name="value">텍스트 표시줄에 기록될 내용</param>
        [Conditional("NOTIFY")]
        public static void Write(string name, object value)
        {
            if (m_OnNotify != null)
            {
                DispatchQueueManager.Queue.Enqueue(new NameValue(本文, new NotifyEventArgs(name, value, false)));
            }
        }

        /// <summary>
        /// 메시지를 텍스트 표기 줄에 표시하고 줄 바꿈 문자(즉, "\n")가 없으면 줄 바꿈 문자를 추가합니다.
        /// </summary>
        /// <param name="name">표기줄의 이름</param>
        /// <param name="value">텍스트 표시줄에 기록될 내용</param>
        [Conditional("NOTIFY")]
        public static void WriteLine(string name, object value)
        {
            if (m_OnNotify != null)
            {
                // The message is queued rather than raised directly. Listeners therefore run when
                // the dispatch queue dequeues it, not on the caller's thread at call time.
                DispatchQueueManager.Queue.Enqueue(new NameValue(本文, new NotifyEventArgs(name, value, true)));
            }
        }
    }

    /// <summary>
    /// 단일 값(Single Value) Notify 명령어를 전송합니다.
    /// </summary>
    [Serializable]
    public class NameValue<TValue> where TValue : class
    {
        /// <summary>
        /// 명령어 값을 초기화합니다.
        /// </summary>
        /// <param name="strName">호출할 이벤트 핸들러</param>
        /// <param name="strValue">핸들러에 전달될 메시지</param>
        public NameValue(string strName, TValue strValue)
        {
            Name = strName;
            Value = strValue;
        }

        /// <summary>
        /// 이벤트를 호출할 이벤트 핸들러를 반환합니다.
        /// </summary>
        public string Name
        {
            get;
            private set;
        }

        /// <summary>
        /// 핸들러에 전달할 메시지를 반환합니다.
        /// </summary>
        public TValue Value
        {
            get;
            set;
        }
    }
}
