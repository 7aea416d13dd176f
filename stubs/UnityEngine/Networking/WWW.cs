// Stand-in for UnityEngine.WWW and WWWForm: fetches a plain path, a file:// URL or an http(s):// URL on a background
// task; a coroutine that yields the WWW resumes once it is done.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_Http = new HttpClient();
        volatile bool m_Done;
        byte[] m_Bytes = Array.Empty<byte>();
        string m_Error;
        AssetBundle m_Bundle;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }

        WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            Task.Run(async () =>
            {
                try { m_Bytes = await Fetch(url, postData, headers); }
                catch (Exception e) { m_Error = e is HttpRequestException h && h.StatusCode == null ? "Cannot connect to destination host" : e.Message; }
                finally { m_Done = true; }
            });
        }

        static async Task<byte[]> Fetch(string url, byte[] postData, Dictionary<string, string> headers)
        {
            if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                HttpRequestMessage req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
                if (postData != null)
                {
                    req.Content = new ByteArrayContent(postData);
                    foreach (KeyValuePair<string, string> h in headers) req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
                using (HttpResponseMessage res = await s_Http.SendAsync(req))
                {
                    if (!res.IsSuccessStatusCode) throw new IOException((int)res.StatusCode + " " + res.ReasonPhrase);
                    return await res.Content.ReadAsByteArrayAsync();
                }
            }
            string path = url;
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                path = "/" + Uri.UnescapeDataString(url.Substring(7)).TrimStart('/');
            if (!File.Exists(path)) throw new IOException("Couldn't open file " + path);
            return await File.ReadAllBytesAsync(path);
        }

        public string url { get; }
        public bool isDone => m_Done;
        /// <summary>
        /// Unity's WWW reports a fraction that grows as data arrives, but this stub gives 0 until
        /// the fetch ends and then jumps to 1.
        /// </summary>
        public float progress => m_Done ? 1f : 0f;
        public override bool keepWaiting => !m_Done;
        public string error => m_Done ? m_Error : null;
        public byte[] bytes => m_Done ? m_Bytes : Array.Empty<byte>();
        public string text => Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF');
        public Texture2D texture
        {
            get
            {
                Texture2D tex = new Texture2D(2, 2);
                tex.LoadImage(bytes);
                return tex;
            }
        }
        public AssetBundle assetBundle => m_Bundle ?? (m_Bundle = AssetBundle.LoadFromMemory(bytes));

        /// <summary>
        /// Unity's Dispose aborts an unfinished download and frees its data, but this one does
        /// nothing, so the background fetch still runs to its end.
        /// </summary>
        public void Dispose() { }

        // As Unity: '+' is a space, %XX are bytes in the given encoding.
        public static string UnEscapeURL(string s) => UnEscapeURL(s, Encoding.UTF8);
        public static string UnEscapeURL(string s, Encoding e) => HttpUtility.UrlDecode(s, e);
    }

    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) => m_Fields.Add(new KeyValuePair<string, string>(fieldName, value));

        public byte[] data
        {
            get
            {
                List<string> pairs = m_Fields.ConvertAll(f => HttpUtility.UrlEncode(f.Key) + "=" + HttpUtility.UrlEncode(f.Value));
                return Encoding.UTF8.GetBytes(string.Join("&", pairs));
            }
        }

        public Dictionary<string, string> headers => new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } };
    }
}
