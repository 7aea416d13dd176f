/*
 * Runs the game's single TCP connection, reached through Instance. Connect starts an asynchronous
 * IPv4 connect; OnConnected keeps the stream and starts a read loop in which TcpReadEnd passes
 * each chunk to readBuffer. readBuffer splits it into frames, joins split frames through
 * halfBuffer and halfBufferLen, and hands each payload to OkBuffer, which queues a ClientResponse
 * on the main thread through Loom. SendMsg serializes a ClientRequest and SendData writes it,
 * waiting up to five seconds. Send failures mark the socket disconnected and call ReConnect, which
 * queues Connect unless isConnectWorking shows an attempt already running.
 */
using UnityEngine;
using System;
using System.Text;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Threading;
using fastJSON;

public class GameSocket
{
    /// <summary>
    /// Created on the first read of Instance and kept for the life of the program.
    /// </summary>
    private static GameSocket _instance;

    #region 成员变量

    public TcpClient tcpClient;

    private int _port;

    /// <summary>
    /// Reset at the start of each connect attempt and set in OnConnected's finally block, whatever
    /// the outcome.
    /// </summary>
    private static ManualResetEvent TimeoutObject = new ManualResetEvent(false);
    public string _ip = string.Empty;

    private uint _ConnectTimeout = 3000;

    /// <summary>
    /// Holds the bytes received so far of a frame that arrived incomplete, rebuilt with its '&lt;'
    /// and header; readBuffer swaps in a fresh 1 MiB array each time the cache is used or dropped.
    /// </summary>
    private byte[] halfBuffer = new byte[1048576];

    public bool isConnected;

    /// <summary>
    /// Assigned in OnConnected; SendData and sendHeadData write through it.
    /// </summary>
    private NetworkStream workStream = null;

    private bool isWait;

    private int waitLength;

    private int disConnectCount;

    private byte[] sources;

    public bool isConnectWorking;

    private AsyncCallback OnConnect;

    private AsyncCallback OnTcpRead;

    private AsyncCallback OnSend;

    private int TimeOut_Count;

    /// <summary>
    /// Number of valid bytes in halfBuffer; 0 means nothing is cached, and only then is a leading
    /// '&lt;' read as the start of a new frame.
    /// </summary>
    private int halfBufferLen;

    /// <summary>
    /// Takes the serial of each complete frame handed to OkBuffer; a frame header whose serial is 1
    /// first resets it to 0.
    /// </summary>
    public int SerialCode;

    #endregion

    #region 初始化服务

    /// <summary>
    /// The three callbacks are built once here and reused by every BeginConnect, BeginRead and
    /// BeginWrite.
    /// </summary>
    public GameSocket()
    {
        OnConnect = new AsyncCallback(OnConnected);
        OnTcpRead = new AsyncCallback(TcpReadEnd);
        OnSend = new AsyncCallback(SendCallBack);
    }

