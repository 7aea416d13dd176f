/*
 * Carries one decoded server reply: head code, payload text in message, and its parsed JSON object
 * in data.
 */
using UnityEngine;
using fastJSON;
using System.Collections.Generic;

/// <summary>
/// 解析socket回调
/// </summary>
public class ClientResponse
{
    public int headCode; //4位
    public byte[] bytes;
    public string httpUrl;
    public string httpUrl2;

    public string message;
    public Dictionary<string, object> data; //对应解析的json
    public int status;
}
