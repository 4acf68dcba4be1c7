/*
 * Moves byte buffers between local processes over one named pipe. Sending acts as a client: each
 * SendData opens a fresh connection, writes the whole array, flushes and closes it. Receiving acts
 * as a single-instance server: StartReceiving begins an asynchronous wait, and each connection is
 * read once into the shared buffer, reported through DataReceived, disconnected, and then the wait
 * is restarted. Events are marshalled onto the parent control's thread, and every failure stores
 * its message in LastError before ErrorOccurred fires.
 */
using System.IO.Pipes;
using System;
using System.Windows.Forms;
using System.Drawing.Design;


namespace Selsanix
{
    public class PipeComm
    {
        #region Data types & Definitions

        public enum DataTypes
        {
            BitmapInfo,
            BitmapData,
            CycleStart,
            CycleEnd,
            Error
        }

        /// <summary>
        /// Header describing a bitmap transfer. The single-argument constructor builds a control
        /// message with zero sizes and an undefined pixel format.
        /// </summary>
        public struct DataInfo
        {
            public DataTypes DataType;
            public int Width;
            public int Height;
            public System.Drawing.Imaging.PixelFormat Format;
            public int DataSize;

            public DataInfo(int aWidth, int aHeight, System.Drawing.Imaging.PixelFormat aFormat, int aDataSize)
            {
                DataType = DataTypes.BitmapInfo;
                Width = aWidth;
                Height = aHeight;
                Format = aFormat;
                DataSize = aDataSize;
            }
            public DataInfo(DataTypes aDataType)
            {
                DataType = aDataType;
                Width = Height = DataSize = 0;
                Format = System.Drawing.Imaging.PixelFormat.Undefined;
            }
        }

        #endregion
        #region Private & Protected

        private string pipeName;
        private int timeout;
        /// <summary>
        /// Receive buffer, 4096 bytes by default; a connection can deliver at most buf.Length bytes
        /// into it.
        /// </summary>
        private byte[] buf;
        private int recvLen;
        private System.IO.Pipes.NamedPipeServerStream server;
        private string errMsg;
        private System.Windows.Forms.Control parent;
        /// <summary>
        /// True while the connection callback runs, so EndReceiving leaves the server open instead
        /// of closing it during an active read.
        /// </summary>
        private bool busy;
        private readonly object sync = new object();
        private bool cycle;
        private int cycleFrames;

        #endregion
        public string PipeName
        {
            get { return pipeName; }
            set { pipeName = value; }
        }

        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        public byte[] Data { get { return buf; } set { buf = value; } }

        public int DataSize
        {
            get { return buf.Length; }
            // Reallocates only when the size changes. The new array is zero-filled and its earlier
            // contents are lost.
            set { if (value != buf.Length) buf = new byte[value]; }
        }

        public int BytesReceived { get { return recvLen; } }

        public bool CycleActive { get { return cycle; } set { cycle = value; } }

        public int CycleFrames { get { return cycleFrames; } set { cycleFrames = value; } }

        public string LastError { get { return errMsg; } }

        public bool ServerActive { get { return server != null; } }

        public PipeComm(string aPipeName, Control aParent)
        {
            pipeName = aPipeName;
            parent = aParent;
            // Milliseconds that Write waits for the pipe to become available.
            timeout = 500;
            buf = new byte[4096];
            recvLen = 0;
            errMsg = string.Empty;
            busy = false;
            cycle = false;
        }
        public bool SendData(byte[] aData)
        {
            return Write(aData, timeout);
        }

        public void StartReceiving()
        {
            WaitForConnection();
        }

        /// <summary>
        /// Does nothing while a connection is being handled, so a call made during a read leaves
        /// receiving active.
        /// </summary>
        public void EndReceiving()
        {
            lock (sync)
            {
                if (server != null && !busy)
                {
                    server.Close();
                    server = null;
                }
            }
        } 
        #region Events
        public event EventHandler Connected;
        public event EventHandler DataSent;
        public event EventHandler DataReceived;
        public event EventHandler ErrorOccurred;

