/*
 * Bridges socket events to the Unity main thread and to registered response handlers. Network code
 * enqueues ClientResponse objects into _ClientResponseQueue. Update drains the queue each frame,
 * and CallNetResponse dispatches each response by headCode to the Action stored through
 * AddNetResponse, then forwards the code and message to LuaController. The socket callbacks mostly
 * marshal UI work through Loom.QueueOnMainThread and hide the loading UI. On failures they show a
 * popup whose confirm button calls OnReconnect. Instance is set only in Awake, so it stays null
 * until a component has awoken.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class SocketEventHandle : MonoBehaviour
{
	#region 全局基础函数
	public SocketEventHandle()
	{
		// The dictionary is built in the constructor, so it exists before Awake runs.
		_responseDic = new Dictionary<int, Delegate>();
	}
	
	private static SocketEventHandle _Instance;
	public static SocketEventHandle Instance
	{
		get
		{
			return _Instance;
		}
	}
	
	void Awake()
	{
		_Instance = this;
	}


	#endregion
	#region 外部解析客户端Response

	/// <summary>
	/// 客户端Response队列
	/// </summary>
	public Queue<ClientResponse> _ClientResponseQueue = new Queue<ClientResponse>();

	/// <summary>
	/// 当前是否有网络
	/// </summary>
	public bool isHasNerWork = true;


	/// <summary>
	/// 每帧从Response队列中取出解析包并执行自己的消息
	/// </summary>
	void Update()
	{
		while (_ClientResponseQueue.Count > 0)
		{
			// The lock is held while each response is dequeued and its handler runs, so producers
			// locking the same queue wait for each dispatch; the loop keeps going until the queue
			// is empty.
			lock (_ClientResponseQueue)
			{
				ClientResponse response = _ClientResponseQueue.Dequeue();
				CallNetResponse(response);
			}
		}
	}
	#endregion
	#region Response事件消息代理

	/// <summary>
	/// Response事件消息代理字典
	/// </summary>
	private Dictionary<int, Delegate> _responseDic;

	/// <summary>
	/// 根据类型ID获取是否有命令函数返回false代表没有命令函数可执行
	/// </summary>
	/// <param name="cmdCode"></param>
	/// <returns></returns>
	public bool GetNetCommandAction(int cmdCode)
	{
		if (_responseDic.ContainsKey(cmdCode))
		{
			return true;
		}
		else
		{
			return false;
		}
	}


	/// <summary>
	/// 根据类型ID删除消息代理
	/// </summary>
	/// <param name="cmdCode"></param>
	public void RemoveNetResponse(int cmdCode)
	{
		if (_responseDic.ContainsKey(cmdCode))
		{
			_responseDic.Remove(cmdCode);
		}
	}

	/// <summary>
	/// 根据类型ID添加一个事件代理在消息来的时候执行
	/// </summary>
	/// <param name="cmdCode"></param>
	/// <param name="action"></param>
	public void AddNetResponse(int cmdCode, Action<ClientResponse> action)
	{
		// A null action is ignored, which leaves any existing registration for the code in place.
		if (action == null)
		{
			return;
		}
		else if (_responseDic != null)//防止_responseDic为null
		{
			// Assigning through the indexer replaces any earlier handler, so each code keeps at
			// most one handler.
			_responseDic[cmdCode] = action;
		}
	}

	/// <summary>
	/// 执行Response事件
	/// </summary>
	/// <param name="response">Response数据</param>
	public bool CallNetResponse(ClientResponse response)
	{
		if (response == null)
			return false;
		int cmdCode = response.headCode;
		Delegate out_action=null;
		if (_responseDic.TryGetValue(cmdCode, out out_action)) {
			// The cast relies on every stored delegate being an Action<ClientResponse>, which
			// holds for entries added through AddNetResponse.
			Action<ClientResponse> action = (Action<ClientResponse>)out_action;
			action(response);
			// Lua is notified only when a C# handler exists for the code, and only after that
			// handler has run; unregistered codes return false without reaching Lua.
			LuaController.instance().CallMsgLuaFunction(response.headCode,response.message);
			return true;
		}
		else
		{
			return false;
		}
	}
	#endregion
	#region 外部处理socket事件

	/// <summary>
	/// 连接成功外部回调事件
	/// </summary>
	/// <param name="unixtime">连接成功调用方法</param>
	public void OnConnected(int unixtime)
	{
		LogUtil.debug(" 连接成功回事件...");
		Loom.QueueOnMainThread(() =>
		{
			GlobalDataScript.showLoadUI(false);
		});
	}

	/// <summary>
	/// 连接失败外部回调事件
	/// </summary>
	/// <param name="error">连接失败调用方法</param>
	public void OnConnectFail(string error)
	{
		LogUtil.debug(" 连接失败回事件...+" + error);
		Loom.QueueOnMainThread(() =>
		{
			GlobalDataScript.showLoadUI(false);
			GameController.popwin.ShowProgram1("连接服务器失败，请点击确定重新连接!", () =>
			{
				OnReconnect();
			});
		});
	}

	/// <summary>
	/// socket断开外部回调事件
	/// </summary>
	/// <param name="error">socket断开调用方法</param>
	public void OnDisConnect(string error)
	{
		LogUtil.error("socket断开事件...error+" + error);
		// When isHasNerWork is false, the disconnect is only logged and the loading UI is left as
		// it is.
		if (isHasNerWork)//当dis的时候返回当前的网路情况
		{
			Loom.QueueOnMainThread(() =>
			{
				GlobalDataScript.showLoadUI(false);
			});
		}
	}

	/// <summary>
	/// 发送消息外部回调事件(一般用于loading显示)
	/// </summary>
	/// <param name="unixtime">发送消息调用方法</param>
	public void OnMsgSend(int unixtime)
	{
		// A value of 1 skips showing the loading UI for that send; any other value shows it.
		if (unixtime == 1)
		{
			return;
		}
		GlobalDataScript.showLoadUI(true);
	}

	/// <summary>
	/// 发送消息后外部得到回复的回调事件(一般用于loading显示)
	/// </summary>
	public void OnMsgRecive()
	{
		GlobalDataScript.showLoadUI(false);
	}

	/// <summary>
	/// 心跳无响应外部回调事件
	/// </summary>
	public void OnHeart()
	{
		LogUtil.debug("心跳无响应事件");
		Loom.QueueOnMainThread(() =>
		{
			GlobalDataScript.showLoadUI(false);
			// This passes 8, while reconnects started from a popup go through OnReconnect and pass
			// 7.
			GameSocket.Instance.ReConnect(8);
		});
	}

	/// <summary>
	/// Handle returned by TimerHeap.AddTimer, kept so that a pending timeout can be cancelled.
	/// </summary>
	private uint TimeOutTimer;
	/// <summary>
	/// Static flag that decides whether a connection timeout closes the socket and shows the popup.
	/// </summary>
	public static bool _show;
	/// <summary>
	/// socket连接超时外部回调事件
	/// </summary>
	public void OnTimeOut()
	{
		// The stored timer is cleared first. When _show is false, a timeout does nothing beyond
		// that.
		TimerHeap.DelTimer(TimeOutTimer);
		if (_show)
		{
			LogUtil.error("连接超时次数");
			Loom.QueueOnMainThread(() =>
			{
				GlobalDataScript.showLoadUI(false);
				GameSocket.Instance.tcpClient.Close();
				GameSocket.Instance.isConnectWorking = false;
				GameSocket.Instance.isConnected = false;
				GameController.popwin.ShowProgram1("连接服务器超时，请点击确定重新连接!", () =>
				{
					OnReconnect();
				});
			});
		}
	}
	/// <summary>
	/// socket发送消息超时外部回调事件
	/// </summary>
	public void SendTimeOut()
	{
		LogUtil.error("发送超时");
		Loom.QueueOnMainThread(() =>
		{
			GlobalDataScript.showLoadUI(false);
			GameSocket.Instance.isConnectWorking = false;
			GameSocket.Instance.isConnected = false;
			GameController.popwin.ShowProgram1("连接服务器超时，请点击确定重新连接!", () =>
			{
				OnReconnect();
			});
		});
	}

	private void OnReconnect()
	{
		GameSocket.Instance.ReConnect(7);
	}
	/// <summary>
	/// 开始连接socket后，开始计时连接
	/// </summary>
	public void StartTimeOut(uint times)
	{
		GlobalDataScript.showLoadUI(true);
		TimerHeap.DelTimer(TimeOutTimer);
		// Any pending timeout is removed before the new one is added, so repeated calls keep only
		// the latest timer; the first argument is the delay and the second is 0.
		TimeOutTimer = TimerHeap.AddTimer(times, 0, OnTimeOut);
	}

	/// <summary>
	/// 无网路外部回调事件
	/// </summary>
	public void OnNotNetWork(string error)
	{
		LogUtil.debug("当前无网络...+" + error);
		Loom.QueueOnMainThread(() =>
		{
			GlobalDataScript.showLoadUI(false);
			GameController.popwin.ShowProgram1("当前网络不可用，请检查手机设置是否打开WIFI或移动网络!", () =>
			{
				OnReconnect();
			});
		});
	}

	/// <summary>
	/// 发送状态为false时回调
	/// </summary>
	public void OnSendFail()
	{
		Loom.QueueOnMainThread(() =>
		{
			GlobalDataScript.showLoadUI(false);
			// Marks the socket as not connected without closing tcpClient or showing a popup,
			// unlike the timeout handlers.
			GameSocket.Instance.isConnectWorking = false;
			GameSocket.Instance.isConnected = false;
		});
	}
	#endregion
}
