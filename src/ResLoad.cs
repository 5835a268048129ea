using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Enums;
using UnityEngine;
using UnityEngine.Networking;
using Application = UnityEngine.Device.Application;

public class ResLoad : ResLoadBase {
    [NonSerialized] public bool FirstLoadDone = false;

    [NonSerialized] public Dictionary<Prirarix.Base.GLOBALTYPE, Prirarix.Skills.ItemAsset> ItemAssetsDict;
    [NonSerialized] public List<Prirarix.Skills.ItemAsset> ItemAssetsList;

    // INPUTS
    public SpritesLinkerAsset spritesLinkerAsset;
    public CharacterInfoAsset characterInfoAsset;
    public LaneObjectInfoAsset laneObjectInfoAsset;
    public ThemeInfoAsset themeInfoAsset;
    public Multiplayer multiplayer;
    public RacesAsset races;
    public TrophyRoadAsset trophyRoad;
    public CurrenciesAsset currenciesAsset;
    public AccessoriesAsset accessoriesAsset;
    public RuntimeTextureAtlaser runtimeTextureAtlaser;

    public MissionListing[]                        allMissionConfig;
    public Dictionary<string, MissionListing[]>    MissionConfigBySet;
    public BlockConfig[]                           allBlockConfig;
    public BossInfo[]                              allBossInfo;

    Prirarix.Collections.Int16SmallDictionary<Dictionary<uint, Transform>>   DictSiteToDictNonObstaclePrefab;
    Dictionary<Enums.Site, Dictionary<string, Transform>>                  DictSiteToDictLaneObjectPrefab;
    Prirarix.Collections.Int16SmallDictionary<Prirarix.Collections.Array<Transform>> DictToTerrainPiecePrefab;
    Prirarix.Collections.Int16SmallDictionary<Prirarix.Collections.Array<Transform>> DictToLanePartPrefab;
    Prirarix.Collections.Int16SmallDictionary<Dictionary<short, Transform>>  DictToDictPropPrefab;

    [NonSerialized] public Prirarix.Collections.Int16SmallDictionary<Prirarix.Collections.Array<Transform>>    DictToCollectablePrefabArray;
    Prirarix.Collections.Int16SmallDictionary<Transform>                                                     DictEffectPrefabs;
    [NonSerialized] public SiteTemplate[]                                                                  SiteTemplates;

    [SerializeField] AudioBaseAsset audioBase;

    // OUTPUTS
    public Dictionary<int, AudioClip> soundEffectClips;

    public enum DataTextures {
        None,
        Icon_Cust_Outfit_01,
        Icon_Cust_Outfit_02,
        Icon_Cust_Outfit_03,
        Icon_Cust_Outfit_04,
        Icon_Cust_Outfit_05,
        Icon_Cust_Outfit_06,
        Icon_Cust_Outfit_07,
        Icon_Cust_Outfit_08,
        Icon_Cust_Outfit_09,
        Icon_Cust_Outfit_10,
        Icon_Cust_Outfit_11,
        Icon_Cust_Outfit_12,
        Icon_Cust_Accessory_03,
        Icon_Cust_Accessory_05,
        Icon_Cust_Accessory_06,
        Icon_Cust_Accessory_07,
        Icon_Cust_Accessory_08,
        Icon_Cust_Accessory_09,
        Icon_Cust_Accessory_10,
        Icon_Cust_Accessory_11,
        Icon_Cust_Accessory_12,
        Icon_Cust_Accessory_13,
        Icon_Cust_Accessory_14,
        Icon_Cust_Accessory_15,
        Icon_Cust_Eyes_01,
        Icon_Cust_Eyes_02,
        Icon_Cust_Eyes_03,
        Icon_Cust_Eyes_04,
        Icon_Cust_Eyes_05,
        Icon_Cust_Eyes_06,
        Icon_Cust_Eyes_07,
        Icon_Cust_Eyes_08,
        Icon_Cust_Eyes_09,
        Icon_Cust_Eyes_10,
        Icon_Cust_Eyes_11,
        Icon_Cust_Eyes_12,
        Icon_Cust_Eyes_13,
        Icon_Cust_Eyes_14,
        Icon_Cust_Glove_01,
        Icon_Cust_Glove_02,
        Icon_Cust_Glove_03,
        Icon_Cust_Glove_04,
        Icon_Cust_Glove_05,
        Icon_Cust_Glove_06,
        Icon_Cust_Glove_07,
        Icon_Cust_Glove_08,
        Icon_Cust_Shoe_01,
        Icon_Cust_Shoe_02,
        Icon_Cust_Shoe_03,
        Icon_Cust_Shoe_04,
        Icon_Cust_Shoe_05,
        Icon_Cust_Shoe_06,
        Icon_Cust_Shoe_07,
        Icon_Cust_Shoe_08,
        Icon_Cust_Teeth_01,
        Icon_Cust_Teeth_02,
        Icon_Cust_Teeth_03,
        Icon_Cust_Teeth_04,
        Icon_Cust_Teeth_05,
        Icon_Cust_Teeth_06,
        Icon_Cust_Teeth_07,
        Icon_Cust_Teeth_08,
        Icon_Cust_Teeth_09,
        Icon_Cust_Teeth_10,
        Icon_Cust_Teeth_11,
        Icon_Cust_Teeth_12,
        Icon_Cust_Antenna_01,
        Icon_Cust_Antenna_02,
        Icon_Cust_Antenna_03,
        Icon_Cust_Antenna_04,
        Icon_Cust_Antenna_05,
        Icon_Cust_Antenna_06,
        Icon_Cust_Antenna_07,
        Icon_Cust_Antenna_08,
        Icon_Cust_Win_01,
        Icon_Cust_Win_02,
        Icon_Cust_Win_03,
        Icon_Cust_Win_04,
        Icon_Cust_Win_05,
        Icon_Cust_Accessory_04,
    }

