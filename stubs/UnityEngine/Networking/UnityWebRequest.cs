// Stand-in for UnityEngine.Networking (headless): UnityWebRequest (no network here: every request ends a frame or two later as a connection error).
using System;

namespace UnityEngine.Networking
{
    public partial class UnityWebRequest : IDisposable
    {
        UnityWebRequestAsyncOperation operation;

        public UnityWebRequest(string url) { this.url = url; }

        public string url { get; set; }
        public Result result { get; private set; } = Result.InProgress;
        public string error { get; private set; }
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

        /// <summary>
        /// Does nothing here, whereas Unity's Dispose releases the request's native resources and
        /// its handlers.
        /// </summary>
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
}
