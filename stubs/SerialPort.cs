// Stand-in for the framework's System.IO.Ports.SerialPort.
// Mono's SerialPort never raises DataReceived on Linux, and a pty cannot be set to the meter's
// 7 data bits with odd parity, so the program could not receive a frame here. This file is
// compiled into the program only off Windows, where it takes the place of Mono's SerialPort;
// on Windows the real one is used. The port is the file that PortName names, typically a FIFO
// that the meter stand-in (stubs/i0r-meter) writes. The line settings are kept but not applied.
namespace System.IO.Ports
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;

    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    public class SerialPort : Component
    {
        private readonly Queue<byte> received = new Queue<byte>();
        private PortStream stream;

        public event SerialDataReceivedEventHandler DataReceived;

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public Parity Parity { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBits { get; set; }
        public bool RtsEnable { get; set; }
        public bool IsOpen { get; private set; }

        public Stream BaseStream
        {
            get { return stream; }
        }

        public static string[] GetPortNames()
        {
            return new[] { "ttyS*", "ttyUSB*", "ttyACM*" }
                .SelectMany(pattern => Directory.GetFiles("/dev", pattern))
                .OrderBy(name => name)
                .ToArray();
        }

        public void Open()
        {
            stream = new PortStream(PortName);
            IsOpen = true;
            Thread reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Start(stream);
        }

        public void Close()
        {
            if (IsOpen)
            {
                IsOpen = false;
                stream.Close();
            }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (received)
            {
                int read = 0;
                while (read < count && received.Count > 0)
                {
                    buffer[offset + read++] = received.Dequeue();
                }
                return read;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        // The port's file; SafeSerialPort closes it again after Close, which the framework's
        // serial stream allows and Mono's FileStream does not.
        private class PortStream : FileStream
        {
            private bool closed;

            public PortStream(string path) : base(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1)
            {
            }

            protected override void Dispose(bool disposing)
            {
                if (!closed)
                {
                    closed = true;
                    base.Dispose(disposing);
                }
            }
        }

        // Waits for the bytes that the other end writes and raises DataReceived for each chunk,
        // as the real port does from its own thread; nothing is raised once the port is closed.
        private void ReadLoop(object state)
        {
            Stream port = (Stream)state;
            byte[] chunk = new byte[256];
            try
            {
                int count;
                while ((count = port.Read(chunk, 0, chunk.Length)) > 0 && IsOpen)
                {
                    lock (received)
                    {
                        foreach (byte value in chunk.Take(count))
                        {
                            received.Enqueue(value);
                        }
                    }
                    SerialDataReceivedEventHandler handler = DataReceived;
                    if (handler != null)
                    {
                        handler(this, new SerialDataReceivedEventArgs());
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
