// Stand-in for the separate TORLATIX.Core assembly, which can't be had here. A Windows mailslot is
// mapped to a Unix datagram socket bound to the abstract address "\0" + name: each datagram sent
// to that address is one message, and a name can be held by one reader at a time.
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace TORLATIX.Core.Comm
{
    public class clsMailslot
    {
        private Socket m_Socket = null;
        private Queue<byte[]> m_Messages = new Queue<byte[]>();

        public int CreateMailslot(string name)
        {
            Socket socket = new Socket(AddressFamily.Unix, SocketType.Dgram, ProtocolType.Unspecified);
            try
            {
                socket.Bind(new UnixDomainSocketEndPoint("\0" + name));
            }
            catch (SocketException e)
            {
                socket.Close();
                return e.ErrorCode;
            }
            m_Socket = socket;
            return 0;
        }

        public int CheckMailslot(out uint nextSize, out uint messageCount)
        {
            nextSize = 0;
            messageCount = 0;
            if (m_Socket == null) return 1;

            // Available is the size of the next datagram, so each one is received whole.
            while (m_Socket.Available > 0)
            {
                byte[] message = new byte[m_Socket.Available];
                Array.Resize(ref message, m_Socket.Receive(message));
                m_Messages.Enqueue(message);
            }
            messageCount = (uint)m_Messages.Count;
            if (messageCount > 0) nextSize = (uint)m_Messages.Peek().Length;
            return 0;
        }

        public int ReadData(ref byte[] data, out uint dataLen)
        {
            dataLen = 0;
            if (m_Messages.Count == 0) return 1;

            byte[] message = m_Messages.Dequeue();
            if (data.Length < message.Length) data = new byte[message.Length];
            message.CopyTo(data, 0);
            dataLen = (uint)message.Length;
            return 0;
        }
    }
}
