// Stand-in for the Unity engine: web requests, handed on to .NET's HttpClient (which honours the
// http_proxy setting).
using System;
using System.Net.Http;
using UnityEngine.Networking;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        readonly UnityWebRequest request;

        public WWW(string url)
        {
            request = UnityWebRequest.Get(url);
            request.SendWebRequest();
        }

        public bool isDone
        {
            get { return request.isDone; }
        }

        public string error
        {
            get { return request.error; }
        }

        public string text
        {
            get { return request.downloadHandler.text; }
        }

        // HttpClient has already let go of the response; nothing more is held.
        public void Dispose()
        {
        }
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public byte[] data { get; internal set; }

        public string text
        {
            get { return data == null ? null : System.Text.Encoding.UTF8.GetString(data); }
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
    }

    public class UnityWebRequest
    {
        static readonly HttpClient client = new HttpClient();
        string url;
        volatile Result state;

        public enum Result
        {
            InProgress,
            Success,
            ConnectionError,
            ProtocolError,
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest { url = uri };
        }

        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        public string error { get; private set; }

        public Result result
        {
            get { return state; }
        }

        public bool isDone
        {
            get { return state != Result.InProgress; }
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var operation = new UnityWebRequestAsyncOperation();
            Send(operation);
            return operation;
        }

        /// <summary>
        /// Unlike Unity, which finishes requests on its main thread, this finishes on a thread-pool
        /// thread; state is written last, so a reader that sees isDone also sees data and error.
        /// </summary>
        async void Send(AsyncOperation operation)
        {
            Result outcome;
            try
            {
                using (HttpResponseMessage response = await client.GetAsync(url))
                {
                    downloadHandler.data = await response.Content.ReadAsByteArrayAsync();
                    outcome = response.IsSuccessStatusCode ? Result.Success : Result.ProtocolError;
                    if (!response.IsSuccessStatusCode)
                    {
                        error = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                error = e.Message;
                outcome = Result.ConnectionError;
            }
            state = outcome;
            operation.progress = 1;
        }
    }
}
