/*
 * Base for feature controllers that register handlers for server responses, keyed by an integer
 * command code on the socket handler or by a string code on the HTTP handler.
 */
using System;
using System.Net.Sockets;
using UnityEngine;


public class Controller
{
    public Controller()
    {

    }

    /// <summary>
    /// tcp服务器
    /// </summary>
    /// <param name="cmdCode"></param>
    /// <param name="cmd"></param>
    public virtual void AddGateServerListener(int cmdCode, Action<ClientResponse> cmd)
    {
        // A code that is already registered is logged with this controller's type name and the new
        // handler is dropped, so the first registration wins.
        if (SocketEventHandle.Instance.GetNetCommandAction(cmdCode))
        {
            LogUtil.error("命令重复注册：" + cmdCode + "___" + this.GetType().Name);
            return;
        }

        SocketEventHandle.Instance.AddNetResponse(cmdCode, cmd);
    }

    public virtual void AddHttpServerListener(string cmdCode, Action<ClientResponse> cmd)
    {

        if (HttpEventHandle.Instance.GetNetCommandAction(cmdCode))
        {
            LogUtil.error("命令重复注册：" + cmdCode + "___" + this.GetType().Name);
            return;
        }

        HttpEventHandle.Instance.AddNetResponse(cmdCode, cmd);          

    }
}
