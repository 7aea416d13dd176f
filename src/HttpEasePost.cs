/*
 * Sends form-encoded POST requests from a coroutine and hands the parsed replies to
 * HttpEventHandle's queue, which is processed on the main thread. POSTRequest drops a call whose
 * url matches the last accepted one until that request finishes and clears oldUrl. The coroutine
 * adds the token to the form and logs the fields with the token masked. It then waits for the
 * reply and parses the body as a JSON dictionary. A reply with Status 100 is queued under its own
 * url; any other status is queued under the key "Status", with the real url kept in httpUrl2.
 */
using DG.Tweening;
using fastJSON;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HttpEasePost : SingletonMono<HttpEasePost>
{
    private bool isSendingRequest;
    private string oldUrl = string.Empty;
    private bool isConnect = true;
    /// <summary>
    /// POST请求
    /// </summary>
    /// <param name="url">请求地址</param>
    /// <param name="param">参数</param>
    /// <param name="_token">token</param>
    public void POSTRequest(string url, Dictionary<string, string> param = null,string _token="")
    {
        // Example: two calls for "a" arrive before the first reply. The second call finds oldUrl
        // equal, sets isConnect false and starts nothing, and isConnect is then reset to true for
        // the next call.
        if (oldUrl == url)
        {
            isConnect = false;
        }
        oldUrl = url;
        if (isConnect)
        {
            StartCoroutine(POST(url, param, _token));
        }
        isConnect = true;
    }
    //协程 - 用来发送请求
    IEnumerator POST(string url, Dictionary<string, string> param,string _token="")
    {
        // A null yield only waits one frame, and the request still goes ahead after it.
        if (string.IsNullOrEmpty( HttpURL.BASE_URL )){
            yield return null;
        }
        var headUrl = url;
        //开始请求，将状态改变
        isSendingRequest = true;

        string strdata = "WWWForm....";
        WWWForm form = new WWWForm();
        if (param!=null)
        {
            // The token is added to the caller's own dictionary rather than to a copy.
            if (_token!=string.Empty)
            {
                param.Add("Token", _token);
            }
            foreach (KeyValuePair<string, string> post_arg in param)
            {
                form.AddField(post_arg.Key, post_arg.Value);
                // The Token value is replaced by "***" in the log, while the real value still goes
                // into the form.
                strdata += post_arg.Key + ":" + (post_arg.Key == "Token" ? "***" : post_arg.Value);
            }
            LogUtil.debug(strdata);
        }
        else
        {
            // With no parameters, the form still carries a Token field, which is empty when no
            // token was given.
            form.AddField("Token", _token);
        }
        LogUtil.debug( "请求的url:" + url + "请求的参数：" + strdata+ "请求的_token:"+ (string.IsNullOrEmpty(_token) ? "" : "***") );
        WWW www = new WWW(url, form);
        yield return www;
        
        //请求结束
        isSendingRequest = false;
        if (www.error != null)
        {
            LogUtil.debug("error is :" + www.error);
            Loom.QueueOnMainThread(() => {
                GameController.popwin.ShowProgram1("当前网络不可用，请检查手机设置是否打开WIFI或移动网络!", null);
            });
            isConnect = true;
            // Clearing oldUrl after a failure lets the same url be requested again right away.
            oldUrl = string.Empty;
        }
        else
        { 
            LogUtil.debug(url + "返回数据\n" + www.text);

            ClientResponse response = new ClientResponse();
            response.httpUrl = headUrl;
            response.message = www.text;
            response.data = JSON.Parse(www.text) as Dictionary<string, object>;
            // The status is read from the parsed dictionary's "Status" field.
            response.status = JSONUtil.readInt( response.data ,"Status");
            Loom.QueueOnMainThread(() => {
                ClientResponse client_response = new ClientResponse();
                client_response.httpUrl = "Status";
                client_response.httpUrl2 = response.httpUrl;
                client_response.message = response.message;
                client_response.data = response.data;
                client_response.status = response.status;
                if (response.status == 100)
                {
                    HttpEventHandle.Instance._ClientResponseQueue.Enqueue(response);
                }
                else
                {
                    HttpEventHandle.Instance._ClientResponseQueue.Enqueue(client_response);
                }


            });
            isConnect = true;
            oldUrl = string.Empty;
        }
        www.Dispose();
    }
}
