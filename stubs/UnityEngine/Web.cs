// Stands in for the Unity engine: UnityWebRequest and WWW as real HTTP GETs, finished on the frame thread.
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine.Networking;

namespace UnityEngine
{
    internal static class Web
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
        static readonly ConcurrentQueue<Action> finished = new ConcurrentQueue<Action>();
        internal static int pending;
        internal static int generation;

        // done(status, reason, body, networkError) runs on the frame thread at the start of a later Tick.
        internal static void Get(string url, Action<int, string, byte[], string> done)
        {
            Interlocked.Increment(ref pending);
            int gen = generation;
            Task.Run(async () =>
            {
                Action result;
                try
                {
                    using (var resp = await client.GetAsync(new Uri(url)))
                    {
                        var body = await resp.Content.ReadAsByteArrayAsync();
                        int code = (int)resp.StatusCode;
                        string reason = resp.ReasonPhrase;
                        result = () => done(code, reason, body, null);
                    }
                }
                catch (Exception e)
                {
                    string msg = e is TaskCanceledException ? "Request timeout" : e.Message;
                    result = () => done(0, null, new byte[0], msg);
                }
                if (gen == generation) finished.Enqueue(result);
                Interlocked.Decrement(ref pending);
            });
        }

        internal static void Deliver()
        {
            while (finished.TryDequeue(out var a)) a();
        }

        internal static void Clear()
        {
            generation++;
            while (finished.TryDequeue(out _)) { }
        }
    }

    public class WWW
    {
        public bool isDone { get; private set; }
        public string error { get; private set; }
        public Texture2D texture { get; private set; }

        public WWW(string url)
        {
            Web.Get(url, (code, reason, body, err) =>
            {
                if (err != null) error = err;
                else if (code >= 400) error = code + " " + reason;
                else
                {
                    texture = new Texture2D(64, 64);
                    texture.LoadImage(body);
                }
                isDone = true;
            });
        }

        public void Dispose() { }

        public static string EscapeURL(string s)
        {
            const string forbidden = " @&;:<>=?\"'/\\!#%+$,{}|^[]`";
            var sb = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(s))
            {
                if (b == ' ') sb.Append('+');
                else if (b < 32 || b > 126 || forbidden.IndexOf((char)b) >= 0) sb.Append('%').Append(b.ToString("x2"));
                else sb.Append((char)b);
            }
            return sb.ToString();
        }
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text { get; internal set; } = "";
    }

    public class CertificateHandler
    {
        protected virtual bool ValidateCertificate(byte[] certificateData) { return true; }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation { }

    public class UnityWebRequest
    {
        readonly string url;
        UnityWebRequest(string url) { this.url = url; }

        public DownloadHandler downloadHandler { get; } = new DownloadHandler();
        public bool isHttpError { get; private set; }
        public bool isNetworkError { get; private set; }
        public string error { get; private set; }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri); }
        /// <summary>
        /// Empty here, so a pending request still completes and sets its fields on a later frame;
        /// Unity's Dispose frees the request's resources.
        /// </summary>
        public void Dispose() { }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var op = new UnityWebRequestAsyncOperation();
            Web.Get(url, (code, reason, body, err) =>
            {
                if (err != null) { isNetworkError = true; error = err; }
                else
                {
                    downloadHandler.text = Encoding.UTF8.GetString(body);
                    if (code >= 400) { isHttpError = true; error = "HTTP/1.1 " + code + " " + reason; }
                }
                op.isDone = true;
            });
            return op;
        }
    }
}
