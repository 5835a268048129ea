/*
 * Main-menu camera component. Awake registers it as the static singleton and caches its transform.
 * Start then runs a MEC coroutine that loads the trophy road prefab from Resources and makes it a
 * child of this camera. TrophyWindow shows or hides that instance by input ID, so it needs the
 * load to have finished.
 */
using System.Collections.Generic;
using MEC;
using Prirarix.Base;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;

public class MainMenuCamera : MonoBehaviour
{
    public bool LoadingBackground { get; private set; }

    public bool OrthoCamera { get; private set; }

    public MenuCharController MenuCharacterController;

    public Transform Theme_Background;

    /// <summary>
    /// Set in Awake, so if several exist the last one to wake is kept.
    /// </summary>
    public static MainMenuCamera instance { get; private set; }

    public bool useImageBasedFog;

    [Tooltip("x is density, y is heightFogStart")]
    public Vector4 fogParameters;

    [Tooltip("use a custom texture?")]
    public Texture fogTexture;

    private void Awake()
    {
        instance = this;
        // Awake runs before Start, so MyTransform is set before LoadTrophyRoad parents the new
        // instance to it.
        MyTransform = transform;
    }

    private void Start()
    {
        Timing.RunCoroutine(LoadTrophyRoad());
    }

    public void ShowMenuCharacter(bool show, GAMESTATE nextGameState)
    {
    }

    [System.NonSerialized]
    public TrophyRoadView TrophyView;

    // The trophy road view is made under this camera; its prefab is inactive, so it stays hidden until its window opens.
    private IEnumerator<float> LoadTrophyRoad()
    {
        ResourceRequest request = Resources.LoadAsync("PREFABS/TrophyRoad", typeof(TrophyRoadView));
        // Waiting one frame per check lets the load run without blocking the main thread.
        while (!request.isDone)
            yield return Timing.WaitForOneFrame;
        TrophyView = Instantiate((TrophyRoadView)request.asset, MyTransform);
    }

    // Button_TrophyWindowOpen shows the trophy road and focuses its cameras; Button_TrophyWindowClose hides it.
    public void TrophyWindow(Prirarix.Input.ID id)
    {
        // Any ID other than the open button closes the window.
        bool open = id == Prirarix.Input.ID.Button_TrophyWindowOpen;
        // TrophyView stays null until LoadTrophyRoad completes, so this call needs the load to be
        // done.
        TrophyView.gameObject.SetActive(open);
        TrophyView.SetFocus(open);
    }

    private IEnumerator<float> LoadMenuBackground()
    {
        yield break;
    }

    public static float NomBaseWorldPosFarZ = 127.0f;

    /// <summary>
    /// This works out to 1278.
    /// </summary>
    public float NomBaseZDepth = (2556f/ 2);
    private Transform MyTransform;
    private Transform LoadedBackground;

    public Transform MainMenuDirectionalLight;
}
