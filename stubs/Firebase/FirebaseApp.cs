// Stand-in for the Firebase Unity SDK (App): no network; the project id comes from SECURITY_FIREBASE_PROJECT_ID.
using System;
using System.Threading.Tasks;

namespace Firebase
{
    public enum DependencyStatus { Available, UnavailableOther }

    public partial class AppOptions
    {
        public string ProjectId { get; set; }
    }

    public partial class FirebaseApp
    {
        static FirebaseApp defaultInstance;

        public AppOptions Options { get; private set; }

        public static FirebaseApp DefaultInstance => defaultInstance ??= new FirebaseApp
        {
            Options = new AppOptions { ProjectId = Environment.GetEnvironmentVariable("SECURITY_FIREBASE_PROJECT_ID") ?? "security-headless" }
        };

        /// <summary>
        /// Reports Available at once without checking; the real SDK checks, and may fix, Google
        /// Play services on Android.
        /// </summary>
        public static Task<DependencyStatus> CheckAndFixDependenciesAsync()
        {
            UnityEngine.Debug.Log("Firebase: dependencies " + DependencyStatus.Available + " (stand-in, no network)");
            return Task.FromResult(DependencyStatus.Available);
        }
    }
}