    #region AWAKE/START/UPDATE

    protected override void Awake() {
        if(instance == null) {
            DontDestroyOnLoad(gameObject);
            base.Awake();

            instance = this;
            StartCoroutine(FirstLoad());

        } else {
            Destroy(this);
        }
    }

    void Start() {
#if UNITY_EDITOR
        Instance.Initialize();
#endif
    }

void Update () 
{

}

    #endregion

    public enum LoadedImages {
        None,
        GreenIndicator,
        YellowIndicator,

        COUNT
    }

    protected override void OverrideAssetNotification(string assetName, string result) {
    }

    #region sprite access

    public static Sprite GetLoadedImage(LoadedImages imageName) {
        if(instance != null) {
            return instance._getLoadedImage(imageName);
        }
        return null;
    }
    
    public static Sprite GetLoadedImage(string imageName) {
        if(instance != null) {
            Sprite result = null;
            if(GameController.Instance.currentlyLoadedImages.TryGetValue(imageName, out result)) {
                return result;
            }
        }
        return null;
    }

    public MissionListing FindMissionConfigByID(string id) {
        for(int i = 0; i < allMissionConfig.Length; i++) {
            var missionConfig = allMissionConfig[i];
            if(missionConfig.ID == id) {
                return missionConfig;
            }
        }
        Debug.LogWarning("mission config not found = " + id);
        return null;
    }

    public Sprite _getLoadedImage(LoadedImages imageName) {
        switch(imageName) {
        case LoadedImages.GreenIndicator:		return spritesLinkerAsset.LoadedImages[(int)Images.Icon_Checkmark];
        case LoadedImages.YellowIndicator:		return spritesLinkerAsset.LoadedImages[(int)Images.Icon_QuestionMarks_Yellow];
        default:			
            Debug.LogWarning("Unknown loaded image passed " + imageName);
            return spritesLinkerAsset.LoadedImages[(int)Images.None]; // To reduce console spam and because some passed in differ per platforms
        }
    }

    public static Sprite GetImage(Images imageName) {
        if (instance == null) return null;
        var result = instance.spritesLinkerAsset.LoadedImages[(int)imageName];
#if UNITY_EDITOR
        if (result == null)
            Debug.LogWarning("Asset not found -> " + imageName.ToString());
#endif
        return result;
    }
    
    public class GlobalTypeItems {
        public Sprite Sprite;
    }

    public static GlobalTypeItems ItemAssetsForGlobalType(Prirarix.Base.GLOBALTYPE globalType) {
        foreach (var info in instance.globalTypeInfoAsset.infos) {
            if (info.myGlobalType == globalType)
                return new GlobalTypeItems { Sprite = GetImage(info.image) };
        }
        return null;
    }

    public static Sprite GetImageWithGlobalType(Prirarix.Base.GLOBALTYPE globalType) {
        var itemGroup = ItemAssetsForGlobalType(globalType);
        
        if(itemGroup != null) {
            return itemGroup.Sprite;
        }

        return null;
    }
    
    public static AsyncLoad GetImageWithGlobalTypeAsync(Prirarix.Base.GLOBALTYPE globalType) {
        return GetImageAsync(Images.None);
    }
    
    public static AsyncLoad GetImageAsync(Images image) {
        if (instance == null) return null;
        return new AsyncLoad { asset = GetImage(image) };
    }
    
    IEnumerator ResourceLoadAudioEffectFiles(Prirarix.Base.AudioEffectClips[] audioFiles) {
        for(int i = 0; i < audioFiles.Length; ++i) {
            ResourceRequest rr = Resources.LoadAsync("Audio/"+audioFiles[i], typeof(AudioClip));
            while(!rr.isDone || rr.asset == null) {
                yield return null;
            }

            if(soundEffectClips.ContainsKey((int)audioFiles[i])) {
                soundEffectClips[(int)audioFiles[i]] = rr.asset as AudioClip;
            } else {
                soundEffectClips.Add((int)audioFiles[i], rr.asset as AudioClip);
            }
        }

        yield break;
    }

    #endregion

    #region audio lookups

    public AudioClip getAudioEffectClip(Prirarix.Base.AudioEffectClips clip) {
        if(soundEffectClips.ContainsKey((int)clip) == true) {
            return soundEffectClips[(int)clip];
        } else {
            //check for remapping
            if(audioBase.audioClipReplacements.Count > 0) {
                for(int i = 0; i < audioBase.audioClipReplacements.Count; ++i) {
                    if(audioBase.audioClipReplacements[i].srcClip == (int)clip) {

                        if(audioBase.audioClipReplacements[i].replacements.Count > 0) {
                            int randomIdx = UnityEngine.Random.Range(0, audioBase.audioClipReplacements[i].replacements.Count);

                            if(!String.IsNullOrEmpty(audioBase.audioClipReplacements[i].replacements[randomIdx])) {
                                string s = "Audio/" + audioBase.audioClipReplacements[i].replacements[randomIdx];
                                return Resources.Load(s, typeof(AudioClip)) as AudioClip;
                            }
                        }
                    }
                }
            }
            //we need to dynamic load and add it to the pool here
            //we're gonna do a resources load call for it now
            soundEffectClips.Add((int)clip, Resources.Load("Audio/" + clip, typeof(AudioClip)) as AudioClip);
            return soundEffectClips[(int)clip];
        }
    }

