using System;
using System.Collections.Generic;
using System.Threading;

namespace Melralia.Digital.Diagnostics
{
    /// <summary>
    /// 자체 쓰레드에서 항목을 하나씩 꺼내 <see cref="OnDequeued"/> 이벤트로 전달하는 대기열입니다.
    /// 처리기 하나가 <see cref="DequeuedEventArgs{TItem}.Handled"/> 또는 Cancel을 설정하면 그 항목은 이후 처리기에 전달되지 않습니다.
    /// 처리기에서 예외가 발생하면 쓰레드가 종료되고, 그 예외가 <see cref="OnThreadExiting"/> 이벤트로 전달됩니다.
    /// </summary>
    /// <typeparam name="T">항목의 형식</typeparam>
    public class WaitingQueue<T> where T : class
    {
        private readonly Queue<T> m_Queue = new Queue<T>();
        private Thread m_Thread;
        private bool m_bBackground;
        private bool m_bStopping;

        /// <summary>쓰레드가 시작될 때 그 쓰레드에서 발생합니다.</summary>
        public event EventHandler OnThreadStarting;
        /// <summary>대기열에서 항목을 꺼낸 후 쓰레드에서 발생합니다.</summary>
        public event EventHandler<DequeuedEventArgs<T>> OnDequeued;
        /// <summary>쓰레드가 종료될 때 발생합니다. 예외로 종료된 경우 그 예외를 전달합니다.</summary>
        public event EventHandler<EventArgs<Exception>> OnThreadExiting;

        /// <param name="bBackground">쓰레드를 배경 쓰레드로 실행할지의 여부</param>
        public WaitingQueue(bool bBackground)
        {
            m_bBackground = bBackground;
        }

        /// <summary>쓰레드를 배경 쓰레드로 실행할지의 여부를 가져오거나 설정합니다.</summary>
        public bool Background
        {
            get { return m_bBackground; }
            set
            {
                m_bBackground = value;
                if (m_Thread != null)
                    m_Thread.IsBackground = value;
            }
        }

        /// <summary>대기열 쓰레드를 시작합니다. 이미 시작된 경우 아무 것도 하지 않습니다.</summary>
        /// <param name="bBackground">쓰레드를 배경 쓰레드로 실행할지의 여부</param>
        public void Start(bool bBackground)
        {
            lock (m_Queue)
            {
                if (m_Thread != null)
                    return;

                m_bBackground = bBackground;
                m_bStopping = false;
                m_Thread = new Thread(Run);
                m_Thread.IsBackground = bBackground;
                m_Thread.Start();
            }
        }

        /// <summary>대기열 쓰레드를 멈춥니다. 남은 항목은 처리되지 않습니다.</summary>
        public void Stop()
        {
            Thread thread;
            lock (m_Queue)
            {
                m_bStopping = true;
                thread = m_Thread;
                Monitor.PulseAll(m_Queue);
            }
            if (thread != null && thread != Thread.CurrentThread)
                thread.Interrupt();
        }

        /// <summary>항목을 대기열에 추가합니다.</summary>
        public void Enqueue(T item)
        {
            lock (m_Queue)
            {
                m_Queue.Enqueue(item);
                Monitor.Pulse(m_Queue);
            }
        }

        /// <summary>처리되지 않은 항목의 수를 가져옵니다.</summary>
        public int Count
        {
            get { lock (m_Queue) return m_Queue.Count; }
        }

        private void Run()
        {
            Exception exception = null;
            try
            {
                EventHandler starting = OnThreadStarting;
                if (starting != null)
                    starting(this, EventArgs.Empty);

                while (true)
                {
                    T item;
                    lock (m_Queue)
                    {
                        while (m_Queue.Count == 0 && !m_bStopping)
                            Monitor.Wait(m_Queue);
                        if (m_bStopping)
                            break;
                        item = m_Queue.Dequeue();
                    }

                    EventHandler<DequeuedEventArgs<T>> dequeued = OnDequeued;
                    if (dequeued == null)
                        continue;

                    DequeuedEventArgs<T> e = new DequeuedEventArgs<T>(item);
                    foreach (EventHandler<DequeuedEventArgs<T>> handler in dequeued.GetInvocationList())
                    {
                        handler(this, e);
                        if (e.Handled || e.Cancel)
                            break;
                    }
                }
            }
            catch (ThreadInterruptedException)
            {
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            finally
            {
                lock (m_Queue)
                    m_Thread = null;

                EventHandler<EventArgs<Exception>> exiting = OnThreadExiting;
                if (exiting != null)
                    exiting(this, new EventArgs<Exception>(exception));
            }
        }
    }
}
