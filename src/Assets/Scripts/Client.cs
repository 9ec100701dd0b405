/*
 * A Unity component that keeps one TCP connection to a server and passes text between it and the
 * main thread. Connect blocks the caller for up to three seconds while connecting, then starts a
 * background thread that reads chunks of up to 2048 bytes into a locked receive queue. On the main
 * thread, Update takes at most one received chunk per frame, decodes it as UTF-8 and hands it to
 * GetMsg. Update also takes one queued outgoing message per frame and sends it on a new background
 * thread. Outgoing text enters through AddDataS, and Closed stops the receive loop, aborts the
 * threads and shuts the socket.
 */
using UnityEngine;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using System.Text;

public class Client : MonoBehaviour
{
    /// <summary>
    /// Signature for the parameterless success and failure callbacks; those run from
    /// ConnectedCallback fire on the thread that completes the async connect, not necessarily
    /// Unity's main thread.
    /// </summary>
    public delegate void ConnectCallback();
    private ConnectCallback connectDelegate;
    private ConnectCallback connectFailedDelegate;
    /// <summary>
    /// Set in Awake to the most recently awakened instance, which Instace returns.
    /// </summary>
    public static  Client _instance;
    /// <summary>
    /// 定义套结字
    /// </summary>
    Socket socket;

    /// <summary>
    /// 定义线程
    /// </summary>
	Thread thread;
    Thread SendThread;

    /// <summary>
    /// 数据信息
    /// </summary>
    Queue<byte[]> dataQueue = new Queue<byte[]>();

    /// <summary>
    /// Outgoing byte arrays waiting for Update; AddDataS fills it and Send drains one entry per
    /// call.
    /// </summary>
    Queue<byte[]> sendDataQueue = new Queue<byte[]>();

    /// <summary>
    /// Held by the receive thread around each Receive call and queue write.
    /// </summary>
    private object obj = new object();

    public static Client Instace
    {
        get
        {
            return _instance;
        }
    }

    private void Awake()
    {
        _instance = this;

        // Keeps this component, and so its connection, alive across scene loads.
        DontDestroyOnLoad(this);
    }

    /// <summary>
    /// 开始连接
    /// </summary>
    public void Connect(string serverIp, int serverPort ,ConnectCallback connectCallback,ConnectCallback connectFailedCallback)
    {
        Debug.Log("ServerIP:" + serverIp);
		connectDelegate = connectCallback;
        connectFailedDelegate = connectFailedCallback;
        // Clearing both queues drops data left over from a previous connection.
        dataQueue.Clear();
        sendDataQueue.Clear();
        //创建套接字
        socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        //服务器ip地址
        IPAddress ip = IPAddress.Parse(serverIp);
        //服务器连接的端口
        IPEndPoint ipend = new IPEndPoint(ip, serverPort);
        //创建异步连接
        IAsyncResult result = socket.BeginConnect(ipend, new AsyncCallback(ConnectedCallback), socket);

        //阻塞当前线程，直到超时时间
        bool success = result.AsyncWaitHandle.WaitOne(3000, true);
        // WaitOne returns true once the attempt has finished, whether or not it connected;
        // ConnectedCallback checks the actual result. On timeout the socket is closed and the
        // failure callback runs here on the calling thread.
        if (!success)
        {
            //超时
            Debug.LogError("超时");
            //关闭连接
            Closed();
            if (connectFailedDelegate != null)
            {
                connectFailedDelegate();
            }
        }
        else
        {
            // Must be cleared before the thread starts, or the receive loop would exit at once.
            isStopReceive = false;
            //连接成功
            //创建线程并开启线程
            thread = new Thread(ReceiveSorket);
            // A background thread does not keep the process alive on exit.
            thread.IsBackground = true;
            thread.Start();
        }
    }

    /// <summary>
    /// 连接成功回调
    /// </summary>
    /// <param name="asyncConnect"></param>
    void ConnectedCallback(IAsyncResult asyncConnect)
    {
        //如果未成功连接则返回
        if (!socket.Connected)
        {
            if(connectFailedDelegate != null)
            {
                connectFailedDelegate();
            }
            return;
        }

        if (connectDelegate != null)
        {
            connectDelegate();
        }
        //到此已经连接成功，可以进行下一步操作
    }