    public AudioClip getAudioMusicClip(Prirarix.Base.BackgroundMusic type) {
        int clip = type == Prirarix.Base.BackgroundMusic.Menu ? 
            (UnityEngine.Random.Range(0, 2) == 0 ? (int)Prirarix.Base.AudioEffectClips.Music_MainMenu_01 : (int)Prirarix.Base.AudioEffectClips.Music_MainMenu_02) : 
            (UnityEngine.Random.Range(0, 3) == 0 ? (int)Prirarix.Base.AudioEffectClips.Music_InGame_01 : 
            (UnityEngine.Random.Range(0, 2) == 0 ? (int)Prirarix.Base.AudioEffectClips.Music_InGame_02 : (int)Prirarix.Base.AudioEffectClips.Music_InGame_03));
        
        if(soundEffectClips.ContainsKey(clip) == true) {
            return soundEffectClips[clip];
        }
        
        //we need to dynamic load and add it to the pool here
        //we're gonna do a resources load call for it now
        soundEffectClips.Add(clip, Resources.Load("Audio/" + (Prirarix.Base.AudioEffectClips)clip, typeof(AudioClip)) as AudioClip);
        return soundEffectClips[clip];
    }

    #endregion

    #region structure

    public static Transform GetRandomLaneObject(Site site, LaneObjectType type, bool usesSharedAsset) {
        var cache = instance.DictSiteToDictLaneObjectPrefab[site];
        var index = UnityEngine.Random.Range(0, cache.Count);
        return GetLaneObject(site, type, usesSharedAsset, index, null);
    }

    public static Transform GetLaneObject(Site site, LaneObjectType type, bool usesSharedAsset, int assetIndex, string assetName) {
        return usesSharedAsset ? 
            GetLaneObjectCached(site, type, usesSharedAsset, assetIndex, assetName) :
            GetLaneObjectPath(site, type, usesSharedAsset, assetIndex, assetName).Load<Transform>();
    }

    public static AsyncLoad GetLaneObjectAsync(Site site, LaneObjectType type, bool usesSharedAsset, int assetIndex, string assetName) {
        return usesSharedAsset ? 
            new AsyncLoad { asset = GetLaneObjectCached(site, type, true, assetIndex, assetName) } : 
            ExtensionMethods.LoadAsync(GetLaneObjectPath(site, type, usesSharedAsset, assetIndex, assetName));
    }

    public static Transform GetLaneObjectCached(Site site, LaneObjectType type, bool usesSharedAsset, int assetIndex, string assetName) {
        Transform result;
        return instance.DictSiteToDictLaneObjectPrefab.TryGetValue(site, out Dictionary<string,Transform> dictNameToPrefab) &&
               dictNameToPrefab.TryGetValue(AssetKey(type, usesSharedAsset, assetName), out result) ? result : null;
    }

    public static string AssetKey(LaneObjectType type, bool usesSharedAsset, string assetName) {
        return string.Concat(type.ToString(), usesSharedAsset ? "@" : string.Empty, assetName);
    }

    public static void AddLaneObjectCached(Site site, LaneObjectType type, bool usesSharedAsset, int assetIndex,
            Transform prefab, string assetName) {
        if (!usesSharedAsset) return;
        var dictSiteToDictNonObstaclePrefab = instance.DictSiteToDictLaneObjectPrefab;
        dictSiteToDictNonObstaclePrefab[site][AssetKey(type, true, assetName)] = prefab;
    }

    public void ClearLaneObjectCache() {
        DictSiteToDictNonObstaclePrefab = new Prirarix.Collections.Int16SmallDictionary<Dictionary<uint, Transform>>();
    }
    
    public static string GetLaneObjectPath(Site site, LaneObjectType type, bool usesSharedAsset, int assetIndex, string assetName) {
        switch (type)
        {
            case LaneObjectType.Collectable_PowerUp: return "PU/Collectables/CollectablePower_" + assetIndex;
            case LaneObjectType.Collectable_Coin: return "Collectables/Coin_" + assetIndex;
            case LaneObjectType.Collectable_MissionTargetSpecific: return "Collectables/Challenge_" + assetIndex;
            case LaneObjectType.Collectable_Stamp: return "Collectables/Stamp";
            case LaneObjectType.Collectable_CharacterShard: return "Collectables/VillianShard_" + assetIndex;
            case LaneObjectType.Obstacle_H1:
#if UNITY_EDITOR
                if (assetName == null || assetName == "None")
                    Debug.LogError(string.Concat("AssetName is NULL -> ", site, "/", type));
#endif
                return string.Concat("Structures/", site, "/Obstacles/" + assetName);
            case LaneObjectType.Obstacle_H2:
#if UNITY_EDITOR
              if (assetName == null || assetName == "None")
                  Debug.LogError(string.Concat("AssetName is NULL -> ", site, "/", type));
#endif
                return string.Concat("Structures/", site, "/Obstacles/" + assetName);
            case LaneObjectType.Obstacle_H3: 
#if UNITY_EDITOR
                if (assetName == null || assetName == "None")
                    Debug.LogError(string.Concat("AssetName is NULL -> ", site, "/", type));
#endif
                return string.Concat("Structures/", site, "/Obstacles/", assetName);
            case LaneObjectType.Prop_Large: return string.Concat("Structures/", site, "/Props/Large/" + assetName);
            case LaneObjectType.Prop_Small: return string.Concat("Structures/", site, "/Props/Small/" + assetName);
            case LaneObjectType.BossFight_Obstacle_Flame: return "BossFight/Obstacle_Flame";
            case LaneObjectType.Collectable_BossFightRocket: return "Collectables/BossFightRocket";
            case LaneObjectType.HonoluluRush: return "Collectables/HonoluluRush";
            case LaneObjectType.SeoulOlympics: return "Collectables/SeoulOlympics";
#if UNITY_EDITOR
            default:
                Debug.LogWarning("Need path for lane object " + type);
                break;
#endif
        }
        return null;
    }
    
    public Transform GetSiteTerrainCached(Site site, int assetIndex) {
        var dictToTerrainPiecePrefab = DictToTerrainPiecePrefab;
        
        Prirarix.Collections.Array<Transform> dictTypeToTerrain;
        if(dictToTerrainPiecePrefab.TryGetValue((short) site, out dictTypeToTerrain) 
            && assetIndex < dictTypeToTerrain.Length) {
            
            return dictTypeToTerrain[assetIndex];
        }
        
        return null;
    }

