// Stand-in for UnityEngine.Networking (headless): UnityWebRequest (no network here: every request ends a frame or two later as a connection error).
using System;

namespace UnityEngine.Networking
{
    public partial class UnityWebRequest : IDisposable
    {
        UnityWebRequestAsyncOperation operation;

        public UnityWebRequest(string url) { this.url = url; }
        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerBuffer() };

        public string url { get; set; }
        public string method { get; set; } = "GET";
        public DownloadHandler downloadHandler { get; set; }
        public Result result { get; private set; } = Result.InProgress;
        public string error { get; private set; }
        public long responseCode => 0;
        public bool isDone => result != Result.InProgress;

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (operation != null) throw new InvalidOperationException("UnityWebRequest has already been sent; cannot begin sending the request again");
            operation = new UnityWebRequestAsyncOperation { webRequest = this, m_Finish = Fail };
            Host.AddOp(operation);
            return operation;
        }

        void Fail()
        {
            if (isDone) return;
            result = Result.ConnectionError;
            error = "Cannot resolve destination host";
        }

        public void Abort()
        {
            if (isDone) return;
            result = Result.ConnectionError;
            error = "Request aborted";
        }

        public void Dispose() { }

        public enum Result
        {
            InProgress,
            Success,
            ConnectionError,
            ProtocolError,
            DataProcessingError,
        }
    }

    public partial class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public partial class DownloadHandler : IDisposable
    {
        public byte[] data => null;
        public string text => null;
        public void Dispose() { }
    }

    public sealed partial class DownloadHandlerBuffer : DownloadHandler
    {
    }
}
