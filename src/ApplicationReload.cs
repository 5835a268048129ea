/*
 * MonoBehaviour with a public static instance field that holds reload steps as ReloadMethod
 * delegates in listMethods, alongside countCalls and lists of GameObjects to disable or destroy.
 * The private reload_ methods all fit that delegate, covering waiting for loading, the network,
 * UI, GameObjects, scene loading and finishing. pingFinished takes a tick count beside the
 * ping-wait fields.
 */
using System.Collections.Generic;
using UnityEngine;

public class ApplicationReload : MonoBehaviour
{
    /// <summary>
    /// Every reload_ step matches this signature, so any of them can be stored in listMethods.
    /// </summary>
    public delegate bool ReloadMethod(int count);

    public static ApplicationReload instance;
    [System.NonSerialized] public int countCalls;
    [System.NonSerialized] public List<ReloadMethod> listMethods;
    [System.NonSerialized] public List<GameObject> listDisableDestroy;

    private long ticksWaitPing;
    private float timeWaitingPing;

    private void Awake()
    {
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnDestroy()
    {
    }

    private bool reload_waitLoadingClosed(int count)
    {
        return default;
    }

    private void pingFinished(long ticks)
    {
    }

    private bool reload_closeNetwork(int count)
    {
        return default;
    }

    private bool reload_disableGameobjects(int count)
    {
        return default;
    }

    private bool reload_closeUI(int count)
    {
        return default;
    }

    private bool reload_destroyGameobjects(int count)
    {
        return default;
    }

    private bool reload_loadScene(int count)
    {
        return default;
    }

    private bool reload_finish(int count)
    {
        return default;
    }
}
