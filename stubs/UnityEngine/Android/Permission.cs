// Stand-in for UnityEngine.Android (headless): Permission (no Android here: nothing is granted, requests are denied).
using System;

namespace UnityEngine.Android
{
    public partial struct Permission
    {
        public static bool HasUserAuthorizedPermission(string permission) => false;

        public static void RequestUserPermission(string permission) { }

        public static void RequestUserPermission(string permission, PermissionCallbacks callbacks) => callbacks?.Deny(permission);
    }

    public partial class PermissionCallbacks
    {
        public event Action<string> PermissionGranted;
        public event Action<string> PermissionDenied;

        internal void Deny(string permission) => PermissionDenied?.Invoke(permission);
    }
}
