/*
 * Buffers text from other threads and passes it to a TempFile writer on one background thread each
 * time the shared event is signalled.
 */
using System.Threading;

namespace I0RLinkSoft
{
    class TempFileThread
    {
        TempFile filer;
        AutoResetEvent autoEventSaveFile;

        string rcvData;
        readonly object rcvDataLock = new object();

        public TempFileThread(TempFile tempFiler, AutoResetEvent autoEvent)
        {
            filer = tempFiler;
            autoEventSaveFile = autoEvent;
        }

        public string RcvData
        {
            set
            {
                // Appends rather than replaces, so text that arrives between two signals is kept.
                lock (rcvDataLock)
                {
                    rcvData += value;
                }
            }
        }

        public void Start()
        {
            Thread thread = new Thread(ThreadFunc);
            thread.Start();
            thread.IsBackground = true;
        }

        private void ThreadFunc()
        {
            while (true)
            {
                autoEventSaveFile.WaitOne();
                string data;
                // Takes and clears the buffer under the lock, then writes outside it so callers
                // adding text are not blocked by file I/O.
                lock (rcvDataLock)
                {
                    data = rcvData;
                    rcvData = null;
                }
                filer.write(data);
            }
        }
    }
}
