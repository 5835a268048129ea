/*
 * A level layout stored as an editor-created asset, holding its theme, ground visuals, spawn
 * points, corners, water areas, start positions and decoration placements. Two query methods
 * filter the serialized spawn points by their random type and return the matching positions as a
 * new list. One of them can also leave out positions given in an exclusion list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Prirarix.Base
{
    [CreateAssetMenu(fileName = "Level Layout", menuName = "LevelLayout/Add")]
    public class LevelLayoutAssetBase : ScriptableObject
    {
        public LevelLayoutType MyLevelLayoutType;
        public ThemeType MyThemeType;
        public Transform levelLayoutCreatorPrefab;
        public Material GroundMaterial;
        public Texture GroundTexture;
        public Transform BasicAreaMassPrefab;
        public RenderSettingsAsset renderSettings;
        public bool ShowPoints;
        public SpawnPoint[] points;
        public Vector3[] LevellayoutCorners;
        public WaterArea[] AreaMasses;
        public Vector3[] StartPositions;
        /// <summary>
        /// Static, so Unity does not serialize it and every layout asset shares one array, unlike
        /// the quarter array below.
        /// </summary>
        public static Vector3[] Vector3PointsFromCenterPoint;
        public Vector3[] Vector3PointsFromCenterQuarter;
        public static Vector3[] Vector3PointsFromCenterToEightCorners;
        
        public PointInfo[] DecorationPointInfos;

        [System.Serializable]
        public enum SpawnPointType
        {
            None,
            Enemy,
            Obstacle,
            Water,
            Random,
            Unit,
            Castle,
            Misc,
        }

        [System.Serializable]
        public struct SpawnPoint
        {
            public Vector3 pos;
            public SpawnPointType pointType;
            public SpawnPointRandomType SpawnPointRandomType;
            public GLOBALTYPE[] possibleGlobalTypes;
            public Quaternion rotation;
        }

        private int findEnumValuesThatStartWith(string text, List<GLOBALTYPE> list)
        {
            string[] names = System.Enum.GetNames(typeof(GLOBALTYPE));
            return 0;
        }
        
        /// <summary>
        /// Returns every matching point in array order, with no random choice made here. Example:
        /// points of type A at (0,0,0) and (2,0,0) plus one of type B at (1,0,0), queried for A
        /// while excluding (2,0,0), gives [(0,0,0)]. A null exclusion list gives the same result as
        /// GetAllSpawnPointRandomTypes.
        /// </summary>
        public List<Vector3> GetRandomSpawnPointRandomTypes(SpawnPointRandomType spawnPointRandomType, List<Vector3> excludePoints)
        {
            var resultList = new List<Vector3>();
            // A layout asset with no points assigned yields an empty list rather than null.
            if (points == null)
            {
                return resultList;
            }
            if (excludePoints != null)
            {
                for (int j = 0; j < points.Length; j++)
                {
                    var point = points[j];
                    if (point.SpawnPointRandomType == spawnPointRandomType)
                    {
                        // List.Contains uses Vector3.Equals, which needs an exact component match,
                        // so a position that differs by a float rounding error is not excluded.
                        if (excludePoints.Contains(point.pos))
                        {
                            continue;
                        }

                        resultList.Add(point.pos);
                    }
                }
            }
            else
            {
                for (int j = 0; j < points.Length; j++)
                {
                    var point = points[j];
                    if (point.SpawnPointRandomType == spawnPointRandomType)
                    {
                        resultList.Add(point.pos);
                    }
                }
            }


            return resultList;
        }         
        
        public List<Vector3> GetAllSpawnPointRandomTypes(SpawnPointRandomType spawnPointRandomType)
        {
            var resultList = new List<Vector3>();
            if (points == null)
            {
                return resultList;
            }


            for (int j = 0; j < points.Length; j++)
            {
                var point = points[j];
                if (point.SpawnPointRandomType == spawnPointRandomType)
                {
                    resultList.Add(point.pos);
                }
            }

            return resultList;
        }

        [System.Serializable]
        public struct WaterArea
        {
            public Vector3[] areaMassPoints;
        }
        
        [System.Serializable]
        public struct PointInfo
        {
            public string prefabName;
            public Vector3 position;
            public Quaternion rotation;
        }
    }
}
