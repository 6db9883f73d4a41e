// Stand-in for the game server: a plain stand-in with no game rules. It listens on loopback, sends
// each game that connects the player snapshot from a JSON file (the FullPlayer push), prints and
// records every request it gets, and sends the pushes it is told to. Host and tests use it alike.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

public class GameServer
{
    private readonly int _requestedPort;
    private readonly string _snapshotPath;
    private readonly List<ServerRequest> _received = new List<ServerRequest>();
    // Requests already handed out by WaitFor, so each is waited for once.
    private readonly HashSet<ServerRequest> _taken = new HashSet<ServerRequest>();
    private readonly List<NetworkStream> _clients = new List<NetworkStream>();
    private TcpListener _listener;
    private object _snapshot;
    private int _port;

    /// <summary>
    /// Port 0 takes a free loopback port; Port tells which once started.
    /// </summary>
    public GameServer(int port, string snapshotPath)
    {
        _requestedPort = port;
        _snapshotPath = snapshotPath;
    }

    public int Port
    {
        get { return _port; }
    }

    /// <summary>Every request received so far, oldest first.</summary>
    public ServerRequest[] Received
    {
        get
        {
            lock (_received)
            {
                return _received.ToArray();
            }
        }
    }

    /// <summary>
    /// Reads the snapshot (so a bad file fails here) and starts listening on 127.0.0.1.
    /// </summary>
    public void Start()
    {
        MethodInfo fullPlayer = PushMethod("FullPlayer");
        string json = File.ReadAllText(_snapshotPath);
        _snapshot = JsonWire.FromJson(JsonNode.Parse(json), fullPlayer.GetParameters()[0].ParameterType);
        _listener = new TcpListener(IPAddress.Loopback, _requestedPort);
        _listener.Start();
        _port = ((IPEndPoint)_listener.LocalEndpoint).Port;
        Thread accepter = new Thread(Accept);
        accepter.IsBackground = true;
        accepter.Name = "GameServer accept";
        accepter.Start();
    }

    public void Stop()
    {
        if (_listener != null)
        {
            _listener.Stop();
            _listener = null;
        }
        lock (_clients)
        {
            foreach (NetworkStream client in _clients)
            {
                client.Close();
            }
            _clients.Clear();
        }
    }

    /// <summary>
    /// The oldest request of that name not yet returned by WaitFor, waiting up to timeoutMs for it
    /// to arrive; null if none comes.
    /// </summary>
    public ServerRequest WaitFor(string name, int timeoutMs)
    {
        DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
        lock (_received)
        {
            while (true)
            {
                foreach (ServerRequest request in _received)
                {
                    if (request.Name == name && !_taken.Contains(request))
                    {
                        _taken.Add(request);
                        return request;
                    }
                }
                TimeSpan left = deadline - DateTime.UtcNow;
                if (left <= TimeSpan.Zero)
                {
                    return null;
                }
                Monitor.Wait(_received, left);
            }
        }
    }

    /// <summary>
    /// Sends push NAME to every connected game, its arguments given as a JSON array in the order
    /// of the cmder method's parameters.
    /// </summary>
    public void Push(string name, string jsonArgs)
    {
        MethodInfo method = PushMethod(name);
        Send(name, method, JsonWire.ArgumentsFromJson(jsonArgs, method.GetParameters()));
    }

    private static MethodInfo PushMethod(string name)
    {
        MethodInfo method = RPCManager.GetPushMethod(name);
        if (method == null)
        {
            throw new ArgumentException("no push named " + name);
        }
        return method;
    }

    private void Send(string name, MethodInfo method, object[] args)
    {
        byte[] message = WireCodec.WriteMessage(name, method.GetParameters(), args);
        NetworkStream[] clients;
        lock (_clients)
        {
            clients = _clients.ToArray();
        }
        if (clients.Length == 0)
        {
            Console.WriteLine("server: no game connected, push " + name + " not sent");
            return;
        }
        foreach (NetworkStream client in clients)
        {
            Write(client, message);
        }
    }

    private void Write(NetworkStream client, byte[] message)
    {
        try
        {
            lock (client)
            {
                client.Write(message, 0, message.Length);
            }
        }
        catch (IOException)
        {
            Forget(client);
        }
        catch (ObjectDisposedException)
        {
            Forget(client);
        }
    }

    private void Forget(NetworkStream client)
    {
        lock (_clients)
        {
            _clients.Remove(client);
        }
    }

    private void Accept()
    {
        TcpListener listener = _listener;
        while (true)
        {
            TcpClient client;
            try
            {
                client = listener.AcceptTcpClient();
            }
            catch (SocketException)
            {
                return;
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            client.NoDelay = true;
            NetworkStream stream = client.GetStream();
            lock (_clients)
            {
                _clients.Add(stream);
            }
            MethodInfo fullPlayer = PushMethod("FullPlayer");
            Write(stream, WireCodec.WriteMessage("FullPlayer", fullPlayer.GetParameters(), new object[] { _snapshot }));
            Thread reader = new Thread(() => ReadRequests(stream));
            reader.IsBackground = true;
            reader.Name = "GameServer reader";
            reader.Start();
        }
    }

    private void ReadRequests(NetworkStream stream)
    {
        try
        {
            while (true)
            {
                Packet pack = WireCodec.ReadMessage(stream);
                if (pack == null)
                {
                    break;
                }
                string name = pack.GetString();
                MethodInfo method = Remote.GetRequestMethod(name);
                if (method == null)
                {
                    Console.WriteLine("server got unknown request " + name);
                    continue;
                }
                object[] args;
                try
                {
                    args = WireCodec.ReadArguments(pack, method.GetParameters());
                }
                catch (Exception exception)
                {
                    Console.WriteLine("server: request " + name + " not decoded: " + exception.Message);
                    continue;
                }
                Record(name, args);
            }
        }
        catch (IOException)
        {
        }
        catch (InvalidDataException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
        Forget(stream);
        stream.Close();
    }

    private void Record(string name, object[] args)
    {
        StringBuilder text = new StringBuilder("server got " + name + "(");
        for (int i = 0; i < args.Length; i++)
        {
            if (i > 0)
            {
                text.Append(", ");
            }
            text.Append(JsonWire.ToJson(args[i]));
        }
        text.Append(")");
        ServerRequest request = new ServerRequest(name, args, text.ToString());
        Console.WriteLine(request.Text);
        lock (_received)
        {
            _received.Add(request);
            Monitor.PulseAll(_received);
        }
    }
}
