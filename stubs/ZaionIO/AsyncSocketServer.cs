// Stand-in for the TCP server classes of the ZaionIO library (not served by any registry): a real
// TCP server that accepts clients, raises an event for each block of received bytes, and sends.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ZaionIO
{
    public class Client
    {
        public TcpClient TcpClient { get; }
        public string RemoteEndPoint { get; }

        public Client(TcpClient tcpClient)
        {
            TcpClient = tcpClient;
            RemoteEndPoint = tcpClient.Client.RemoteEndPoint?.ToString();
        }
    }

    public class AsyncSocketServer
    {
        private readonly IPAddress _address;
        private readonly int _port;
        private TcpListener _listener;
        private readonly List<Client> _clients = new List<Client>();

        public event Action<Client, byte[]> OnRecvData;
        public event Action<bool> OnServerOpen;
        public event Action OnServerClose;
        public event Action<string, bool> OnConnect;
        public event Action<string> OnDisconnect;

        public AsyncSocketServer(string ip, int port)
        {
            _address = ip == "Any" ? IPAddress.Any : IPAddress.Parse(ip);
            _port = port;
        }

        public bool IsOpen { get; private set; }
        public bool IsConnected { get { lock (_clients) return _clients.Count > 0; } }
        public List<Client> Clients { get { lock (_clients) return _clients.ToList(); } }

        public void OpenServer()
        {
            try
            {
                _listener = new TcpListener(_address, _port);
                _listener.Start();
                IsOpen = true;
            }
            catch (SocketException)
            {
                IsOpen = false;
            }
            OnServerOpen?.Invoke(IsOpen);
            if (IsOpen) new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public void CloseServer()
        {
            IsOpen = false;
            _listener?.Stop();
            foreach (var client in Clients) client.TcpClient.Close();
            OnServerClose?.Invoke();
        }

        private void AcceptLoop()
        {
            while (IsOpen)
            {
                TcpClient tcpClient;
                try { tcpClient = _listener.AcceptTcpClient(); }
                catch (Exception) { return; }

                var client = new Client(tcpClient);
                lock (_clients) _clients.Add(client);
                OnConnect?.Invoke(client.RemoteEndPoint, true);
                new Thread(() => ReceiveLoop(client)) { IsBackground = true }.Start();
            }
        }

        private void ReceiveLoop(Client client)
        {
            var buffer = new byte[8192];
            try
            {
                var stream = client.TcpClient.GetStream();
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    OnRecvData?.Invoke(client, buffer.Take(read).ToArray());
            }
            catch (Exception) { }

            lock (_clients) _clients.Remove(client);
            client.TcpClient.Close();
            OnDisconnect?.Invoke(client.RemoteEndPoint);
        }

        public bool SendMsg(Client client, byte[] data)
        {
            try
            {
                client.TcpClient.GetStream().Write(data, 0, data.Length);
                return true;
            }
            catch (Exception) { return false; }
        }
    }
}
