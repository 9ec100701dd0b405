/*
 * Runs the socket Client against a real TcpListener on the loopback address. Binding the listener
 * to port 0 lets the system pick a free port. Connect reports through a success callback and a
 * failure callback, which the tests record in flags and wait on with SpinWait. Data queued with
 * AddDataS is read on the server only after the test runs Host.Frame, and incoming messages are
 * checked through Host.Logs while frames are pumped. Each test stops its listener in finally, so
 * the port is freed even when an assertion fails.
 */
using System.Linq;
using System.Reflection;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

public class ClientTests : GameTest
{
    /// <summary>
    /// Client is a component, so it is made by adding it to a new GameObject.
    /// </summary>
    static Client NewClient()
    {
        return new GameObject("Client").AddComponent<Client>();
    }

    /// <summary>
    /// Runs at most 300 rounds of a 10 ms sleep followed by one frame, about 3 s in all, and stops
    /// early once done returns true. It never fails by itself; the assertion that follows it does.
    /// </summary>
    static void FramesUntil(System.Func<bool> done)
    {
        for (int i = 0; i < 300 && !done(); i++)
        {
            Thread.Sleep(10);
            Host.Frame();
        }
    }

    [Fact]
    public void ConnectsReceivesSendsAndCloses()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            bool connected = false, failed = false;
            Client client = NewClient();
            client.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, () => connected = true, () => failed = true);
            using TcpClient server = listener.AcceptTcpClient();
            // Waits up to 3000 ms for the success callback before checking the flags and
            // isConnect.
            SpinWait.SpinUntil(() => connected, 3000);
            Assert.True(connected && !failed && client.isConnect());

            byte[] message = Encoding.UTF8.GetBytes("{\"msgType\":\"0001\"}");
            server.GetStream().Write(message, 0, message.Length);
            // Runs frames until the client has logged that it received the message, then asserts
            // that the line is there.
            FramesUntil(() => Host.Logs.Contains("接收到MsgType为0"));
            Assert.Contains("接收到MsgType为0", Host.Logs);

            client.AddDataS("hello");
            Host.Frame();
            byte[] buffer = new byte[16];
            // With a read timeout, a send that never arrives makes Read throw after 3 s instead of
            // blocking the test.
            server.GetStream().ReadTimeout = 3000;
            Assert.Equal("hello", Encoding.UTF8.GetString(buffer, 0, server.GetStream().Read(buffer, 0, buffer.Length)));

            client.Closed();
            Assert.False(client.isConnect());
        }
        finally { listener.Stop(); }
    }

    [Fact]
    public void ConnectingToAClosedPortCallsTheFailure()
    {
        // Starting and then stopping a listener yields a port on the loopback address that nothing
        // listens on.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();

        bool connected = false, failed = false;
        NewClient().Connect("127.0.0.1", port, () => connected = true, () => failed = true);
        // Waits up to 4000 ms for the failure callback, and the success flag must stay false.
        SpinWait.SpinUntil(() => failed, 4000);
        Assert.True(failed);
        Assert.False(connected);
    }

    [Fact]
    public void AMessageQueuedOnConnectingIsSent()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            bool queued = false;
            Client client = NewClient();
            // The message is queued from inside the success callback, and the test checks that it
            // still goes out on the next frame.
            client.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, () => { client.AddDataS("hello"); queued = true; }, () => { });
            using TcpClient server = listener.AcceptTcpClient();
            SpinWait.SpinUntil(() => queued, 3000);
            Host.Frame();
            byte[] buffer = new byte[16];
            server.GetStream().ReadTimeout = 3000;
            Assert.Equal("hello", Encoding.UTF8.GetString(buffer, 0, server.GetStream().Read(buffer, 0, buffer.Length)));
        }
        finally { listener.Stop(); }
    }

    [Fact]
    public void AConnectionThatTimesOutIsClosed()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        // Start(0) passes a backlog of zero, so the listener queues almost no pending connections.
        listener.Start(0);
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        try
        {
            // fills the listener's one place, so the next connection gets no answer
            using TcpClient waiting = new TcpClient();
            waiting.Connect(IPAddress.Loopback, port);

            bool failed = false;
            Client client = NewClient();
            client.Connect("127.0.0.1", port, () => { }, () => failed = true);
            // This is checked right after Connect returns, with no waiting, so here the timeout
            // has to run and call the failure callback within Connect itself.
            Assert.True(failed);
            // The private socket field is read through reflection to check that its handle was
            // closed after the timeout.
            Socket socket = (Socket)typeof(Client).GetField("socket", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(client);
            Assert.True(socket.SafeHandle.IsClosed);
        }
        finally { listener.Stop(); }
    }

    [Fact]
    public void AMessageQueuedAfterTheServerClosedFailsOnlyTheSend()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Client client = NewClient();
            client.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, () => { }, () => { });
            // The server side is accepted and closed at once, which the client sees as a lost
            // connection.
            listener.AcceptTcpClient().Close();
            SpinWait.SpinUntil(() => !client.isConnect(), 3000);
            Assert.False(client.isConnect());

            client.AddDataS("hello");
            // Frames run until a log line starting with "send error" appears. Host.Logs is locked
            // while it is searched.
            FramesUntil(() => { lock (Host.Logs) return Host.Logs.Any(line => line.StartsWith("send error")); });
            Assert.Contains(Host.Logs, line => line.StartsWith("send error"));
        }
        finally { listener.Stop(); }
    }
}
