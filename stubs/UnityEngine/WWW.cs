// Stand-in for the Unity engine (UnityEngine): WWW and WWWForm as real HTTP requests (System.Net.Http) on a background task,
// named hosts routed to this machine through Host.HostMap. Written for this project.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value)
        {
            fields.Add(new KeyValuePair<string, string>(fieldName, value));
        }
    }

    // GET for a url, POST (application/x-www-form-urlencoded) with a form. `yield return www` waits until it ends.
    // error is null on success, the reason otherwise ("404 Not Found", a connection error); text is the body as UTF-8.
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient(new SocketsHttpHandler { UseProxy = false });

        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        readonly Task request;

        public WWW(string url) : this(url, null)
        {
        }

        public WWW(string url, WWWForm form)
        {
            this.url = url;
            request = Send(form, cancel.Token);
        }

        public string url { get; private set; }
        public string text { get; private set; } = string.Empty;
        public string error { get; private set; }
        public override bool keepWaiting => !request.IsCompleted;

        public void Dispose() => cancel.Cancel();

        async Task Send(WWWForm form, CancellationToken token)
        {
            try
            {
                HttpRequestMessage msg = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, Route(url));
                if (form != null)
                {
                    msg.Content = new FormUrlEncodedContent(form.fields);
                }
                using (HttpResponseMessage response = await client.SendAsync(msg, token).ConfigureAwait(false))
                {
                    byte[] bytes = await response.Content.ReadAsByteArrayAsync(token).ConfigureAwait(false);
                    text = Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF');
                    if (!response.IsSuccessStatusCode)
                    {
                        error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                error = token.IsCancellationRequested ? "Request aborted" : (e.InnerException ?? e).Message;
            }
        }

        // A host (or host:port) found in Host.HostMap goes to the mapped 127.0.0.1:port over plain http; a loopback
        // url is requested as it is; any other host fails as unreachable (nothing leaves this machine).
        static Uri Route(string url)
        {
            Uri uri = new Uri(url);
            string target;
            if (!Host.HostMap.TryGetValue(uri.Authority, out target) && !Host.HostMap.TryGetValue(uri.Host, out target))
            {
                // A non-loopback host missing from HostMap fails with this error, where Unity
                // would resolve it and send the request.
                return uri.IsLoopback ? uri : throw new HttpRequestException("Cannot resolve destination host " + uri.Host + " (not in UNITY_HOSTS)");
            }
            int colon = target.LastIndexOf(':');
            UriBuilder mapped = new UriBuilder(uri);
            mapped.Scheme = "http";
            mapped.Host = colon < 0 ? target : target.Substring(0, colon);
            mapped.Port = colon < 0 ? 80 : int.Parse(target.Substring(colon + 1));
            return mapped.Uri;
        }
    }
}
