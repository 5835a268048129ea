/*
 * Drives a model preview scene and its performance tests. It gathers prefab entries from the
 * serialized lists and loads them asynchronously, a few at a time, in ascending triangle order.
 * Each loaded object is moved to its InstantiatePos. The selected entry, held in ActivePrefab, is
 * stepped through with the dropdown and the arrow buttons, and every change is pushed to the debug
 * text. Each frame, Update also averages FPS, applies curvature and auto-rotates the holder.
 * Perf-test handlers clone the loaded object of an entry into a grid, can swap a random triangle
 * mesh into its skinned renderers, and can time camera renders into many render textures, so they
 * depend on loading having finished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class ModelPreviewSceneController : MonoBehaviour
{
    /// <summary>
    /// Frame count and summed delta time since the last FPS readout; both reset together once more
    /// than 30 frames have accumulated.
    /// </summary>
    private float framesFps = 0;
    private float elapsedFps = 0;

    /// <summary>
    /// Set in Awake so other components can reach this controller; a second instance would
    /// overwrite it.
    /// </summary>
    public static ModelPreviewSceneController Instance;

    public Transform TextPrefab;
    public Dropdown DropdownElement;
    public Slider SliderElement;
    public TextMeshProUGUI UiText1;
    public TextMeshProUGUI UiText2;
    public Transform RotationSphere;
    public RectTransform Options;
    public RectTransform OptionsButton;
    public Slider UiCurvatureStrength;
    public Slider UiCurvatureVertical;
    public Slider UiCurvatureViewPoint;
    public Slider UiCurvatureSpeed;
    public Slider UiCurvatureLength;
    public Slider UiAutoRotation;
    public Toggle UiTerrainToggle;
    public Transform Terrain;
    public Transform Terrain2;
    public GameObject DefaultEventSystem;
    public RectTransform perfTestHolder;
    public Dropdown perfTestIndexDropdown;

    public InputField perfTestCountInputField;
    public InputField perfTestColumnCountInputField;
    public InputField perfTestCpuPressureInputField;
    public InputField perfTestGpuPressureInputField;
    public InputField perfTestRenderTextureCountInputField;
    public InputField perfTestShaderMaxLodInputField;
    public Text fpsText;

    public List<ListInfo> ListInfos;
    public Vector3 DefaultCameraPos;
    public float DragSensitivity;
    public float ZoomSensitivity;
    public float CurveStartMin;
    public float CurveStartMax;
    public float CurveStartSpeedH;
    public float CurveStartSpeedV;
    private float CurveViewPoint;
    public float CurveViewPointMin;
    public float CurveViewPointMax;
    public float CurveViewPointSpeed;
    public float CurveHorizontalStrengthMult;
    public float MaxHorizontalStrength;
    private float VerticalStrength;
    public float CurveLength;
    private float CurveStrength;
    private float AutoRotationSpeed;
  
    /// <summary>
    /// Load pipeline: entries wait in ListNeedLoad, move to ListLoading once their AsyncLoad is
    /// created, and leave it when their object is placed.
    /// </summary>
    [NonSerialized] public List<PrefabInfo> ListNeedLoad = new List<PrefabInfo>();
    [NonSerialized] public List<PrefabInfo> ListLoading = new List<PrefabInfo>();
    /// <summary>
    /// updateList is what the arrow buttons browse; updateListPerfTest holds every entry sorted by
    /// triangle count and backs the perf-test dropdown by index.
    /// </summary>
    [NonSerialized] private List<PrefabInfo> updateList = new List<PrefabInfo>();
    [NonSerialized] private List<PrefabInfo> updateListPerfTest = new List<PrefabInfo>();
    [NonSerialized] public int indexNeedLoad;

    [NonSerialized] private Transform HolderTransform;


    private float CurvatureStrength = 0;
    private float CurvatureSpeed = 0;

    [NonSerialized] private PrefabInfo ActivePrefab;

    private bool StartDone;

    [NonSerialized] public float CoinMaterialAnimationElapsed = 0f;
    [NonSerialized] public Material CoinMaterial;

    [NonSerialized] public Material gpuPressureMaterial;
    [NonSerialized] public Mesh gpuPressureMesh;
    private Transform perfTestPrefab = null;
    private Vector3 Terrain2DefaultPos;

    [NonSerialized] public int cpuPressureMicros = 0;
    [NonSerialized] public int gpuPressureVerts = 0;
    [NonSerialized] public int maxLoadsPerFrame = 10;
    private PerfTestPositionMode perfTestPositionMode = PerfTestPositionMode.LinearSpaced;

    /// <summary>
    /// Despite the name, this is the number of items per column in PositionPerfTestInstances, where
    /// every multiple of it starts a new column.
    /// </summary>
    private int perfTestCountColumns = 50;

    [NonSerialized] public MeshCombinerFenvaza MeshCombiner;

    [NonSerialized] public Vector3 mainCameraPos;


    private int perfTestCountItems = 500;

    // Use long instead of int for big numbers
    private long cpuPressureCounter = 0;
    private Transform perfTestInstance = null;
    private List<Transform> perfTestClones = new List<Transform>();
    private Stopwatch stopwatch = new Stopwatch();

    /// <summary>
    /// While true, the arrow buttons change the selection without rebuilding the perf-test grid.
    /// </summary>
    private bool renderTexturePerfTestOngoing = false;

    private enum PerfTestPositionMode { LinearSpaced, GroupedSameZPos, COUNT };

    [Serializable]
    public class ListInfo
    {
        public string Name;
        public List<PrefabInfo> ListPrefabs;
    }

    /// <summary>
    /// One previewable model; AsyncLoad, Instance and InstantiatePos are filled at runtime and are
    /// not serialized.
    /// </summary>
    [Serializable]
    public class PrefabInfo
    {
        public string Path;
        public string Name;
        public string ModifiedDate;
        public string ExtraText;
        public Vector3 Position;
        public float BoundsLeft;
        public float BoundsRight;
        public int CountTris;
        public int CountVerts;
        [NonSerialized] public AsyncLoad AsyncLoad;
        [NonSerialized] public Transform Instance;
        [NonSerialized] public Vector3 InstantiatePos;
    }

    private void Awake()
    {
        Instance = this;

            // Dynamic camera position: mayY = longest column length (hardcoded fallback)
            float mayY = 8f;  // Default fallback
            // Uses the last entry of the first list in its serialized order, because the sorting
            // happens further down. Bounds -3 and 5 give a height of 8.
            if (ListInfos != null && ListInfos.Count > 0 && ListInfos[0].ListPrefabs != null && ListInfos[0].ListPrefabs.Count > 0)
            {
                PrefabInfo longestPrefab = ListInfos[0].ListPrefabs[ListInfos[0].ListPrefabs.Count - 1];
                mayY = Mathf.Abs(longestPrefab.BoundsRight - longestPrefab.BoundsLeft);  // Column length
                Debug.Log($"ModelPreview: Dynamic camera - longest column '{longestPrefab.Name}' length = {mayY}.");
            }
            else
            {
                Debug.LogWarning("ModelPreview: Dynamic camera - No data yet; using fallback mayY = 8.");
            }

            // Apply to Terrain2
            if (Terrain2 != null)
            {
                // The same vector seeds DefaultCameraPos, mainCameraPos and Terrain2DefaultPos, so
                // MoveTerrain clamps around this height.
                DefaultCameraPos = new Vector3(0f, mayY, 0f);  // X=0 center, Y=mayY height
                mainCameraPos = DefaultCameraPos;  // Sync curvature center with visuals for dynamic length
                Terrain2.localPosition = mainCameraPos;
                Terrain2DefaultPos = mainCameraPos;  // Update for focus reset
                Debug.Log($"ModelPreview: Terrain2 dynamic pos set to {mainCameraPos} (above count 0 fist, mayY={mayY}).");
            }
            else
            {
                Debug.LogWarning("ModelPreview: Terrain2 not assigned - check prefab links.");
            }

        UiTerrainToggle.isOn = true;
        // The three lists start with the same entries, so a new load order, browse order and
        // perf-test order all begin at the lowest triangle count.
        foreach (ListInfo i in ListInfos)
        {
            ListNeedLoad.AddRange(i.ListPrefabs);
            updateList.AddRange(i.ListPrefabs);
            updateListPerfTest.AddRange(i.ListPrefabs);
        }

        ListNeedLoad = ListNeedLoad.OrderBy(x => x.CountTris).ToList();
        updateList = updateList.OrderBy(x => x.CountTris).ToList();
        updateListPerfTest = updateListPerfTest.OrderBy(x => x.CountTris).ToList();

        // Needs at least one prefab across all lists, or this index throws.
        UpdateText(updateList[0]);

        CoinMaterial = new Material(Shader.Find("Universal Render Pipeline/Lit"));

        gpuPressureMaterial = new Material(Shader.Find("Universal Render Pipeline/Lit"));

        List<Vector3> verts = new List<Vector3>();
        List<int> indices = new List<int>();
        // Each unit of gpuPressureVerts adds one triangle of three random points inside the unit
        // sphere, so 100 gives 300 vertices. With the field still at its initial 0, the mesh
        // starts empty.
        for (int i = 0; i < gpuPressureVerts; i++)
        {
            Vector3 v1 = Random.insideUnitSphere;
            Vector3 v2 = Random.insideUnitSphere;
            Vector3 v3 = Random.insideUnitSphere;

            verts.Add(v1);
            verts.Add(v2);
            verts.Add(v3);

            int startIndex = verts.Count - 3;
            indices.Add(startIndex);
            indices.Add(startIndex + 1);
            indices.Add(startIndex + 2);
        }

        gpuPressureMesh = new Mesh();
        gpuPressureMesh.SetVertices(verts);
        gpuPressureMesh.SetIndices(indices, MeshTopology.Triangles, 0);

            // Terrain: off; Terrain2: on if toggled
            if (Terrain != null)  Terrain.gameObject.SetActive(false);    // Terrain off
            if (Terrain2 != null && UiTerrainToggle != null) Terrain2.gameObject.SetActive(UiTerrainToggle.isOn);

            if (Terrain2 != null)
            {
                // The rotated holder is the child named "Holder", or Terrain2 itself when there is
                // none; Update compares the two to avoid rotating Terrain2 twice.
                HolderTransform = Terrain2.Find("Holder");
                if (HolderTransform == null)  HolderTransform = Terrain2;
            }

            if (Terrain2 != null)  Terrain2.localPosition = Terrain2DefaultPos;
            if (HolderTransform != null)  HolderTransform.localPosition = Vector3.zero;
    }

    private void Start()
    {
        gpuPressureMaterial.color = Color.green;
        foreach (ListInfo i in ListInfos)
        {
            // Start appends options after any options the dropdown already has, and SelectList
            // offsets by one to match.
            DropdownElement.options.Add(new Dropdown.OptionData(i.Name));
        }
        DropdownElement.onValueChanged.AddListener(SelectList);

        SliderElement.onValueChanged.AddListener(SliderValueChanged);
        perfTestIndexDropdown.AddOptions(updateListPerfTest.Select(x => x.Name).ToList());
    }

        private void Update()
        {
            // FPS visual update
            framesFps++;
            elapsedFps += Time.deltaTime;
            // The readout is the average over 31 frames; for example, 31 frames in 0.5 s shows 62.
            if (framesFps > 30)
            {
                if (fpsText)
                    fpsText.text = "FPS: " + Math.Round((decimal)(framesFps / elapsedFps), 2);
                elapsedFps = 0;
                framesFps = 0;
            }

            // Starts at most one load per frame, always from the front of ListNeedLoad, which
            // keeps the ascending-triangle order.
            int newPrefabIndex = CheckStartNewLoad(); 
            if (newPrefabIndex != -1)
            {
                PrefabInfo info = ListNeedLoad[newPrefabIndex];
                info.AsyncLoad = new AsyncLoad(info.Path);
                ListNeedLoad.RemoveAt(newPrefabIndex);

                ListLoading.Add(info);
            }


            // Places at most one finished load per frame; the rest wait for later frames.
            int instantiateIndex = CheckCanInstantiate();
            if (instantiateIndex != -1)
            {
                PrefabInfo info = ListLoading[instantiateIndex];
                InstantiatePrefab(info);
                ListLoading.RemoveAt(instantiateIndex);
            }

            if (UiTerrainToggle.isOn)
                UpdateCurvature();
             
            // Auto rotation on holder and terrain
            AutoRotationSpeed = UiAutoRotation.value;
            // The step is scaled by deltaTime, so the slider value reads as degrees per second
            // around Y.
            HolderTransform.Rotate(new Vector3(0, AutoRotationSpeed * Time.deltaTime, 0));
            if (HolderTransform != Terrain2)
                Terrain2.Rotate(new Vector3(0, AutoRotationSpeed * Time.deltaTime, 0));
        } // update

    public bool AllLoadsDone()
    {
        return ListNeedLoad.Count == 0 && ListLoading.Count == 0;
    }
    
    /// <summary>
    /// Option 0 combines all lists; option k maps to ListInfos[k-1]. OrderBy builds a new list, so
    /// the ListInfo's own list keeps its order.
    /// </summary>
    public void SelectList(int index)
    {
        if (index == 0)
            SelectEverything();
        else
            updateList = ListInfos[index - 1].ListPrefabs;

        updateList = updateList.OrderBy(x => x.CountTris).ToList();
        if (updateList.Count > 0)
        {
            ActivePrefab = updateList[0];
            UpdateText(ActivePrefab);
        }
    }

    private void SelectEverything()
    {
        updateList = ListInfos.SelectMany(x => x.ListPrefabs).ToList();
    }

    /// <summary>
    /// Never returns 0; equal counts give -1.
    /// </summary>
    private static int CompareFunc_PrefabInfo(PrefabInfo p1, PrefabInfo p2)
    {
        return p1.CountTris <= p2.CountTris ? -1 : 1;
    }

    /// <summary>
    /// Browses updateList while it has entries; only when it is empty does the perf-test list take
    /// over and rebuild the grid around the new entry.
    /// </summary>
    public void ButtonLeft()
    {
        if (updateList.Count > 0)
        {
            int index = updateList.IndexOf(ActivePrefab);
            // IndexOf gives -1 when ActivePrefab is not in the list, and then nothing changes
            // here.
            if (index > 0)
            {
                ActivePrefab = updateList[index - 1];
                UpdateText(ActivePrefab);
            }
        }
        else if (updateListPerfTest.Count > 0)
        {
            int index = updateListPerfTest.IndexOf(ActivePrefab);
            if (index > 0)
            {
                ActivePrefab = updateListPerfTest[index - 1];
                UpdateText(ActivePrefab);
            }

            if (!renderTexturePerfTestOngoing)
                DoPerfTest(ActivePrefab.AsyncLoad.InstantiatedObject.transform);
        }
    }

    public void ButtonRight()
    {
        if (updateList.Count > 0)
        {
            // Move right
            int index = updateList.IndexOf(ActivePrefab);
            // When ActivePrefab is not in the list, IndexOf's -1 passes this test and selects
            // index 0.
            if (index < updateList.Count - 1)
            {
                ActivePrefab = updateList[index + 1];
                UpdateText(ActivePrefab);
            }
        } 
        else if (updateListPerfTest.Count > 0)
        {
            // Move right
            int index = updateListPerfTest.IndexOf(ActivePrefab);
            if (index < updateListPerfTest.Count - 1)
            {
                ActivePrefab = updateListPerfTest[index + 1];
                UpdateText(ActivePrefab);
            }

            // At the last entry the selection stays the same, and DoPerfTest then returns false
            // without rebuilding.
            if (!renderTexturePerfTestOngoing)
                DoPerfTest(ActivePrefab.AsyncLoad.InstantiatedObject.transform);
        }
    }

    public void SliderValueChanged(float val)
    {
    }

    private void MoveTerrain(float posx)
    {
        // The X offset is clamped to [2, 20]; with a default X of 0, an offset of 25 gives 20.
        float newX = Terrain2DefaultPos.x + posx;
        newX = Mathf.Clamp(newX, 2, 20);
        Vector3 pos = Terrain2DefaultPos;
        pos.x = newX;
        Terrain2.localPosition = pos;
    }

    public void Zoom(float value)
    {
        float multiplier = ZoomSensitivity;
        // The multiplier doubles when the pointer is within 50 pixels of any screen edge.
        if (Input.mousePosition.x < 50 || Input.mousePosition.y < 50 ||
            Input.mousePosition.x > Screen.width - 50 || Input.mousePosition.y > Screen.height - 50)
        {
            multiplier = ZoomSensitivity * 2;
        }

        MoveCamera(new Vector3(value * multiplier, 0, 0));
    }

    public void MoveCamera(Vector3 movedWorld)
    {
        Vector3 pos = Terrain2.localPosition;
        // Positive X movement slides the terrain the opposite way, giving a camera-pan feel.
        pos.x -= movedWorld.x;
        Terrain2.localPosition = pos;
    }

    public void ResetRotation()
    {
        HolderTransform.localRotation = Quaternion.Euler(0, 0, 0);
    }

    private int CheckStartNewLoad()
    {
        if (ListNeedLoad.Count == 0)
        {
            return -1;
        }

        // Allows a new load while at most two are in flight, so up to three run at once.
        if (ListLoading.Count > 2)  // Hardcoded
        {
            return -1;
        }

        return 0;
    }

    private int CheckCanInstantiate()
    {
        if (ListLoading.Count == 0)
        {
            return -1;
        }

        // Scans in order and stops with -1 at the first entry without an AsyncLoad, even if a
        // later one has finished.
        for (int i = 0; i < ListLoading.Count; i++)
        {
            if (ListLoading[i].AsyncLoad == null)
            {
                return -1;
            }

            if (ListLoading[i].AsyncLoad.IsDone())
            {
                return i;
            }
        }

        return -1;
    }

    private void InstantiatePrefab(PrefabInfo info)
    {
        // The object is already created by AsyncLoad; this only records its transform and moves
        // it.
        info.Instance = info.AsyncLoad.InstantiatedObject.transform;
        info.Instance.position = info.InstantiatePos;
    }

    private void UpdateText(PrefabInfo info)
    {
        NpaDebugFenvaza.ActuallyUpdateDebugText(info);
    }

    public void ButtonClicked_Options()
    {
        // The button is turned -90 degrees when the panel opens and 90 degrees when it closes.
        bool onOptions = !Options.gameObject.activeSelf;

        if (onOptions)
        {
            OptionsButton.localRotation = Quaternion.Euler(0, 0, -90);
            Options.gameObject.SetActive(true);
        }
        else
        {
            OptionsButton.localRotation = Quaternion.Euler(0, 0, 90);
            Options.gameObject.SetActive(false);
        }
    }

    public void OptionsChanged()
    {
        UpdateCurvature();
    }

    private void UpdateCurvature()
    {
        // The slider is offset by 800, so a value of 1000 gives a strength of 200.
        float speed = UiCurvatureSpeed.value - 800f;

        CurvatureStrength = speed;
    }

    private void OnDestroy()
    {
        if (gpuPressureMesh != null)
        {
            Object.Destroy(gpuPressureMesh);
        }
    }

    public void TogglePerfTestVisible()
    {
        perfTestHolder.gameObject.SetActive(!perfTestHolder.gameObject.activeSelf);
        // Reads the new state, so the browsing UI is hidden exactly while the perf-test panel is
        // shown.
        SetNonPerfUiVisibility(!perfTestHolder.gameObject.activeSelf);
    }

    private void SetNonPerfUiVisibility(bool visible)
    {
        DropdownElement.gameObject.SetActive(visible);
        SliderElement.gameObject.SetActive(visible);
    }

    public void OnValueChanged_perfTestIndex(int index)
    {
        // Ignored until every load has finished, because DoPerfTest reads
        // AsyncLoad.InstantiatedObject.
        if (ListNeedLoad.Count > 0 || ListLoading.Count > 0)
        {
            return;
        }

        DestroyPerfTest();

        ActivePrefab = updateListPerfTest[index];

        UpdateText(updateListPerfTest[index]);

        // Must run after load done.
        DoPerfTest(ActivePrefab.AsyncLoad.InstantiatedObject.transform);
    }

    public void OnValueChanged_gpuPressure(string sval)
    {
        // Empty input counts as 0; other non-numeric text makes int.Parse throw.
        if (string.IsNullOrWhiteSpace(sval))
        {
            sval = "0";
        }

        int newGpuPressure = int.Parse(sval);
        if (newGpuPressure != gpuPressureVerts)
        {
            if (perfTestPrefab != null)
            {
                // User is asking for a new gpu pressure. Since it rebuilds the Mesh, there's a problem when the
                // mesh is referenced in the old perf test scene. Unity crashes inside DrawSingle. So let's remove the previous
                // scene and reshow it.
                DestroyPerfTest();
            }

            gpuPressureVerts = newGpuPressure;
            gpuPressureMaterial.color = Color.yellow;

            List<Vector3> verts = new List<Vector3>();
            List<int> indices = new List<int>();
            // Builds the same triangle soup as in Awake, with indices computed directly as i * 3.
            for (int i = 0; i < gpuPressureVerts; i++)
            {
                Vector3 v1 = Random.insideUnitSphere;
                Vector3 v2 = Random.insideUnitSphere;
                Vector3 v3 = Random.insideUnitSphere;

                verts.Add(v1);
                verts.Add(v2);
                verts.Add(v3);

                int startIndex = (i * 3);
                indices.Add(startIndex);
                indices.Add(startIndex + 1);
                indices.Add(startIndex + 2);
            }

            gpuPressureMesh = new Mesh();
            gpuPressureMesh.SetVertices(verts, 0, verts.Count);
            gpuPressureMesh.SetIndices(indices, MeshTopology.Triangles, 0);

            // The true argument also includes inactive children, and every skinned renderer of the
            // first perf-test entry gets the new mesh.
            SkinnedMeshRenderer[] renderers = updateListPerfTest[0].AsyncLoad.InstantiatedObject.GetComponentsInChildren<SkinnedMeshRenderer>(true);
            foreach (var r in renderers)
            {
                r.sharedMesh = gpuPressureMesh;
            }

            // Rebuilds the grid from entry 0 so the clones pick up the replaced mesh.
            OnValueChanged_perfTestIndex(0);
        }
    }

    private void DestroyPerfTest()
    {
        // Also resets the perf-test dropdown to its first entry.
        perfTestIndexDropdown.value = 0;

        if (perfTestPrefab != null)
        {
            // Only the reference is dropped; the loaded source object itself is not destroyed.
            perfTestPrefab = null;
        }

        if (perfTestInstance != null)
        {
            Destroy(perfTestInstance.gameObject);
            perfTestInstance = null;
        }

        foreach (Transform clone in perfTestClones)
        {
            // The null check skips clones already destroyed elsewhere.
            if (clone != null)
                Destroy(clone.gameObject);
        }
        perfTestClones.Clear();
    }

    private bool DoPerfTest(Transform prefab)
    {
        if (prefab == null)
        {
            return false;
        }

        // Returns false for a null or already shown source, leaving the current grid in place.
        if (perfTestPrefab == prefab)
        {
            return false;
        }

        DestroyPerfTest();

        perfTestPrefab = prefab;
        perfTestInstance = Object.Instantiate(perfTestPrefab);
        perfTestInstance.gameObject.name = perfTestPrefab.name;

        PositionPerfTestInstances();

        return true;
    }

    private void PositionPerfTestInstances()
    {
        int currentCount = perfTestCountColumns;

        // The AnimationPositioner components are removed from the grid's first instance.
        var positioners = perfTestInstance.GetComponentsInChildren<AnimationPositioner>();
        for (int i = 0; i < positioners.Length; i++)
        {
            Object.Destroy(positioners[i]);
        }

        // LinearSpaced uses a column gap of 9; GroupedSameZPos uses 20 and keeps every item at Z
        // 28.
        float gap = (perfTestPositionMode == PerfTestPositionMode.LinearSpaced) ? 9f : 20f;

        int columnIndex = 0;
        for (int i = 0; i < perfTestCountItems; i++)
        {
            Vector3 pos;
            if (perfTestPositionMode == PerfTestPositionMode.LinearSpaced)
            {
                // Y steps down by the gap per column, with a 130 lift when a column holds 40
                // items. In each column only the last item sits at Z -28. With 50 per column, i =
                // 49 lands at (0, 0, -28) and i = 50 at (0, -9, 28).
                pos = new Vector3(
                    0,
                    (-gap * columnIndex) + (currentCount == 40 ? 130 : 0),
                    ((i + 1) % currentCount == 0) ? -28 : 28);
            }
            else
            {
                pos = new Vector3(
                    0,
                    (-gap * columnIndex),
                    28);
            }

            if ((i + 1) % currentCount == 0)
            {
                columnIndex++;
            }

            // The first position reuses perfTestInstance, so 500 items give one instance plus 499
            // clones.
            if (i == 0)
            {
                perfTestInstance.position = pos;
            }
            else
            {
                Transform instanceTestObject = Object.Instantiate(perfTestInstance);
                instanceTestObject.position = pos;
                perfTestClones.Add(instanceTestObject);
            }
        }
    }
    
    public void OnClick_PerfTestRenderTexture()
    {
        // Rebuilds the grid from the first entry in grouped mode before starting the timed
        // renders.
        perfTestPositionMode = PerfTestPositionMode.GroupedSameZPos;
        DestroyPerfTest();
        if (updateListPerfTest.Count > 0)
        {
            DoPerfTest(updateListPerfTest[0].AsyncLoad.InstantiatedObject.transform);
        }

        StartCoroutine(RenderTexturePerfTest(200));
    }

    private IEnumerator RenderTexturePerfTest(int count)
    {
        // On bad input, the coroutine exits before setting renderTexturePerfTestOngoing, so the
        // buttons stay unaffected.
        if (!int.TryParse(perfTestRenderTextureCountInputField.text, out int targetRenderTextures))
        {
            Debug.LogError($"{nameof(targetRenderTextures)} is not a number: [{perfTestRenderTextureCountInputField.text}]");
            yield break;
        }

        renderTexturePerfTestOngoing = true;

        List<RenderTexture> renderTextures = new List<RenderTexture>();
        for (int i = 0; i < targetRenderTextures; ++i)
        {
            // Each texture is 1024x768 in float ARGB with a 24-bit depth buffer; four textures
            // over 200 passes make 800 renders.
            RenderTexture rt = new RenderTexture(1024, 768, 24, RenderTextureFormat.ARGBFloat);
            renderTextures.Add(rt);
        }

        Camera camera = Camera.main;
        if (camera == null)
        {
            Camera[] cameras = Object.FindObjectsByType<Camera>(FindObjectsSortMode.None);
            if (cameras.Length > 0)
            {
                camera = cameras[0];
            }
            else
            {
                Debug.LogError("ERROR: No cameras found in the scene");
            }
        }

        // Each pass advances the selection, renders the camera once into every texture, then
        // yields one frame.
        for (int i = 0; i < count; ++i)
        {
            ButtonRight();
            stopwatch.Restart();
            foreach (var rt in renderTextures)
            {
                camera.targetTexture = rt;
                camera.Render();
            }

            stopwatch.Stop();

            // Clearing the target texture returns the camera to rendering on screen between
            // passes.
            camera.targetTexture = null;
            yield return null;
        }

        foreach (var rt in renderTextures)
        {
            rt.Release();
            Object.Destroy(rt);
        }

        Debug.Log("RenderTexture PerfTest finished");
        // Meshes are combined after the textures are freed, and one frame passes before the
        // browsing state is restored.
        MeshCombiner.Combine();
        yield return null;

        SelectList(0);
        SetNonPerfUiVisibility(true);
        renderTexturePerfTestOngoing = false;
        Debug.Log("RenderTexturePerfTest Ongoing: " + renderTexturePerfTestOngoing);
    }

    public void OnClick_TogglePositioning()
    {
        // Cycles through the modes before COUNT, wrapping LinearSpaced to GroupedSameZPos and
        // back.
        perfTestPositionMode = (PerfTestPositionMode)((((int)perfTestPositionMode) + 1) % (int)PerfTestPositionMode.COUNT);

        DestroyPerfTest();
        if (updateListPerfTest.Count > 0)
        {
            DoPerfTest(updateListPerfTest[0].AsyncLoad.InstantiatedObject.transform);
        }
    }

    public void OnClick_PerfTestCombineObjects()
    {
        MeshCombiner.Combine();
    }

    public void OnClick_SetShaderLod()
    {
        // Non-numeric text makes int.Parse throw. The value caps shader LOD globally, and the grid
        // is then rebuilt from entry 0.
        int newShaderMaxLod = int.Parse(perfTestShaderMaxLodInputField.text);

        Shader.globalMaximumLOD = newShaderMaxLod;

        OnValueChanged_perfTestIndex(0);
    }
}
