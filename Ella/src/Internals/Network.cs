/*
 * Holds one TCP listener and a shared list of connected sockets, so each published event can be
 * written as a UTF-8 text line to every connected node. Listen must run before Send or Close. It
 * starts a background accept loop that adds sockets under a lock on the list. Close stops the
 * listener, which ends that loop, then disposes and forgets every node.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Ella.Internals
{
    internal static class Network
    {
        /// <summary>
        /// Used as the lock for every read and write, since the accept thread and publishing
        /// threads share it.
        /// </summary>
        private static readonly List<Socket> _nodes = new();
        private static TcpListener _listener;

        internal static void Listen()
        {
            // The port comes from ELLA_PORT, falling back to 33333; a non-numeric value makes
            // int.Parse throw here.
            _listener = new TcpListener(IPAddress.Any, int.Parse(Environment.GetEnvironmentVariable("ELLA_PORT") ?? "33333"));
            _listener.Start();
            // A background thread does not keep the process alive once the foreground threads end.
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private static void Accept()
        {
            try
            {
                while (true)
                {
                    Socket node = _listener.AcceptSocket();
                    lock (_nodes)
                    {
                        _nodes.Add(node);
                    }
                }
            }
            catch (Exception)
            {
                // Stop.Ella stopped the listener.
            }
        }

        internal static void Send(string line)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(line + "\n");
            lock (_nodes)
            {
                // Iterating over a copy lets a dead node be removed from the list inside the loop.
                foreach (Socket node in _nodes.ToArray())
                {
                    // This overload reports socket errors through the discarded out value instead
                    // of throwing, so a node that accepts zero bytes is dropped.
                    if (node.Send(bytes, SocketFlags.None, out _) == 0)
                    {
                        node.Dispose();
                        _nodes.Remove(node);
                    }
                }
            }
        }

        internal static void Close()
        {
            _listener.Stop();
            lock (_nodes)
            {
                _nodes.ForEach(node => node.Dispose());
                _nodes.Clear();
            }
        }
    }
}