    public void AddSiteTerrainCached(Site site, int assetIndex, Transform prefab) {
        var dictToTerrainPiecePrefab = DictToTerrainPiecePrefab;
        Prirarix.Collections.Array<Transform> dictTypeToTerrain;
        if(!dictToTerrainPiecePrefab.TryGetValue((short) site, out dictTypeToTerrain)) {
            dictTypeToTerrain =  new Prirarix.Collections.Array<Transform>(3);
            dictToTerrainPiecePrefab[(short) site] = dictTypeToTerrain;
        }
        dictTypeToTerrain[assetIndex] = prefab;
    }
    
    public Transform GetLanePartCached(Site site, int assetIndex) {
        var dictToLanePartPrefab = DictToLanePartPrefab;
        
        Prirarix.Collections.Array<Transform> dictTypeToTile;
        if(dictToLanePartPrefab.TryGetValue((short) site, out dictTypeToTile) 
            && assetIndex < dictTypeToTile.Length) {

            return dictTypeToTile[assetIndex];
        }
        
        return null;
    }
    
    public void AddLanePartCached(Site site, int assetIndex, Transform prefab) {
        var dictToLanePartPrefab = DictToLanePartPrefab;
        Prirarix.Collections.Array<Transform> dictTypeToTile;
        if(!dictToLanePartPrefab.TryGetValue((short) site, out dictTypeToTile)) {
            dictTypeToTile =  new Prirarix.Collections.Array<Transform>(3);
            dictToLanePartPrefab[(short) site] = dictTypeToTile;
        }
        dictTypeToTile[assetIndex] = prefab;
    }
    
    public Transform GetPropCached(Site site, Enums.PropType laneObjectType) {
        var dictToDictPropPrefab = DictToDictPropPrefab;
        
        Dictionary<short, Transform> dictTypeToAssetIndexToProp;
        
        if(dictToDictPropPrefab.TryGetValue((short)site, out dictTypeToAssetIndexToProp)) {
            Transform result;
            dictTypeToAssetIndexToProp.TryGetValue((short)laneObjectType, out result);
            
            return result;
        }
        return null;
    }
    

    public void AddPropCached(Site site, Enums.PropType laneObjectType, Transform prefab) {
        var dictToDictPropPrefab = DictToDictPropPrefab;
        
        Dictionary<short, Transform> dictTypeToAssetIndexToProp;
        
        if(!dictToDictPropPrefab.TryGetValue((short)site, out dictTypeToAssetIndexToProp)) {
            dictTypeToAssetIndexToProp = new Dictionary<short, Transform>();
            
            dictToDictPropPrefab[(short)site] = dictTypeToAssetIndexToProp;
        }

        dictTypeToAssetIndexToProp[(short)laneObjectType] = prefab;
    }
    
    public static Enums.LaneObjectAssetType GetLaneObjectAssetType(Enums.LaneObjectType type, bool editMode = false) {
        switch(type) {
        case Enums.LaneObjectType.Obstacle_Biome:
            return editMode ? Enums.LaneObjectAssetType.Site : Enums.LaneObjectAssetType.Obstacle;
        case Enums.LaneObjectType.Collectable_CharacterShard:
            return Enums.LaneObjectAssetType.Collectable;
        case Enums.LaneObjectType.Prop_Small:
        case Enums.LaneObjectType.Prop_Large:
            return editMode ? Enums.LaneObjectAssetType.Site : Enums.LaneObjectAssetType.Prop;

        case Enums.LaneObjectType.Collectable_PowerUp:
        case Enums.LaneObjectType.Collectable_Coin:
        case Enums.LaneObjectType.Collectable_MissionTargetSpecific:
        case Enums.LaneObjectType.Collectable_Stamp:
        case Enums.LaneObjectType.HonoluluRush:
        case Enums.LaneObjectType.SeoulOlympics:
            return Enums.LaneObjectAssetType.Collectable;
        default:
            return Enums.LaneObjectAssetType.None;
        }
    }
    
    public static Transform GetRepairableObject(Enums.RepairableType repairableType) {
        string prefabPath = null;
        
        switch(repairableType) {
        case Enums.RepairableType.Charger:
            prefabPath = "RepairableObjects/Repairable_Charger";
            break;
        }
        
        return prefabPath.Load<Transform>();
    }
    
    public static bool IsLaneObjectPowerUp(Enums.LaneObjectType laneObjectType) {
        return laneObjectType == Enums.LaneObjectType.Collectable_PowerUp;
    }

    public static string GetSiteTemplatePath(Site site) {
        return "Structures/" + site;
    }

    public class RepairableTypeComparer : IEqualityComparer<Enums.RepairableType> {
        public bool Equals(Enums.RepairableType v1, Enums.RepairableType v2) {
            return v1 == v2;
        }
        
        public int GetHashCode(Enums.RepairableType v) {
            return unchecked((int) v);
        }
    }

