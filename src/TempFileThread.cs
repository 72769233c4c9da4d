using System.Threading;

namespace I0RLinkSoft
{
    class TempFileThread
    {
        TempFile filer;
        AutoResetEvent autoEventSaveFile;

        string rcvData;

        public TempFileThread(TempFile tempFiler, AutoResetEvent autoEvent)
        {
            filer = tempFiler;
            autoEventSaveFile = autoEvent;
        }

        public string RcvData
        {
            set
            {
                rcvData = value;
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
                filer.write(rcvData);
                rcvData = null;
            }
        }
    }
}
