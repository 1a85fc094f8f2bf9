// Stand-in for the outside SCADA runtime (ESG.RcWare.SCADA.Runtime), written from its callers
// in src/. Only the types and members that the files in src/ use are here.
//
// Channels.ClientUpdateChannels: the lines to the modules. The TCP channel speaks Modbus TCP
// (MBAP header) over System.Net.Sockets.TcpClient, the serial channel Modbus RTU (CRC-16) over
// System.IO.Ports.SerialPort. A driver hands a channel one request at a time (Transact); the
// channel locks itself for the whole request and reply, so drivers of several windows can share
// one channel.
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;

namespace ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels
{
    /// <summary>What ModbusUpdateDriver.AssociatedChannel holds: a serial or a TCP channel.</summary>
    public abstract class ClientUpdateChannel
    {
        public abstract void Open();

        public abstract void Close();

        /// <summary>
        /// Sends one request PDU (function code and data) to a station and returns the reply PDU,
        /// or null when no valid reply came within the timeout or the line failed. Never throws.
        /// </summary>
        internal abstract byte[] Transact(byte station, byte[] pdu, TimeSpan timeout);
    }

    public class TcpClientOpenParameters
    {
        internal readonly string Ip;
        internal readonly int Port;
        internal readonly string Ip2;
        internal readonly int Port2;

        /// <summary>The module's address and port, and a second address and port tried when the first fails.</summary>
        public TcpClientOpenParameters(string ip, int port, string ip2, int port2)
        {
            Ip = ip;
            Port = port;
            Ip2 = ip2;
            Port2 = port2;
        }
    }

    public class TcpClientUpdateChannel : ClientUpdateChannel
    {
        private const int OpenTimeoutMs = 3000;

        private readonly object sync = new object();
        private TcpClient client;
        private NetworkStream stream;
        private bool opened;
        private ushort transactionId;

        public TcpClientOpenParameters OpenParameters { get; set; }

        /// <summary>Connects; throws when neither address answers.</summary>
        public override void Open()
        {
            lock (sync)
            {
                Drop();
                opened = false;
                Connect(OpenTimeoutMs);
                opened = true;
            }
        }

        public override void Close()
        {
            lock (sync)
            {
                opened = false;
                Drop();
            }
        }

        private void Connect(int timeoutMs)
        {
            TcpClientOpenParameters p = OpenParameters;
            if (p == null)
                throw new InvalidOperationException("TcpClientUpdateChannel: OpenParameters not set");
            try
            {
                ConnectTo(p.Ip, p.Port, timeoutMs);
            }
            catch (Exception)
            {
                if (string.IsNullOrEmpty(p.Ip2) || (p.Ip2 == p.Ip && p.Port2 == p.Port))
                    throw;
                ConnectTo(p.Ip2, p.Port2, timeoutMs);
            }
        }

        private void ConnectTo(string ip, int port, int timeoutMs)
        {
            TcpClient c = new TcpClient();
            try
            {
                if (!c.ConnectAsync(ip, port).Wait(timeoutMs))
                    throw new IOException("Connection to " + ip + ":" + port + " timed out");
            }
            catch (AggregateException ex)
            {
                c.Close();
                throw ex.InnerException;
            }
            catch (Exception)
            {
                c.Close();
                throw;
            }
            c.NoDelay = true;
            client = c;
            stream = c.GetStream();
        }

        private void Drop()
        {
            if (client != null)
                client.Close();
            client = null;
            stream = null;
        }

        internal override byte[] Transact(byte station, byte[] pdu, TimeSpan timeout)
        {
            lock (sync)
            {
                if (!opened)
                    return null;
                DateTime deadline = DateTime.UtcNow + timeout;
                try
                {
                    // The line was dropped after an earlier failure: connect again.
                    if (client == null)
                        Connect(Math.Max(1, (int)timeout.TotalMilliseconds));

                    // Bytes waiting now are a late reply to an earlier request: drop them.
                    byte[] junk = new byte[256];
                    while (client.Available > 0)
                        stream.Read(junk, 0, junk.Length);

                    transactionId++;
                    byte[] frame = new byte[7 + pdu.Length];
                    frame[0] = (byte)(transactionId >> 8);
                    frame[1] = (byte)transactionId;
                    frame[2] = 0;                   // protocol id
                    frame[3] = 0;
                    frame[4] = (byte)((pdu.Length + 1) >> 8);
                    frame[5] = (byte)(pdu.Length + 1);
                    frame[6] = station;             // unit id
                    Array.Copy(pdu, 0, frame, 7, pdu.Length);
                    stream.Write(frame, 0, frame.Length);

                    while (true)
                    {
                        byte[] header = new byte[7];
                        int got = ReadExact(header, deadline);
                        if (got == 0)
                            return null;            // nothing came: the line stays in step
                        if (got < header.Length)
                        {
                            Drop();                 // half a reply: resync by reconnecting
                            return null;
                        }
                        int length = (header[4] << 8) | header[5];
                        if (header[2] != 0 || header[3] != 0 || length < 2 || length > 254)
                        {
                            Drop();
                            return null;
                        }
                        byte[] body = new byte[length - 1];
                        if (ReadExact(body, deadline) < body.Length)
                        {
                            Drop();
                            return null;
                        }
                        ushort id = (ushort)((header[0] << 8) | header[1]);
                        if (id == transactionId && header[6] == station)
                            return body;
                        // A late reply to an earlier request: skip it and wait for ours.
                    }
                }
                catch (Exception)
                {
                    Drop();
                    return null;
                }
            }
        }