    public enum EffectPrefabs: sbyte {
        None,
        Collect_Coin,
        Character_Hit,
        Obstacle_Crystalbeam,
        Effect_Win_Confetti_in_Game,
        Effect_Collect_Powerup,
        Effect_PowerUp_LongDistance_Shine_Yellow,
        Obstacle_Crystalbeam_Wall,                 
        Effect_Crystal_Spark_Orb,                  
        Effect_Collide_LiquidSplash_Green,      
        Effect_Character_Obstacle_Collision_01,
        Effect_SpeedLines_in_Space,
        Effect_SpeedLines_in_Space_Intense,
        Effect_Lawnmower_GrassTrail,
        Effect_Crystalbeam_Wall_Inner_Looping,         
        Effect_Crystalbeam_Wall_Outer_Looping,          
        Effect_Sleeping_Gas_Atmospheric_2D,
        Effect_Trick_Get_Vehicle,                
        Effect_Trick_Performed_BASIC,            
        Effect_Trick_Performed_GREAT,            
        Effect_Trick_Performed_PERFECT,          
        Effect_Trick_Trail_BASIC,                  
        Effect_Trick_Trail_GREAT,                
        Effect_Trick_Trail_PERFECT,             
        Effect_ObstacleDestroy_Shockwave,        
        Effect_Teleport_In,                   
        Effect_Teleport_Out,                   
        Effect_Rocket_Fire,                    
        Effect_Scooter_Fire,                    
        Effect_Character_Power_Boom,  
        Obstacle_Geysir,
        Obstacle_StormSpew,
        Obstacle_Steam,
        Obstacle_BlueBurner,
        WormholeCanvas,
        Effect_Character_Collide_Puff,
        Effect_Multiplayer_Fail,
        EFfect_Collide_Goo_Splash,
        Effect_Multiplayer_Qualified,
        Effect_Finishline_Fireworks,      
        Effect_Breaking_Glass_Large,  
        Effect_Breaking_Glass_Small, 
        Effect_Double_Jump,
        Effect_Landing_Cloud, 
        Particle_Emoji,
        Effect_Fall_Down, 
        ButtonBeat,
        MAX
    }