    public static GameSocket Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameSocket();
            }
            return _instance;
        }
    }

    //关闭
    public void _close()
    {

    }

    /// <summary>
    /// With tcpClient null afterwards, SendMsg and sendHeadData return without writing.
    /// </summary>
    public void closeSocket()
    {
        isConnected = false;
        if (tcpClient != null)
        {
            tcpClient.Close();
        }
        tcpClient = null;
    }

    /// <summary>
    /// Must run before Connect, which returns without connecting while the host is empty or the
    /// port is 0.
    /// </summary>
    public void SetIPAdress(string host, ushort port)
    {
        _ip = host;
        _port = port;
    }

   /// <summary>
   /// The TcpClient is passed as the BeginConnect state so OnConnected ends the connect on the same
   /// client that started it, even if tcpClient is replaced meanwhile.
   /// </summary>
   public   void Connect()
    {


        // With no network, listeners are told and no attempt is made.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            SocketEventHandle.Instance.OnNotNetWork(string.Empty);
            isConnectWorking = false;
            return;
        }

        // While true, ReConnect will not queue another Connect. Every early exit clears it, and a
        // started attempt keeps it until its connect callback (or the connect timeout) clears it.
        isConnectWorking = true;
        TimeoutObject.Reset();

        // This check comes after the flag is set, so it must clear the flag itself before
        // returning.
        if (_ip == string.Empty || _port == 0)
        {
            isConnectWorking = false;
            return;
        }


        var addressFamily = AddressFamily.InterNetwork;

        // Each call builds a new IPv4 client and stores it in tcpClient.
        tcpClient = new TcpClient(addressFamily);

        if (tcpClient != null)
        {
            try
            {
                LogUtil.debug("===开始建立socket...");
                // The connect timeout is started before BeginConnect so it also covers a connect
                // that never calls back.
                SocketEventHandle.Instance.StartTimeOut(_ConnectTimeout);
                SocketEventHandle._show = true;
                IAsyncResult ar = tcpClient.BeginConnect(_ip, _port, OnConnect, tcpClient);
                LogUtil.debug("ip:" + _ip + "port:" + _port);


                LogUtil.error("时间戳：请求Socket" + GetTimeStamp());

            }
            catch (Exception)
            {
                LogUtil.error("===创建socket异常...");
                GlobalDataScript.showLoadUI(false);

                isConnected = false;
                isConnectWorking = false;
                SocketEventHandle._show = false;
                SocketEventHandle.Instance.OnConnectFail("连接socket-异常");
            
            }
        }
        else
        {
            isConnectWorking = false;
        }
    }

    /// <summary>
    /// The flag is cleared first, so ReConnect can queue a new attempt whether this one succeeds or
    /// fails. EndConnect throws when the connect failed, which lands in the catch and reports
    /// OnConnectFail. On success the read loop starts on this thread, and only the success
    /// notifications are moved to the main thread.
    /// </summary>
    private void OnConnected(IAsyncResult ar)
    {
        LogUtil.debug("===建立socket回调...");
        isConnectWorking = false;
        SocketEventHandle._show = false;
        TcpClient tc = (TcpClient)ar.AsyncState;
        try
        {
            if (tc != null)
            {
                tc.EndConnect(ar);
                LogUtil.info("===建立socket成功...");
                isConnected = true;
                
              LogUtil.error("tcpClient.Connected....................................."+tc.Connected);
                workStream = tc.GetStream();
                TcpRead(tc);

                Loom.QueueOnMainThread(() =>
                    {
                        SocketEventHandle.Instance.OnConnected(0);
                        Dispatcher.dispatchEvent(EventName.SocketConnectSuccess);//发送socket连接成功事件
                    });
            }
            else
            {
                LogUtil.error("===建立socket失败...");
                isConnected = false;
                SocketEventHandle.Instance.OnConnectFail("连接回调-connect关闭");

            }

        }
        catch (Exception)
        {
            LogUtil.error("===建立Socket回调异常...");
            isConnected = false;
            SocketEventHandle.Instance.OnConnectFail("连接回调-异常");

        }
        finally
        {
            // Setting it in finally ensures the event is signalled on success, failure and
            // exception alike.
            TimeoutObject.Set();
        }
    }
    /// <summary>
    /// Stops the heartbeat and network-check timers, then queues Connect on the main thread only
    /// when no attempt is in progress. The index is only logged; this file uses 2, 5 and 6.
    /// </summary>
    public void ReConnect(int _Index)
    {
		LogUtil.error("===重连编号:" + _Index + ".......");

        GlobalDataScript.CloseHeartTime();
        GlobalDataScript.ClearHeartTime();
        GlobalDataScript.CloseCheckNetWork2();
        if (!isConnectWorking)
            Loom.QueueOnMainThread(()=>
            {
                Connect();
            });
    }

    #endregion

    #region 外部调用发送

    /// <summary>
    ///  外部调用发送
    /// </summary>
    public void SendMsg(ClientRequest client)
    {
        // With no client the message is dropped without notice.
        if (tcpClient == null)
        {
            return;
        }

        LogUtil.debug("" + client.headCode + "...................+" + client.ShowLoadUI);


        // The send notification is queued before the bytes are written, carrying the request's
        // ShowLoadUI value.
        Loom.QueueOnMainThread(() =>
        { 
            SocketEventHandle.Instance.OnMsgSend(client.ShowLoadUI);
        });
        SendData(client.ToBytes());
        if (client.headCode.Equals(1048839))
        {
			LogUtil.debug("版本号的request");
        }
    }

    #endregion

    #region 发送数据

    /// <summary>
    /// Blocks the caller up to 5000 ms on the write's wait handle. A timeout only reports
    /// SendTimeOut and leaves the write pending. A missing or unwritable stream, or a throw, marks
    /// the socket disconnected and calls ReConnect; isConnectWorking is cleared first so
    /// ReConnect's guard lets the new Connect through.
    /// </summary>
    public void SendData(byte[] data)
    {
        try
        {
            if ((workStream != null) && workStream.CanWrite)
            {
				LogUtil.debug("SendData1...........HeadCode.........");
                LogUtil.error("SendData1....................length" + data.Length);
                IAsyncResult ar = workStream.BeginWrite(data, 0, data.Length, OnSend, workStream);
                bool success = ar.AsyncWaitHandle.WaitOne((1000 * 5), false);
                if (!success)
                {
                    LogUtil.error("===发送数据超时...");
                    SocketEventHandle._show = true;
                    SocketEventHandle.Instance.SendTimeOut();

                }
            }
            else
            {
                SocketEventHandle._show = false;
                LogUtil.error("===发送数据workStream is null...");
                isConnected = false;
                isConnectWorking = false;
                ReConnect(5);
            }
        }
        catch (Exception e)
        {
            SocketEventHandle._show = false;
            LogUtil.error("===服务器发送数据异常+" + e);
            isConnected = false;
            isConnectWorking = false;
            ReConnect(6);
        }

    }

    /// <summary>
    /// The state is the workStream given to BeginWrite; EndWrite completes the write and rethrows
    /// its error, which is reported as a connect failure.
    /// </summary>
    private void SendCallBack(IAsyncResult ar)
    {
        SocketEventHandle._show = false;
        NetworkStream stream = (NetworkStream)ar.AsyncState;

        try
        {
            if (stream != null)
            {
                stream.EndWrite(ar);
				LogUtil.debug("===发送数据回调，stream is not null...");
                
            }
            else
            {
                LogUtil.error("===发送数据回调，stream is null...");
                SocketEventHandle.Instance.OnConnectFail("发送数据-失败");

            }
        }
        catch (Exception)
        {
            LogUtil.error("===发送数据回调异常...");
           
            SocketEventHandle.Instance.OnConnectFail("发送数据-异常");
            
        }
    }
    #endregion

    #region 网络读取数据
    /// <summary>
    /// 读取数据
    /// </summary>
    private void TcpRead(TcpClient tcp)
    {
        if (tcpClient == null)
        {
            ReConnect(2);
            return;
        }

        StateObject so = new StateObject();
        so.client = tcp;
        NetworkStream stream = tcp.GetStream();

        if (stream.CanRead)
        {
            try
            {
                IAsyncResult ar = stream.BeginRead(so.buffer, 0, StateObject.BufferSize, OnTcpRead, so);
            }
            catch (Exception)
            {
                LogUtil.debug("==读取数据异常...");
            }
        }
    }
     /// <summary>
     /// The bytes read are copied out before the next BeginRead reuses so.buffer, and the next read
     /// is issued only after ReceiveData returns, so chunks reach readBuffer one at a time and in
     /// order, which the halfBuffer state relies on. A read of 0 bytes means the remote side
     /// closed, so the loop ends without re-arming; any exception also ends it.
     /// </summary>
     private void TcpReadEnd(IAsyncResult ar)
    {
        StateObject so = (StateObject)ar.AsyncState;
        try
        {
        //主动断开socket时会往这里面想要
        if (so.client == null)
        {
            LogUtil.error("Socket..............主动断开时");
            return;
        }
        NetworkStream stream = so.client.GetStream();
        int numberOfBytesRead = stream.EndRead(ar);
        if (numberOfBytesRead > 0)
        {
            byte[] src = new byte[numberOfBytesRead];
            Array.Copy(so.buffer, 0, src, 0, numberOfBytesRead);
            ReceiveData(src);
            stream.BeginRead(so.buffer, 0, StateObject.BufferSize, OnTcpRead, so);
        }
        else
        {
             LogUtil.error("Socket..............被动断开时");
        }
        }
        catch (Exception e)
        {
            // 服务器断开、socket已关闭：和Unity一样只记日志，读循环到此结束
            LogUtil.error("Socket..............读取异常+" + e.Message);
        }
    }

    #endregion

    #region 接收数据

    /// <summary>
    /// An empty buffer throws, which would end the read loop in TcpReadEnd; parse errors from
    /// readBuffer are logged and swallowed. Only ReadBytes is used on the reader, so its encoding
    /// does not affect the result.
    /// </summary>
    private void ReceiveData(byte[] receiveBuffer)
    {
        if (receiveBuffer.Length == 0)
        {
            throw new Exception("消息为空");
        }

        try
        {
            MemoryStream ms = new MemoryStream(receiveBuffer);
            BinaryReader reader = new BinaryReader(ms, Encoding.Default);

			LogUtil.debug("时间戳22222："+GetTimeStamp());

			readBuffer(reader);
        }
        catch (Exception e)
        {
            LogUtil.error("解析接收的数据错误！！+" + e);
        }

    }
    /// <summary>
    /// 解析json成客户端所需格式
    /// </summary>
    /// <param name="buffers"></param>
    /// <param name="headcode"></param>
    void OkBuffer(byte[] buffers, int headcode)
    {
        string json = System.Text.Encoding.UTF8.GetString(buffers);

        //只有这里编解码不一致。
        json = UnityEngine.WWW.UnEscapeURL(json, System.Text.Encoding.GetEncoding("utf-8"));

        ClientResponse response = new ClientResponse();
        response.headCode = headcode;

        if (json.ToString() != string.Empty)
        {
            response.message = json.ToString();
            response.data = JSON.Parse(json) as Dictionary<string, object>;
            LogUtil.debug(response.message + "HeadCode:" + response.headCode);
        }
        //显示网络圈圈
        Loom.QueueOnMainThread(() =>
            {

                SocketEventHandle.Instance.OnMsgRecive();
                SocketEventHandle.Instance._ClientResponseQueue.Enqueue(response);


            });

    }

    /// <summary>
    /// A frame is '&lt;', serial, head code and payload length as 4-byte ints, the payload, then
    /// '&gt;', so it spans length + 14 bytes: length 10 gives 24. The ints are read in host byte
    /// order, unlike ClientRequest.WriteInt. A new frame's chunk is compared against that size:
    /// equal is one frame, larger holds more frames, smaller is cached in halfBuffer. Any other
    /// chunk is appended to the cache and the joined bytes are parsed again from the start.
    /// </summary>
    void readBuffer(BinaryReader buffers) //返回值为字典中的json字符串
    {
        int bufferlen = (int)buffers.BaseStream.Length;
        LogUtil.debug("-------------收到缓存区长度：" + bufferlen);
        if (bufferlen < 1)
        {
            return;
        }
        string start = System.Text.Encoding.UTF8.GetString(buffers.ReadBytes(1));

        //只有这里编解码不一致。
        start = UnityEngine.WWW.UnEscapeURL(start, System.Text.Encoding.GetEncoding("utf-8"));

        // A '<' arriving while bytes are cached goes to the continuation branch, because the cache
        // must be completed first.
        if (start.Equals("<") && halfBufferLen <= 0)
        {

            // Fewer than 5 bytes means the serial is incomplete; the '<' and whatever follows are
            // cached as they are.
            if (bufferlen < 5)
            {
                string startStr = "<";
                byte[] startByte = System.Text.Encoding.UTF8.GetBytes(startStr);
                startByte.CopyTo(halfBuffer, 0);
                int offset = startByte.Length;
                byte[] headByte = buffers.ReadBytes(bufferlen - offset);
                headByte.CopyTo(halfBuffer, offset);

                halfBufferLen = bufferlen;
                return;
            } 

            int _serial = BitConverter.ToInt32(buffers.ReadBytes(4), 0);
            // Serial 1 resets SerialCode before this frame's own serial is stored.
            if (_serial == 1)
            {
                SerialCode = 0;
            }
            LogUtil.debug("流水号：_serial-------------" + _serial + "SerialCode---------------" + SerialCode);
            
            // Fewer than 9 bytes means the head code is incomplete; '<', the 4 serial bytes and
            // the rest are cached.
            if (bufferlen < 9)
            {
                string startStr = "<";
                byte[] startByte = System.Text.Encoding.UTF8.GetBytes(startStr);
                startByte.CopyTo(halfBuffer, 0);

                byte[] headByte = BitConverter.GetBytes(_serial);
                headByte.CopyTo(halfBuffer, startByte.Length);

                int offset = startByte.Length + headByte.Length;

                byte[] messageLenByte = buffers.ReadBytes(bufferlen - offset);
                messageLenByte.CopyTo(halfBuffer, offset);

                halfBufferLen = bufferlen;
                return;
            }

            int headcode = BitConverter.ToInt32(buffers.ReadBytes(4), 0);
            // A non-positive head code drops the chunk without caching anything.
            if (headcode <= 0)
            {
                LogUtil.debug("消息为空");
                return;
            }
            // Fewer than 13 bytes means the length is incomplete; '<', serial, head code and the
            // rest are cached.
            if (bufferlen < 13)
            {
                string startStr = "<";
                byte[] startByte = System.Text.Encoding.UTF8.GetBytes(startStr);
                startByte.CopyTo(halfBuffer, 0);

                byte[] byteserial = BitConverter.GetBytes(_serial);
                byteserial.CopyTo(halfBuffer, startByte.Length);


                byte[] headByte =BitConverter.GetBytes(headcode);
                headByte.CopyTo(halfBuffer, startByte.Length + byteserial.Length);

                int offset = startByte.Length + byteserial.Length + headByte.Length;

                byte[] messageLenByte = buffers.ReadBytes(bufferlen - offset);
                messageLenByte.CopyTo(halfBuffer, offset);

                halfBufferLen = bufferlen;
                return;
            }

            int lenbuffer = BitConverter.ToInt32(buffers.ReadBytes(4), 0);
            LogUtil.debug( lenbuffer + "..................messageLen......................bufferLen...." + lenbuffer + "--------headcode" + headcode);

            // The upper bound, halfBuffer.Length - 14 = 1048562, is the largest payload whose
            // whole frame fits the cache; anything outside it clears the cache and drops the
            // chunk.
            if (lenbuffer < 0 || lenbuffer > halfBuffer.Length - 14)
            {
                LogUtil.error("消息长度错误：" + lenbuffer);
                halfBufferLen = 0;
                return;
            }

            // The trailing '>' is not read or checked on this path.
            if (bufferlen == lenbuffer + 14)//无粘包时，说明是单个完整包
            {
                LogUtil.debug("时间戳8888："+GetTimeStamp());
                SerialCode = _serial;
                OkBuffer(buffers.ReadBytes(lenbuffer), headcode);

            }
            else if (bufferlen > (lenbuffer + 14))//有粘包情况，说明有多个完整包
            {
                LogUtil.debug("时间戳7777：" + GetTimeStamp());
                SerialCode = _serial;
                OkBuffer(buffers.ReadBytes(lenbuffer), headcode);//1.读取第一个完整包并返回
                string end = System.Text.Encoding.UTF8.GetString(buffers.ReadBytes(1));
                //只有这里编解码不一致

                end = UnityEngine.WWW.UnEscapeURL(end, System.Text.Encoding.GetEncoding("utf-8"));//2.判断后面的一个字节是否是包尾
                if (end.Equals(">"))
                {
                    LogUtil.debug("时间戳5555："+GetTimeStamp());
                    // After the 13-byte header, the payload and the '>' the reader stands at
                    // length + 14, so this reads exactly the remaining bytes.
                    byte[] remainBuffers = buffers.ReadBytes(bufferlen - (lenbuffer + 14));
                    readBuffer(new BinaryReader(new MemoryStream(remainBuffers)));//3.继续读取后面的数据包
                }


            }
            else if (bufferlen < (lenbuffer + 14)) //有半包情况下，需要缓存读取的数据
            {
                string startStr = "<";
                byte[] startByte = System.Text.Encoding.UTF8.GetBytes(startStr);
                startByte.CopyTo(halfBuffer, 0);

                byte[] byteserial = BitConverter.GetBytes(_serial);
                byteserial.CopyTo(halfBuffer, startByte.Length);

                byte[] headByte = BitConverter.GetBytes(headcode);
                headByte.CopyTo(halfBuffer, startByte.Length + byteserial.Length);

                byte[] lenbyte = BitConverter.GetBytes(lenbuffer);
                lenbyte.CopyTo(halfBuffer, startByte.Length + byteserial.Length + headByte.Length);

                int offset = startByte.Length + byteserial.Length + headByte.Length + lenbyte.Length;
                // With exactly 13 bytes no payload has arrived yet, so only the header is cached.
                if ((bufferlen - offset) > 0)
                {
                    byte[] messageLenByte = buffers.ReadBytes(bufferlen - offset);
                    messageLenByte.CopyTo(halfBuffer, offset);
                }
                halfBufferLen = bufferlen;
                LogUtil.debug("===========半包请求==========");


            }
        }
        else if (start != string.Empty)
        {
            // A chunk with no cached head cannot be parsed, so it is discarded.
            if (halfBufferLen <= 0)
            {
                halfBuffer = new byte[1048576];
                LogUtil.debug("因为收到后半部分包。。因为halfBuffer为空。。。。这时候。。发送登录请求.........................");
                return;
            }
            // If the joined bytes would pass 1 MiB, both the cache and the chunk are discarded.
            if (halfBufferLen + bufferlen > halfBuffer.Length)
            {
                LogUtil.error("半包数据长度错误：" + (halfBufferLen + bufferlen));
                halfBufferLen = 0;
                halfBuffer = new byte[1048576];
                return;
            }
            LogUtil.debug(start + " 时间戳-33333："+GetTimeStamp());
            // Rewinding to 0 puts the byte already read for the start check back into the appended
            // data.
            buffers.BaseStream.Position = 0;//后半部分按原字节拼接
            byte[] half = new byte[0];
            half.CopyTo(halfBuffer, halfBufferLen);
            // half is empty, so this reads all bufferlen bytes of the chunk.
            byte[] last = buffers.ReadBytes(bufferlen - half.Length);//截取整个消息

            string halfmessage = System.Text.Encoding.UTF8.GetString(last);
            string nextmessagemessage = UnityEngine.WWW.UnEscapeURL(halfmessage, System.Text.Encoding.GetEncoding("utf-8"));

            LogUtil.debug("half.Length........................................."+ start +nextmessagemessage);
            LogUtil.debug("half..message.Length........................................." + nextmessagemessage.Length);



            last.CopyTo(halfBuffer, halfBufferLen + half.Length);//转成byte数组

            // The cache is cleared before the recursive call so the joined bytes re-enter as a
            // fresh frame starting with '<'. A 24-byte frame split into 16 and 8 bytes is cached
            // at 16, joined to 24 here, and then takes the single-frame path; if still short it is
            // cached again.
            byte[] buffer3 = new byte[halfBufferLen + bufferlen];
            for (int j = 0; j < buffer3.Length; j++)
            {

                buffer3[j] = halfBuffer[j];
            }
            halfBufferLen = 0;
            halfBuffer = new byte[1048576];
            readBuffer(new BinaryReader(new MemoryStream(buffer3)));

        }

    }

    /// <summary>
    /// Writes synchronously on the caller's thread. Unlike SendData it never reconnects; failures
    /// only report OnConnectFail.
    /// </summary>
    public void sendHeadData(byte[] headBytes)
    {
        if (tcpClient==null||tcpClient.Client==null)
        {
            return;
        }
        try
        {
            if (workStream != null)
            {
                workStream.Write(headBytes, 0, headBytes.Length);
            }
            else
            {
                LogUtil.error("网络流断开........................+");
                SocketEventHandle.Instance.OnConnectFail("网络流断开6");
                LogUtil.debug("心跳发送失败");
            }
        }
        catch (Exception e)
        {
            LogUtil.error("SendData.........Exception...发送错误+" + e);
            SocketEventHandle.Instance.OnConnectFail("发送数据错误7");
        }
    }
    #endregion

//获取时间戳
    public static string GetTimeStamp()
    {
        return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds).ToString();
    }

    /// <summary>
    /// 字节数组转16进制字符串
    /// </summary>
    /// <param name="bytes"></param>
    /// <returns></returns>
    public static string ToHexString(byte[] bytes) 
    {
        string hexString = string.Empty;
        

        hexString=BitConverter.ToString(bytes, 0).Replace("-", "").ToLower();
        
        return hexString;
    }
}

/// <summary>
/// Per-connection read state handed to BeginRead; its buffer size matches the BufferSize passed as
/// the read count.
/// </summary>
internal class StateObject
{
    public TcpClient client;

    public int totalBytesRead;

    public const int BufferSize = 1024 * 1024;

    public string readType;

    public byte[] buffer = new byte[BufferSize];
}