    /// <summary>
    /// Starts true so no receive loop runs before Connect; Closed sets it back to true to stop the
    /// loop.
    /// </summary>
    private bool isStopReceive = true;
    /// <summary>
    /// 接收消息处理
    /// </summary>
    void ReceiveSorket()
    {
        while (!isStopReceive)
        {

            if (!socket.Connected)
            {
                socket.Close();
                break;
            }
            try
            {
                lock (obj)
                {
                    // 服务器发送过来的消息
                    byte[] data = new byte[2048];
                    // Receive blocks until data arrives; a return of 0 means the peer closed the
                    // connection.
                    int len = socket.Receive(data);
                    if (len <= 0)
                    {
                        socket.Close();
                        break;
                    }
                    else
                    {
                        // Only the received bytes are copied, so a 300-byte read queues a 300-byte
                        // array. Chunks follow stream reads, so one message may be split across
                        // chunks or share one with another message.
                        byte[] dataReal = new byte[len];
                        for (int i = 0; i < dataReal.Length; i++)
                        {
                            dataReal[i] = data[i];
                        }
                        lock (dataQueue) dataQueue.Enqueue(dataReal);
                    }
                }
            }
            catch (Exception e)
            {
                Debug.Log(e.Message);
                socket.Close();
                break;
            }

        }
    }

    private void Update()
    {
        // One chunk per frame: at 60 frames per second, at most 60 chunks per second are handled.
        if(dataQueue.Count > 0)
        {
            byte[] dataReal;
            lock (dataQueue) dataReal = dataQueue.Dequeue();

            string str = System.Text.Encoding.UTF8.GetString(dataReal);
            Debug.Log(str);
            GetMsg(str);
        }
        if(sendDataQueue.Count > 0)
        {
            Send();
        }
    }

    /// <summary>
    /// 解析消息
    /// </summary>
    /// <param name="message"></param>
    public void GetMsg(string message)
    {
        // Matching is by substring: text containing both "msgType" and "0000" counts as a
        // heartbeat and is ignored, other text with "msgType" is only logged, and anything else is
        // dropped.
        if(message.Contains("msgType") && message.Contains("0000"))
        {
            //心跳包,不处理
        }
        else if (message.Contains("msgType"))
        {
            Debug.Log("接收到MsgType为0");
        }
    }

    /// <summary>
    /// 关闭连接
    /// </summary>
    public void Closed()
    {
        Debug.Log("关闭Socket..");
        // With no socket or one already disconnected, the method closes it if present and returns
        // without touching isStopReceive or the threads.
        if (socket == null || !socket.Connected)
        {
            socket?.Close();
            return;
        }
        isStopReceive = true;

        // Both threads are aborted only when both exist, which requires at least one send since
        // startup.
        if (thread != null&& SendThread != null)
        {
            try
            {
                Debug.Log("关闭线程");
                thread.Abort();
                SendThread.Abort();
            }
            catch (Exception e)
            {
                Debug.LogWarning(e.ToString());
            }
            finally
            {

            }
        }
        try
        {
            Debug.LogWarning("socket ShutDown");
            // Shutdown stops sends and receives before Close releases the socket; each step logs
            // and swallows its own exception so the next step still runs.
            socket.Shutdown(SocketShutdown.Both);
        }
        catch (Exception e)
        {
            Debug.LogWarning(e.ToString());
        }
        finally
        {

        }

        try
        {
            Debug.LogWarning("Socket Close");
            //关闭Socket对象
            socket.Close();
        }
        catch (Exception e)
        {
            Debug.LogWarning(e.ToString());
        }
        finally
        {

        }

    }

    public bool isConnect()
    {
        if (socket != null && socket.Connected)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 发送信息
    /// </summary>
    void Send()
    {
        Debug.Log("Send发送成功");
        if (socket == null )
        {
            return;
        }
        try
        {
            // Each message gets its own thread, and SendThread keeps only the latest one.
            byte[] message = sendDataQueue.Dequeue();
            SendThread = new Thread(() => SendSorket(message));
            SendThread.IsBackground = true;
            SendThread.Start();
        }
        catch (Exception e)
        {
            Debug.Log("send error : " + e.ToString());
        }
	}

    void SendSorket(byte[] message)
    {
        Debug.Log("即将发送的数据：\n" + Encoding.Default.GetString(message));
        try
        {
            socket.Send(message);
        }
        catch (Exception e)
        {
            Debug.Log("send error : " + e.ToString());
        }
    }
    void SendCallback(IAsyncResult asyncConnect)
    {
        Debug.Log("send success");
    }

    /// <summary>
    /// Text is encoded as UTF-8 with no length prefix or delimiter, and it is sent on a later
    /// Update.
    /// </summary>
    public void AddDataS(string msg)
    {
        byte[] message = Encoding.UTF8.GetBytes(msg);
        sendDataQueue.Enqueue(message);
    }

    /// <summary>
    /// Disabling the component closes the connection, as quitting the application does.
    /// </summary>
    private void OnDisable()
    {
        Closed();
    }


    private void OnApplicationQuit()
    {
        try
        { 
           Closed();
        }
        catch(Exception e)
        {
            Debug.Log(e.ToString());
        }
        
    }
}