        /// <summary>
        /// Handlers run on the parent's UI thread when raised from a pool thread; with no parent
        /// they run on the raising thread.
        /// </summary>
        private void OnConnected()
        {
            if (Connected != null)
            {
                if (parent != null && parent.InvokeRequired)
                    parent.Invoke(new MethodInvoker(delegate { Connected(this, EventArgs.Empty); }));
                else
                    Connected(this, EventArgs.Empty);
            }
        }

        private void OnDataSent()
        {
            if (DataSent != null)
            {
                if (parent != null && parent.InvokeRequired)
                    parent.Invoke(new MethodInvoker(delegate { DataSent(this, EventArgs.Empty); }));
                else
                    DataSent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Invoke is synchronous, so the pipe thread waits for the handlers. A DataReceived handler
        /// can therefore read Data and BytesReceived before the server disconnects and reuses the
        /// buffer.
        /// </summary>
        private void OnDataReceived()
        {
            if (DataReceived != null)
            {
                if (parent != null && parent.InvokeRequired)
                    parent.Invoke(new MethodInvoker(delegate { DataReceived(this, EventArgs.Empty); }));
                else
                    DataReceived(this, EventArgs.Empty);
            }
        }

        private void OnErrorOccurred()
        {
            if (ErrorOccurred != null)
            {
                if (parent != null && parent.InvokeRequired)
                    parent.Invoke(new MethodInvoker(delegate { ErrorOccurred(this, EventArgs.Empty); }));
                else
                    ErrorOccurred(this, EventArgs.Empty);
            }
        }
        #endregion
        /// <summary>
        /// Null or empty input is thrown into the shared catch, so every failure sets errMsg,
        /// raises ErrorOccurred and returns false.
        /// </summary>
        private bool Write(byte[] aData, int aTimeout)
        {
            errMsg = string.Empty;
            try
            {
                if ((aData == null) || (aData.Length == 0))
                    throw new Exception("Nothing to send");

                // "." means the local machine. Connect throws if no server accepts within aTimeout
                // milliseconds, and that exception lands in the catch below.
                using (NamedPipeClientStream client = new NamedPipeClientStream(".",
                    pipeName, PipeDirection.InOut))
                {
                    //// Connect to the pipe or wait until the pipe is available.
                    client.Connect(aTimeout);               
                    // Connected fires for outgoing connections as well as for incoming ones.
                    OnConnected();
                    //Send data
                    client.Write(aData, 0, aData.Length);
                    client.Flush();
                    OnDataSent();
                }
                return true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                OnErrorOccurred();
                return false;
            }
        }

        private void WaitForConnection()
        {
            try
            {
                // A single server instance is kept and reused across connections.
                // PipeOptions.Asynchronous is what allows BeginWaitForConnection.
                if (server == null)
                    server = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1,
                            PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
                else if (server.IsConnected)
                    server.Disconnect();
                server.BeginWaitForConnection(new AsyncCallback(ConnectionEstablished), this);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                OnErrorOccurred();
            }
        }
        
        /// <summary>
        /// Runs on a pool thread after a client connects. Once EndReceiving has cleared the server,
        /// the callback exits at once.
        /// </summary>
        private void ConnectionEstablished(IAsyncResult ar)
        {
            lock (sync)
            {
                if(server == null)
                    return;

                busy = true;
            }
            try
            {
                try
                {
                    server.EndWaitForConnection(ar);
                    OnConnected();
                    // Only what this single Read returns is kept, up to buf.Length bytes; anything
                    // more is not read before the disconnect.
                    recvLen = server.Read(buf, 0, buf.Length);
                    OnDataReceived();
                    server.Disconnect();
                    // The wait is re-armed only on success. An exception ends listening until
                    // StartReceiving is called again, which reuses the existing server.
                    server.BeginWaitForConnection(new AsyncCallback(ConnectionEstablished), this);
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                    OnErrorOccurred();
                }
            }
            finally
            {
                busy = false;
            }
        }
    }
}
