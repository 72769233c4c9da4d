/*
 * SerialPort subclass that saves its own reference to the base stream right after Open. On
 * Dispose, if it was opened through this Open and is no longer open, it closes that saved stream,
 * ignoring UnauthorizedAccessException, and then runs normal SerialPort disposal.
 */
namespace I0RLinkSoft
{
    using System;
    using System.IO;
    using System.IO.Ports;

    public class SafeSerialPort : SerialPort
    {
        private Stream SafeBaseStream;
        private bool userOpen;

        protected override void Dispose(bool disposing)
        {
            if (this.userOpen && !base.IsOpen)
            {
                try
                {
                    this.userOpen = false;
                    if (disposing)
                    {
                        this.SafeBaseStream.Close();
                    }
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Hides rather than overrides SerialPort.Open, so the stream is captured only when Open is
        /// called through a SafeSerialPort reference.
        /// </summary>
        public new void Open()
        {
            base.Open();
            this.userOpen = true;
            this.SafeBaseStream = base.BaseStream;
        }
    }
}
