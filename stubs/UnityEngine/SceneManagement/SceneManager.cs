// Stand-in for UnityEngine.SceneManagement (headless): scenes registered by the host, loaded by name or build index.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public partial struct Scene : IEquatable<Scene>
    {
        readonly int m_Handle;
        internal Scene(int handle) { m_Handle = handle; }
        internal SceneManager.Data D => SceneManager.Get(m_Handle);
        public int handle => m_Handle;
        public string name => m_Handle == Host.DontDestroyScene ? "DontDestroyOnLoad" : D?.name;
        /// <summary>
        /// The path here is always built from the scene name under Assets/Scenes, whereas Unity
        /// gives the scene asset's real path wherever the asset lies.
        /// </summary>
        public string path => D == null ? "" : "Assets/Scenes/" + D.name + ".unity";
        public bool isLoaded => m_Handle == Host.DontDestroyScene || (D?.loaded ?? false);
        public bool IsValid() => m_Handle == Host.DontDestroyScene || D != null;
        public static bool operator ==(Scene a, Scene b) => a.m_Handle == b.m_Handle;
        public static bool operator !=(Scene a, Scene b) => a.m_Handle != b.m_Handle;
        public bool Equals(Scene o) => m_Handle == o.m_Handle;
        public override bool Equals(object o) => o is Scene s && s.m_Handle == m_Handle;
        public override int GetHashCode() => m_Handle;
    }

    public partial class SceneManager
    {
        internal sealed partial class Data { public int handle, buildIndex; public string name; public bool loaded; }
        internal static readonly List<(string name, Action build)> s_Defs = new List<(string, Action)>();
        internal static readonly List<Data> s_Loaded = new List<Data>();
        internal static int s_Active, s_NextHandle;
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;
        internal static Data Get(int h) => s_Loaded.FirstOrDefault(d => d.handle == h);
        internal static void ResetAll() { s_Loaded.Clear(); s_Defs.Clear(); s_Active = 0; sceneLoaded = null; sceneUnloaded = null; activeSceneChanged = null; }

        public static Scene GetActiveScene() => new Scene(s_Active);
        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.isLoaded || scene.handle == Host.DontDestroyScene) return false;
            var old = GetActiveScene(); s_Active = scene.handle;
            if (old != scene) activeSceneChanged?.Invoke(old, scene);
            return true;
        }
        public static Scene GetSceneByName(string name) => new Scene(s_Loaded.FirstOrDefault(d => d.name == name || Short(name) == d.name)?.handle ?? 0);
        static string Short(string n) => System.IO.Path.GetFileNameWithoutExtension(n ?? "");
        static int Index(string name)
        {
            int i = s_Defs.FindIndex(d => d.name == name || d.name == Short(name));
            if (i < 0) Debug.LogError($"Scene '{name}' couldn't be loaded because it has not been added to the build settings.");
            return i;
        }

        public static void LoadScene(string sceneName) => LoadScene(Index(sceneName), LoadSceneMode.Single);
        public static void LoadScene(int sceneBuildIndex) => LoadScene(sceneBuildIndex, LoadSceneMode.Single);
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode)
        {
            // A bad build index passed in directly returns here with no log; Unity logs an error
            // for it.
            if (sceneBuildIndex < 0 || sceneBuildIndex >= s_Defs.Count) return;
            var op = new AsyncOperation { m_Frames = 1 };
            op.m_Finish = () => LoadNow(sceneBuildIndex, mode);
            Host.AddOp(op);
        }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) => LoadSceneAsync(Index(sceneName), mode);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= s_Defs.Count) return null;
            var op = new AsyncOperation();
            op.m_Finish = () => LoadNow(sceneBuildIndex, mode);
            Host.AddOp(op);
            return op;
        }
        public static AsyncOperation UnloadSceneAsync(string sceneName) => UnloadSceneAsync(GetSceneByName(sceneName));
        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            if (!scene.IsValid() || !scene.isLoaded || scene.handle == Host.DontDestroyScene || s_Loaded.Count < 2) return null;
            var op = new AsyncOperation { m_Frames = 1 };
            op.m_Finish = () => Unload(scene.D);
            Host.AddOp(op);
            return op;
        }
        static void Unload(Data d)
        {
            if (d == null || !d.loaded) return;
            foreach (var g in Host.Roots(d.handle)) Host.DestroyNow(g);
            d.loaded = false; s_Loaded.Remove(d);
            var scene = new Scene(d.handle);
            if (s_Active == d.handle) { s_Active = s_Loaded.Count > 0 ? s_Loaded[0].handle : 0; if (s_Active != 0) activeSceneChanged?.Invoke(scene, GetActiveScene()); }
            sceneUnloaded?.Invoke(scene);
        }
        internal static void LoadNow(int index, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (var d in s_Loaded.ToList()) Unload(d);
                s_Active = 0;
                Resources.ForgetBuilt();
            }
            var data = new Data { handle = ++s_NextHandle, buildIndex = index, name = s_Defs[index].name };
            s_Loaded.Add(data);
            var scene = new Scene(data.handle);
            int prev = Host.s_Building;
            Host.s_Building = data.handle;
            Host.Suspend();
            try { s_Defs[index].build?.Invoke(); }
            catch (Exception e) { Debug.LogException(e); }
            finally
            {
                Host.s_Building = prev;
                data.loaded = true;
                if (s_Active == 0) SetActiveScene(scene);
                Host.Resume();
            }
            sceneLoaded?.Invoke(scene, mode);
        }
    }
}