    public enum Images {
        None,
        Leaderboard_Avatar_Cheddar,
        Leaderboard_Avatar_OmNelle,
        Leaderboard_Avatar_OmNom,
        Leaderboard_Avatar_SwordKid,
        Leaderboard_Avatar_SpaceCowgirl,
        Leaderboard_Avatar_TechKid,
        Leaderboard_Avatar_Robokid,
        Leaderboard_Avatar_DoggyGranny,
        Leaderboard_Avatar_Sheep,
        Leaderboard_Avatar_Ferret,
        Leaderboard_Avatar_Snowman,
        Leaderboard_Avatar_Spider,
        Avatar_Reserved_10,
        Preview_Race_0_0,
        Preview_Race_0_1,
        Preview_Race_0_2,
        Preview_Race_0_3,
        Preview_Race_0_4,
        Preview_Race_1_0,
        Preview_Race_1_1,
        Preview_Race_1_2,
        Preview_Race_1_3,
        Preview_Race_1_4,
        Emoji_Dr_Cheddar_Face_Scared,
        Emoji_Dr_Cheddar_Face_Smile,
        Emoji_Dr_Cheddar_Kidnapped,
        Emoji_Dr_Cheddar_Saved,
        Emoji_Evil_Logo,
        Emoji_Ferret_Face_Sly,
        Emoji_Ferret_Run,
        Emoji_Ferret_Spying,
        Emoji_Find,
        Emoji_Fix,
        Emoji_Gesture_Collect,
        Emoji_Gesture_Thumbs_Down,
        Emoji_Gesture_Thumbs_Up,
        Emoji_Gesture_Victory,
        Emoji_Mark_Exclamation,
        Emoji_Mark_Question,
        Emoji_Nomfly,
        Emoji_OmNom_Face_Excited,
        Emoji_OmNom_Face_Frown,
        Emoji_OmNom_Face_Neutral,
        Emoji_OmNom_Face_Shocked,
        Emoji_OmNom_Face_Smile,
        Emoji_OmNom_Run,
        Emoji_RobotCleaner,
        Emoji_RobotCleaner_Broken,
        Emoji_Spider_Face_Angry,
        Emoji_Spider_Face_Frown,
        Emoji_Spider_Face_Grin,
        Emoji_Air_Tank,
        Emoji_Binocular_Lense,
        Emoji_Brick,
        Emoji_Clock,
        Emoji_Evil_Balloon,
        Emoji_Evil_Device,
        Emoji_Evil_Evidence,
        Emoji_Glass_Sheet,
        Emoji_Parcel,
        Emoji_Patrol_Flag,
        Emoji_RepairmanCap,
        Emoji_Shingle,
        Emoji_Signal_Booster,
        Character_SpaceCowgirl,
        Character_TechKid,
        Character_SwordKid,
        Emoji_Reserved_17,
        Icon_Message_Open,
        Icon_Message,
        Collectable_VillainToken,
        Icon_Battery,
        Icon_Battery_NoWhiteOutline,
        Icon_DoubleCoin,
        Icon_Round_FPW,
        Icon_Round_Magnet,
        Icon_Round_Spring,
        Icon_Clock,
        Apple100,
        Artboard_31,
        Bar_Mission_Empty,
        Bar_Mission_Full,
        Bar_Mission_Small_Empty,
        Bar_Mission_Small_Full,
        BaseBG,
        Button_FreeRun,
        Button_Info,
        Button_Missions,
        Button_Play_Add,
        Button_Settings,
        Button_Start_Mission,
        Button_V,
        Button_X,
        Character_OmNelle,
        Character_Hidden_OmNelle,
        Character_Mystery_OmNelle,
        Character_OmNom,
        Character_Selection_placeholder,
        Continue_Panel,
        Distance_Progress_Bar,
        Earth,
        Energy_Bar_Empty,
        Energy_Bar_Full,
        Home_Button,
        Not_In_Use,
        Icon_Air_Tank,
        Icon_Binocular_Lense,
        Icon_Brick,
        Icon_Brick_Pile,
        Icon_Electronic_Vacuum_Cleaner_Broken,
        Icon_Electronic_Vacuum_Cleaner_Fixed,
        Icon_Energy,
        Icon_Evil_Balloon,
        Icon_Evil_Device,
        Icon_Evil_Evidence,
        Icon_Find,
        Icon_Glass_Sheet,
        Icon_Messenger_Symbol,
        Icon_Mission_Catch,
        Icon_Coin,
        Icon_Mission_Collect,
        Icon_OmNom_Distance,
        Icon_Parcel,
        Icon_Patrol_Flag,
        Icon_RepairmanCap,
        Icon_Shingle,
        Icon_Signal_Booster,
        Icon_TreasureChest_Closed,
        Icon_TreasureChest_Open,
        Item_Panel,
        Main_View_Background,
        MissionProgress_Icon_Stamp_ThumbsUp,
        Mission_Progress_Icon_Reward,
        Mission_Progress_PlaceForStamp,
        Mission_Progress_Stamp_Card_02,
        OmNom_Happy,
        Panel_Messenger,
        Round_Timer_Empty,
        Round_Timer_Full,
        Space,
        SpeechBubble,
        SpeechBubble_OmNom,
        StampCardIcon,
        Troubled_OmNom,
        Button_Hook_Big,
        Button_Hook_Small,
        PU_Progressbar_Empty,
        PU_Progressbar_Full,
        Button_Upgrade,
        Button_Select_NoText,
        Button_Upgrade_Free,
        Button_Upgrade_Blank,
        Arrow_Small,
        Button_Connector,
        Button_MJ_Cleared,
        Button_MJ_Cleared_LastMission,
        Button_MJ_Locked,
        Button_MJ_Locked_LastMission,
        Button_MJ_Selected,
        Button_MJ_Selected_LastMission,
        Icon_Checkmark,
        Icon_Lock,
        Panel_MissionJournal,
        Bar_Power_Meter_Empty,
        Bar_Power_Meter_Green,
        Bar_Power_Meter_Red,
        Bar_Power_Meter_Yellow,
        Button_House_Repair,
        Button_Small_Arrow,
        Character_Mystery_Random,
        Graphics_Screen,
        Icon_Distance,
        Icon_Distance_Indicator,
        Icon_Repair,
        Icon_Round_Superpower,
        Icon_Round_Token_Energy,
        Icon_Round_Token_SuperPower,
        Icon_Time,
        Panel_Character,
        Panel_MainMenu_Lower,
        Panel_MainMenu_Upper,
        Panel_Small,
        Panel_TextMessage,
        PU_Icon_Spring,
        Resource_Wood,
        Resource_Wire,
        Resource_Bricks,
        Resource_Metal,
        Resource_Electronics,
        Chest_01_Closed,
        Chest_02_Closed,
        Chest_03_Closed,
        Chest_01_Open,
        Chest_02_Open,
        Chest_03_Open,
        Character_RoboBoy,
        Token_Character_Omnelle,
        Token_DoubleCoin,
        Token_FPW,
        Token_Magnet,
        Token_Spring,
        Icon_Location_Fruitmarket,
        Icon_Location_Nomville,
        Icon_Location_Rooftop,
        Icon_Location_Stormdrain,
        Icon_Location_SpiderLair,
        Icon_Bank_Note,
        Icon_BlueprintPiece,
        Icon_Construction_Supplies,
        Icon_DNAhelix,
        Icon_DNAsample,
        Icon_Matches,
        Icon_PropagandaLeaflet,
        Icon_ScentTrail,
        Icon_Water_Bottle,
        Icon_Evil_Surveillance_Balloon,
        Icon_Sledgehammer,
        Icon_Camera_Robot,
        Button_Selected_NoText,
        Icon_Bolt,
        Token_Character,
        Icon_SecurityTape,
        Character_DarkCape,
        Preview_StormDrain,
        Preview_EvilTower,
        Preview_FruitMarket,
        Preview_Rooftop,
        Panel_Shadow_BG,
        Challenge_Mission_Accomplished_Popup,
        Challenge_Level_Arrow,
        Challenge_Level_BG,
        Challenge_Cancel,
        Daily_SmallPanel,
        Daily_Icon_Coins_03,
        Daily_Icon_Coins_02,
        Daily_Icon_Coins_04,
        Challenge_Icon_JumpH1,
        Challenge_Icon_JumpH2,
        Challenge_Icon_Slide,
        Challenge_Icon_PU,
        Chest_Mystery,
        Chest_Mystery_Open,
        Challenge_Icon_Glide,
        Icon_Superpower,
        Effect_Shine,
        Icon_DailyMission,
        Challenge_Icon_Run,
        Icon_Calendar,
        Icon_QuestionMarks_Yellow,
        Accessory_Sunglasses,
        Accessory_Gasmask,
        Accessory_BlueHelmet,
        Accessory_Cape,
        Trick_Icon_OmNom_SoaringEagle,
        Trick_Icon_OmNom_TripleThreat,
        Trick_Icon_OmNom_LogRoll,
        Trick_Icon_OmNelle_HailToTheMasses,
        Trick_Icon_OmNelle_GetToTheChoppa,
        Trick_Icon_OmNelle_QueenOfTheWorld,
        Trick_Icon_RoboBoy_VitruvianKid,
        Trick_Icon_RoboBoy_NunchakuKid,
        Trick_Icon_RoboBoy_ChillaxKid,
        Icon_Trick,
        Icon_Coins,
        Trick_Icon_TechKid_OrbitalDash,
        Trick_Icon_TechKid_LowTrajectory,
        Trick_Icon_TechKid_Scooterang,
        Icon_Tropy,
        Icon_Star,
        Icon_2Stars,
        Icon_3Stars,
        Trick_Icon_Cowgirl_01,
        Trick_Icon_Cowgirl_02,
        Trick_Icon_Cowgirl_03,
        Trick_Icon_SwordKid_Bladespin,
        Trick_Icon_SwordKid_BravuraBlade,
        Trick_Icon_SwordKid_Domination,
        Icon_Token_Energy,
        Preview_Robot_Factory,
        Icon_Coins_02,
        Icon_Coins_03,
        Icon_Location_RobotFactory,
        Accessory_Crown,
        Leaderboard_Avatar_Gekko,
        Leaderboard_Avatar_Hyena,
        Leaderboard_Avatar_Boo,
        Leaderboard_Avatar_Lick,
        Trick_Icon_Boo_BraceYourself,
        Trick_Icon_Boo_HighDive,
        Trick_Icon_Boo_PuttingOnAirs,
        Trick_Icon_Lick_LicketySplit,
        Trick_Icon_Lick_LookMaNoHands,
        Trick_Icon_Lick_TongueTwister,
        Preview_Magic_Forest,
        Icon_Location_Forest,
        Leaderboard_Avatar_OmNomClassic,
        Trick_Icon_OmNomClassic_Underachiever,
        Trick_Icon_OmNomClassic_RicochetSlam,
        Trick_Icon_OmNomClassic_TrainWheel,
        Trick_Icon_AeonVisor_Underachiever,
        Trick_Icon_AeonVisor_RicochetSlam,
        Trick_Icon_AeonVisor_TrainWheel,
        Trick_Icon_Crawler_Underachiever,
        Trick_Icon_Crawler_RicochetSlam,
        Trick_Icon_Crawler_TrainWheel,
        Trick_Icon_NDroid_Underachiever,
        Trick_Icon_NDroid_RicochetSlam,
        Trick_Icon_NDroid_TrainWheel,
        Characters_CapeNom_Offer,
        Characters_HeroLeague_Offer,
        DisableAds_Illustration,
        Glow_radial_blue_Offers,
        Glow_radial_yellow_02_Offers,
        Icon_HeroLeagueOffer,
        Icon_NoAds,
        Icon_Revive_for_Offers,
        Icon_Revive_small,
        BG_Cell_Offers,
        BG_Offers_light_dots,
        BG_OfferTimer,
        BG_OfferTimer_AboveButton,
        Icon_CoinPile_for_Offers,
        Icon_Energy_for_Offers,
        Trick_Icon_Cape_LogRoll,
        Trick_Icon_Cape_SoaringEagle,
        Trick_Icon_Cape_TripleThreat,
        Character_AeonVisor,
        Character_Crawler,
        Character_NDroid,
        Preview_SpaceStation,
        Icon_Location_SpaceStation,
        Trick_Icon_Wind_GetToTheChoppa,
        Trick_Icon_Wind_HailToTheMasses,
        Trick_Icon_Wind_QueenOfTheWorld,
        Trick_Icon_Earth_LogRoll,
        Trick_Icon_Earth_SoaringEagle,
        Trick_Icon_Earth_TripleThreat,
        Trick_Icon_Fire_RicochetSlam,
        Trick_Icon_Fire_TrainWheel,
        Trick_Icon_Fire_Underachiever,
        Trick_Icon_Ice_RicochetSlam,
        Trick_Icon_Ice_TrainWheel,
        Trick_Icon_Ice_Underachiever,
        Trick_Icon_Steel_RicochetSlam,
        Trick_Icon_Steel_TrainWheel,
        Trick_Icon_Steel_Underachiever,
        Trick_Icon_X_LogRoll,
        Trick_Icon_X_SoaringEagle,
        Trick_Icon_X_TripleThreat,
        Character_EarthNom,
        Character_FireNom,
        Character_IceNom,
        Character_NomOfSteel,
        Character_OmNomX,
        Character_WindNom,
        Preview_Airport,
        Icon_Location_Airport,
        Birthday_OmNom,
        Birthday_OmNom_RU,
        Token_Customize,
        Icon_CC_Accessory,
        Icon_CC_Body,
        Icon_CC_Eyes,
        Icon_CC_Gloves,
        Icon_CC_Name,
        Icon_CC_Outfit,
        Icon_CC_Shoes,
        Icon_CC_Teeth,
        Icon_CC_Win,
        Icon_CC_Antenna,
        BG_Cell_default,

