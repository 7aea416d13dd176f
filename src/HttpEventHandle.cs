/*
 * Sends server responses, queued by HttpEasePost, to handlers registered under a command key.
 * Update empties the queue every frame. CallNetResponse looks up the handler by the response's
 * httpUrl, runs it, and then passes headCode and message to the Lua controller. Instance is
 * assigned in Awake, so it stays null until the component has woken. Registering a key again
 * replaces the earlier handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using fastJSON;

public class HttpEventHandle :MonoBehaviour {
    private static HttpEventHandle _Instance;
    public static  HttpEventHandle Instance
    {
        get
        {
            return _Instance;
        }
    }

    //响应字典
    private Dictionary<string, Delegate> _responseDic;

    //当次接收消息队列
    public Queue<ClientResponse> _ClientResponseQueue = new Queue<ClientResponse>();

    //管理器只存在一个
    private void Awake()
    {
        _Instance = this;
    }
    public HttpEventHandle()
    {
        //逻辑响应事件
        _responseDic = new Dictionary<string, Delegate>();
    }
   
    private void Update()
    {
        // Every queued response is handled in the same frame, so a burst of replies is not spread
        // over several frames.
        while (_ClientResponseQueue.Count > 0)
        {
            lock (_ClientResponseQueue)
            {
                ClientResponse mClientResponse = _ClientResponseQueue.Dequeue();
                CallNetResponse(mClientResponse);
            }
        }
    }
    public bool GetNetCommandAction(string cmdCode)
    {
        if (_responseDic.ContainsKey(cmdCode))
        {
            return true;
        }
        return false;
    }
    public void RemoveNetResponse(string cmdCode)
    {
        if (_responseDic.ContainsKey(cmdCode))
        {
            _responseDic.Remove(cmdCode);
        }
    }
    /// <summary>
    /// 注册来自服务器网络消息
    /// </summary>
    /// <param name="cmdCode">消息包中命令码</param>
    /// <param name="action">回调响应</param>
    public void AddNetResponse(string cmdCode, Action<ClientResponse> action)
    {
        // A null action is ignored, so any handler already registered for that key stays in place.
        if (action == null)
        {
            return;
        }
        if ( _responseDic != null)
        {
            _responseDic[cmdCode] = action;
        }
    }
   
    /// <summary>
    /// 处理消息
    /// </summary>
    /// <param name="response"></param>
    /// <returns></returns>
    public bool CallNetResponse(ClientResponse response)
    {
        if (response == null)
        {
            return false;
        }
        string command =  response.httpUrl;
        Delegate returnAction = null;
        // A response with no registered key returns false and is dropped without reaching Lua.
        if (_responseDic.TryGetValue(command, out returnAction))
        {
            // AddNetResponse only stores Action<ClientResponse>, so this cast matches what was
            // added.
            Action<ClientResponse> action = returnAction as Action<ClientResponse>;
            action(response);
            LuaController.instance().CallMsgLuaFunction(response.headCode, new object[] { response.message });
            return true;
        }
        return false;
    }
}
