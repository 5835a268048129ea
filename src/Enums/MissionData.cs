/*
 * Declares the data shapes used around missions, shop and upgrade screens, accessories and editor
 * tooling: plain serializable records, ScriptableObject assets and MonoBehaviour components whose
 * public fields are set in the Unity inspector. The only logic is in MissionSaveData_V2, whose
 * state and star values are worked out through GetState and GetStar each time they are read. The
 * Enums namespace at the end holds accessory types and bit flags.
 */
using System;
using System.Diagnostics;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// CreateAssetMenu adds this type to the editor's Create menu, so instances live as asset files.
/// </summary>
[CreateAssetMenu]
public class ObjectModelInfoAsset : ScriptableObject
{
    public Vector3 localBottomCenter_absolute;
    public Vector3 modelSize_absolute;
}

public class PhysicsTestGizmo : MonoBehaviour
{
    public bool previewRay;
    public bool do_raycast;
    public LayerMask layerMask;
    public bool hitTriggers;
    public float rayLength;
    public float previewHitCrossLength;
    public bool do_collidersIntersect;
    public bool do_colCenterInsideOtherCol;
    public bool do_moveTargetTransform;
    public bool do_physicsSyncTransforms;
    public bool do_autoMoveTransformUpAndDown;
    public Collider col1;
    public Collider col2;
    public Transform targetTransform;
    public Vector3 move;
    public Vector3 previousHitsChecksum;
    private int needRepaint;
    private int repaintTimer;
    /// <summary>
    /// NonSerialized keeps this flag out of Unity serialization, so it starts false in every new
    /// instance.
    /// </summary>
    [NonSerialized]
    private bool updateRegistered;
    private Stopwatch stopwatch;
}

public class RewardTemplate : MonoBehaviour
{
    public Image RewardBGImage;
    public Image RewardImage;
    public TextMeshProUGUI RewardAmountText;
}

/// <summary>
/// Values rise in the order a mission moves through, from 0 for LOCKED to 4 for CLAIMED.
/// </summary>
public enum MissionState
{
    LOCKED = 0,
    UNLOCKED = 1,
    INPROGRESS = 2,
    CLEARED = 3,
    CLAIMED = 4,
}

[Serializable]
public partial class MissionSaveData_V2
{
    public string ID;
    /// <summary>
    /// These two are properties, so Unity's serializer stores only the fields ID, PlayedTime and
    /// DeathCount; state and star are recomputed on each read.
    /// </summary>
    public MissionState state => GetState();
    public int CurrentStar => GetStar();
    public int PlayedTime;
    public int DeathCount;
}

/// <summary>
/// As a struct, each copy or assignment duplicates Target and Difficulty rather than sharing them.
/// </summary>
[Serializable]
public struct ObjectiveProgress
{
    public float Target;
    public Enums.BlockDifficulty Difficulty;
}

[Serializable]
public class MovementSettings
{
    public MovementPattern MovementPattern;
    public MovementPatternController.MovementStyle MovementStyle;
    public float MovementSpeed;
    public float JumpSpeed;
    public float JumpHeight;
    public float JumpDistance;
    public float JumpInterval;
}

[Serializable]
public class SpritesLinkerAsset : ScriptableObject
{
    public Sprite[] LoadedImages;
}

[CreateAssetMenu]
public class SwappableBodyPartsModelAsset : ScriptableObject
{
    [Serializable]
    public struct NamedCurve
    {
        public string Name;
        public AnimationCurve Curve;
    }
}

public class RuntimeStaticBatchGroup : MonoBehaviour
{
    /// <summary>
    /// Each group holds its own array of transforms, so one component can carry several separate
    /// batches.
    /// </summary>
    public StaticBatchGroup[] groups;

    [Serializable]
    public struct StaticBatchGroup
    {
        public Transform[] objects;
    }
}

public class ShaderValuesSetter : MonoBehaviour
{
    public Vector4 ShakeStrength;
    public Vector4 ShakeFrequency;
    public Vector4 AnimatedLights;
}

[Serializable]
public class SiteExtraAssets : ScriptableObject
{
    public Material terrainMaterial;
}

public class ShopItemTemplate : MonoBehaviour
{
    public InputListener BGImage;
    public TextMeshProUGUI ItemNameText;
    public TextMeshProUGUI OfferDescriptionText;
    public TextMeshProUGUI AmountText;
    public Image Image;
    public Image SecondImage;
    public RectTransform ValueStamp;
    public TextMeshProUGUI ValueStampText;
    public InputListener BuyButton;
    public TextMeshProUGUI BuyButtonText;
    public Image BuyButtonItemImage;
    public RectTransform ItemTimerLayout;
    public TextMeshProUGUI TimerLayoutText;
    public Animation BuyButtonAnim;
    /// <summary>
    /// Neither flag is saved or shown in the inspector; both reset to false whenever the component
    /// is created or reloaded.
    /// </summary>
    [NonSerialized]
    public bool offeritem;
    [NonSerialized]
    public bool freeItem;
}

/// <summary>
/// As a PropertyAttribute it can be placed on serialized fields, carrying Scale as its only data.
/// </summary>
public class ScaledFloatAttribute : PropertyAttribute
{
    public float Scale;
}

public class PowerUpUpgradeTemplate : MonoBehaviour
{
    public Image PowerUpIcon;
    public RectTransform PowerUpStatsIndicator;
    public InputListener PowerUpUpgradeButton;
    public Image PowerUpTokenImage;
    public TextMeshProUGUI PowerUpUpgradeButtonText;
    public Image LockImage;
    public RectTransform Tip_UpgradePowerUp;
}

public class ScreenCaptureBase : MonoBehaviour
{
    [Serializable]
    public struct ScreenCaptureRun
    {
        public bool enabled;
        public ScreenCapture.RunType runType;
        public string language;
    }
}

public class VersionInfo : ScriptableObject
{
    public string Version;
    public string Buildnumber;
    public int todaynumber;
    public int todaybuild;
}

namespace Enums
{
    /// <summary>
    /// Each value is its own bit, so flags combine: HideAntenna | RemoveEyes gives 2 + 16 = 18. The
    /// byte base caps the type at eight bits.
    /// </summary>
    [Flags]
    public enum AccessoryAppearanceFlags : byte
    {
        None = 0,
        HideAntenna = 2,
        HideHeadAccessory = 4,
        RemoveEyelids = 8,
        RemoveEyes = 16,
        FreezeEyelidMotion = 32,
    }

    [Flags]
    public enum AccessoryMechanicFlags
    {
        None = 0,
        Glide = 2,
        Placeholder = 4,
    }

    public enum AccessoryType : byte
    {
        None = 0,
        Cape = 1,
        Light_Helmet = 2,
        Sunglasses = 3,
        Gas_Mask = 4,
        Crown = 5,
        Aeon_Visor = 6,
        Fire_Nom = 7,
        Earth_Nom = 8,
        Ice_Nom = 9,
        Wind_Nom = 10,
        Om_Nom_X = 11,
        /// <summary>
        /// COUNT equals the number of members above it, None included (0 through 11).
        /// </summary>
        COUNT = 12,
    }
}