        COUNT
    }

    #endregion

    #region API

    public CharacterInfoAsset.CharacterInfo GetCharacterInfo(Enums.Character character) {
        return characterInfoAsset.Characters[(int)character];
    }

    public Enums.Character GetCharacterOriginalType(Enums.Character character) {
        Enums.Character result = characterInfoAsset.Characters[(int)character].CopyValuesFrom;
        return result != Enums.Character.None ? result : character;
    }

    public static ResLoad instance { get; private set; }

    public GeneralConfigsAsset generalConfigsAsset { get { return instance.GeneralConfigs; } }
    #endregion

    public static Enums.Theme GetThemeFromSite(Enums.Site site) {
        var themeInfoAssets = instance.themeInfoAsset;
        return themeInfoAssets.GetSiteTheme(site);
    }

    public Prirarix.Skills.ItemAsset FindItemAsset(Prirarix.Base.GLOBALTYPE globalType)
    {
        var itemAssets = instance.ItemAssetsDict;

        Prirarix.Skills.ItemAsset result;
        foreach (var pair in itemAssets) {
            if(itemAssets.TryGetValue(globalType, out result))
            return result;
        }
        return null;
    }

    IEnumerator FirstLoad() {
        soundEffectClips = new Dictionary<int, AudioClip>();
        yield return null;
        ItemAssetsList = new List<Prirarix.Skills.ItemAsset>(Resources.LoadAll<Prirarix.Skills.ItemAsset>("Items"));
        ItemAssetsDict = new Dictionary<Prirarix.Base.GLOBALTYPE, Prirarix.Skills.ItemAsset>();
        foreach (var itemAsset in ItemAssetsList)
            ItemAssetsDict[itemAsset.globalType] = itemAsset;
        yield return ResourceLoadAudioEffectFiles(audioBase.effectClips);
        FirstLoadDone = true;
        GC.Collect();
    }

    #region Mission Set

    public void ChangeMissionSet(string set) {
    }

    public MissionListing FindUnlockedMission(string byID) {
        return null;
    }

    #endregion

    public Transform LoadEffect(EffectPrefabs t) {
        Transform value;
        return DictEffectPrefabs.TryGetValue((short) t, out value) ? value : null;
    }

