/*
 * Turns a socket into an ASCII line link. Connect opens the socket and starts a background thread
 * that queues each received line in Received until the stream ends. Send writes one line ending in
 * CRLF. Received is a concurrent queue because the reader thread fills it while other threads take
 * lines out.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ArcShared.ArcIo.Tcp
{
    // A line-based telnet connection to a node; a background reader queues each received line.
    public class TcpClient
    {
        private System.Net.Sockets.TcpClient client;
        private StreamWriter writer;

        public ConcurrentQueue<string> Received { get; } = new ConcurrentQueue<string>();

        /// <summary>
        /// False before the first Connect and after Disconnect, because client is null then.
        /// </summary>
        public bool IsConnected => client?.Client?.Connected == true;

        public void Connect(string host, int port)
        {
            var connection = new System.Net.Sockets.TcpClient(host, port);
            NetworkStream stream = connection.GetStream();
            writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
            var reader = new StreamReader(stream, Encoding.ASCII);
            client = connection;
            // The thread keeps its own connection and reader, so a later Connect that replaces
            // client does not change what this thread reads.
            new Thread(() => Read(connection, reader)) { IsBackground = true }.Start();
        }

        private void Read(System.Net.Sockets.TcpClient connection, StreamReader reader)
        {
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                    Received.Enqueue(line);
            }
            catch (Exception exception) when (exception is IOException || exception is ObjectDisposedException)
            {
            }
            // Reached at end of stream, and also when ReadLine throws an IO or disposed error
            // because the socket was closed. Both errors are swallowed and the connection is
            // closed.
            connection.Close();
        }

        public void Send(string line)
        {
            writer.WriteLine(line);
        }

        public void Disconnect()
        {
            client?.Close();
            client = null;
        }
    }
}
