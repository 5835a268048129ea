/*
 * Holds a shared Task instance plus static race-setup values. bodyCharacter is looked up through
 * LevelController each time it is read, not stored. The static helpers read ghost counts from
 * ResLoad's multiplayer data, indexing qualifiers by location and arenas by race. The win helpers
 * show localized text and play an effect on the body.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Prirarix
{
    /// <summary>
    /// The race session: the player's body (the level's main character), the opponents' character prefabs and outline material, the
    /// ghost locations to fetch, and the win presentation.
    /// </summary>
    public partial class Task
    {
        public partial class AndroidMedia
        {
            public DummyContext dummyContext = new DummyContext();
        }

        public partial class DummyContext
        {
            public object context;
        }

        public partial class ProfilePicturesData
        {
            public string[] movingLoadTexts = new string[0];
        }

        public static Task instance = new Task();
        public static string playfabID;
        public static int bots_multiplayer_max;
        public static ProfilePicturesData profilePicturesData = new ProfilePicturesData();
        public static OpponentChoose opponentChoose;
        public static List<Network.LocationIdRaceId> ghostLocationData = new List<Network.LocationIdRaceId>();

        /// <summary>
        /// Null until a LevelController exists and has a main character, so callers get null
        /// outside a running level.
        /// </summary>
        public GameObject bodyCharacter => LevelController.instance == null || LevelController.instance.MainCharacterController == null ? null : LevelController.instance.MainCharacterController.gameObject;
        public GameObject[] characterNoObjectPrefabs;
        public Material materialOutline;
        public AndroidMedia androidMedia = new AndroidMedia();

        /// <summary>
        /// Ghosts recorded by players (not seed data) for the location (qualifier) and race (arena).
        /// </summary>
        public static int GetNonSeedDataGhostCount(int locationId, int raceId)
        {
            // Indexes directly, so locationId must be a valid qualifier index and raceId a valid
            // arena index in the loaded multiplayer data.
            return ResLoad.instance.multiplayer.Qualifiers[locationId].arenas[raceId].nonSeedDataGhostCount;
        }

        public static int GetUniqueSpotsCount()
        {
            // Same lookup as GetNonSeedDataGhostCount, but taken from the scene's current load
            // data and counting unique spots rather than ghosts.
            SceneSwitcher.LoadData loadData = SceneSwitcher.currentLoadData;
            return ResLoad.instance.multiplayer.Qualifiers[loadData.locationId].arenas[loadData.raceId].nonSeedDataGhostUniqueSpotsCount;
        }

        public void ShowWinText()
        {
            // The wording comes from the localization key GM_FirstYay, so text changes belong in
            // the localization data.
            Elements.instance.midText.text = LocManager.GetText("GM_FirstYay");
            Elements.instance.midText.gameObject.SetActive(true);
        }

        public void CreateWinParticles()
        {
            // Reads bodyCharacter twice, so it needs a level with a main character. The effect
            // goes at the body's current position, and the body's transform is also passed to
            // PlayEffect.
            LevelController.instance.PlayEffect(ResLoad.EffectPrefabs.Effect_Multiplayer_Qualified, bodyCharacter.transform.position, bodyCharacter.transform);
        }
    }
}