        /// <summary>Reads until buffer is full or the deadline passes; returns the bytes read.</summary>
        private int ReadExact(byte[] buffer, DateTime deadline)
        {
            int got = 0;
            while (got < buffer.Length)
            {
                long waitUs = (long)((deadline - DateTime.UtcNow).TotalMilliseconds * 1000);
                if (waitUs <= 0 || !client.Client.Poll((int)Math.Min(waitUs, int.MaxValue), SelectMode.SelectRead))
                    return got;
                int n = stream.Read(buffer, got, buffer.Length - got);
                if (n <= 0)
                    throw new IOException("Connection closed by the module");
                got += n;
            }
            return got;
        }
    }

    public class SerialClientOpenParameters
    {
        internal readonly string PortName;
        internal readonly int BaudRate;
        internal readonly Parity Parity;
        internal readonly StopBits StopBits;
        internal readonly int DataBits;

        public SerialClientOpenParameters(string port, int baud, Parity parity, StopBits stopBits, int dataBits)
        {
            PortName = port;
            BaudRate = baud;
            Parity = parity;
            StopBits = stopBits;
            DataBits = dataBits;
        }
    }

    public class SerialClientUpdateChannel : ClientUpdateChannel
    {
        private readonly object sync = new object();
        private SerialPort port;

        public SerialClientOpenParameters OpenParameters { get; set; }

        /// <summary>Opens the port; throws when it can't be opened.</summary>
        public override void Open()
        {
            lock (sync)
            {
                ClosePort();
                SerialClientOpenParameters p = OpenParameters;
                if (p == null)
                    throw new InvalidOperationException("SerialClientUpdateChannel: OpenParameters not set");
                SerialPort sp = new SerialPort(p.PortName, p.BaudRate, p.Parity, p.DataBits, p.StopBits);
                sp.Open();
                port = sp;
            }
        }

        public override void Close()
        {
            lock (sync)
            {
                ClosePort();
            }
        }

        private void ClosePort()
        {
            if (port != null)
                port.Close();
            port = null;
        }

        internal override byte[] Transact(byte station, byte[] pdu, TimeSpan timeout)
        {
            lock (sync)
            {
                if (port == null || !port.IsOpen)
                    return null;
                DateTime deadline = DateTime.UtcNow + timeout;
                try
                {
                    byte[] frame = new byte[pdu.Length + 3];
                    frame[0] = station;
                    Array.Copy(pdu, 0, frame, 1, pdu.Length);
                    ushort crc = Crc16(frame, frame.Length - 2);
                    frame[frame.Length - 2] = (byte)crc;          // CRC low byte first
                    frame[frame.Length - 1] = (byte)(crc >> 8);
                    port.DiscardInBuffer();
                    port.Write(frame, 0, frame.Length);

                    // station, function, then: exception code | byte count + data | address + quantity; CRC
                    byte[] reply = new byte[260];
                    if (!ReadTo(reply, 0, 3, deadline))
                        return null;
                    int total;
                    if ((reply[1] & 0x80) != 0)
                        total = 5;
                    else if (reply[1] == 3 || reply[1] == 4)
                        total = 5 + reply[2];
                    else
                        total = 8;
                    if (!ReadTo(reply, 3, total, deadline))
                        return null;
                    ushort got = (ushort)(reply[total - 2] | (reply[total - 1] << 8));
                    if (reply[0] != station || got != Crc16(reply, total - 2))
                        return null;
                    byte[] answer = new byte[total - 3];
                    Array.Copy(reply, 1, answer, 0, answer.Length);
                    return answer;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>Reads buffer[from..to) before the deadline; false on timeout.</summary>
        private bool ReadTo(byte[] buffer, int from, int to, DateTime deadline)
        {
            while (from < to)
            {
                int ms = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                if (ms <= 0)
                    return false;
                port.ReadTimeout = ms;
                try
                {
                    from += port.Read(buffer, from, to - from);
                }
                catch (TimeoutException)
                {
                    return false;
                }
            }
            return true;
        }

        private static ushort Crc16(byte[] data, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