    public static string GetEffectPrefabPath(EffectPrefabs t) {
        switch (t) {
            case EffectPrefabs.Collect_Coin: return "Particles/Effect_Collect_Coin";
            case EffectPrefabs.Character_Hit: return "Particles/Effect_Character_Hit";
            case EffectPrefabs.Obstacle_Crystalbeam: return "Particles/Obstacles/Obstacle_Crystalbeam";
            case EffectPrefabs.Effect_Win_Confetti_in_Game: return "Particles/Effect_Win_Confetti_in_Game";
            case EffectPrefabs.Effect_PowerUp_LongDistance_Shine_Yellow: return "Particles/Effect_PowerUp_LongDistance_Shine_Yellow";
            case EffectPrefabs.Obstacle_Crystalbeam_Wall: return "Particles/Obstacles/Obstacle_Crystalbeam_Wall";
            case EffectPrefabs.Effect_Crystal_Spark_Orb: return "Particles/Effect_Crystal_Spark_Orb";
            case EffectPrefabs.Effect_Collide_LiquidSplash_Green: return "Particles/Effect_Collide_LiquidSplash_Green";
            case EffectPrefabs.Effect_Character_Obstacle_Collision_01: return "Particles/Effect_Character_Obstacle_Collision_01";
            case EffectPrefabs.Effect_SpeedLines_in_Space: return "Particles/Effect_SpeedLines_in_Space";
            case EffectPrefabs.Effect_SpeedLines_in_Space_Intense: return "Particles/Effect_SpeedLines_in_Space_Intense";
            case EffectPrefabs.Effect_Lawnmower_GrassTrail: return "Particles/Obstacles/Effect_Lawnmower_GrassTrail";
            case EffectPrefabs.Effect_Crystalbeam_Wall_Inner_Looping: return "Particles/Effect_Crystalbeam_Wall_Inner_Looping";
            case EffectPrefabs.Effect_Crystalbeam_Wall_Outer_Looping: return "Particles/Effect_Crystalbeam_Wall_Outer_Looping";
            case EffectPrefabs.Effect_Sleeping_Gas_Atmospheric_2D: return "Particles/Effect_Sleeping_Gas_Atmospheric_2D";

            case EffectPrefabs.Effect_Trick_Performed_BASIC: return "Particles/Effect_Trick_Performed_BASIC";
            case EffectPrefabs.Effect_Trick_Performed_GREAT: return "Particles/Effect_Trick_Performed_GREAT";
            case EffectPrefabs.Effect_Trick_Performed_PERFECT: return "Particles/Effect_Trick_Performed_PERFECT";
            case EffectPrefabs.Effect_Trick_Trail_BASIC: return "Particles/Effect_Trick_Trail_BASIC";
            case EffectPrefabs.Effect_Trick_Trail_GREAT: return "Particles/Effect_Trick_Trail_GREAT";
            case EffectPrefabs.Effect_Trick_Trail_PERFECT: return "Particles/Effect_Trick_Trail_PERFECT";

            case EffectPrefabs.Effect_ObstacleDestroy_Shockwave: return "Particles/Obstacles/Effect_ObstacleDestroy_Shockwave";
            case EffectPrefabs.Effect_Trick_Get_Vehicle: return "Particles/Effect_Trick_Get_Vehicle";

            case EffectPrefabs.Effect_Teleport_In: return "Particles/Effect_Teleport_In";
            case EffectPrefabs.Effect_Teleport_Out: return "Particles/Effect_Teleport_Out";

            case EffectPrefabs.Effect_Rocket_Fire: return "Particles/Effect_Rocket_Fire";
            case EffectPrefabs.Effect_Scooter_Fire: return "Particles/Effect_Scooter_Fire";

            case EffectPrefabs.Effect_Character_Power_Boom: return "Particles/Effect_Character_Power_Boom";

            case EffectPrefabs.Obstacle_StormSpew: return "Particles/Obstacles/Obstacle_StormSpew";
            case EffectPrefabs.Obstacle_Geysir: return "Particles/Obstacles/Obstacle_Geysir";
            case EffectPrefabs.Obstacle_Steam: return "Particles/Obstacles/Obstacle_Steam";
            case EffectPrefabs.Obstacle_BlueBurner: return "Particles/Obstacles/Obstacle_BlueBurner";
            case EffectPrefabs.WormholeCanvas: return "Particles/WormholeCanvas";
            case EffectPrefabs.Effect_Character_Collide_Puff: return "Particles/Effect_Character_Collide_Puff";
            case EffectPrefabs.Effect_Multiplayer_Fail: return "Particles/Effect_Multiplayer_Fail";
            case EffectPrefabs.EFfect_Collide_Goo_Splash: return "Particles/Obstacles/EFfect_Collide_Goo_Splash";
            case EffectPrefabs.Effect_Multiplayer_Qualified: return "Particles/Effect_Multiplayer_Qualified";
            case EffectPrefabs.Effect_Finishline_Fireworks: return "Particles/Effect_Finishline_Fireworks";

            case EffectPrefabs.Effect_Breaking_Glass_Large: return "Particles/Effect_Breaking_Glass_Large";
            case EffectPrefabs.Effect_Breaking_Glass_Small: return "Particles/Effect_Breaking_Glass_Small";
            case EffectPrefabs.Effect_Double_Jump: return "Particles/Effect_Double_Jump";
            case EffectPrefabs.Effect_Landing_Cloud: return "Particles/Effect_Landing_Cloud";
            case EffectPrefabs.Effect_Fall_Down: return "Particles/Effect_Fall_Down";
            case EffectPrefabs.Particle_Emoji: return "Particles/Particle_Emoji";
            default: break;
        }

        return null;
    }

    public BlockInfo.BlockTemplate FindBlockTemplate(Enums.BlockIdentifier blockIdentifier) {
        return null;
    }

    public void ApplyAbTests() {
    }

    void LinkValuesFromGeneralConfigs() {
    }
}
