using UnityEngine;

namespace Prirarix.Base
{
    [CreateAssetMenu(fileName = "Level Layout Configs", menuName = "LevelLayout/Config Asset")]
    public class LevelLayoutConfigsAssetBase : ScriptableObject
    {
        [Header("Level Layout Settings")]
        public FocusCameraSetting focusCameraSetting;
        public EditingSettings editingSettings;
        public CameraValues[] cameraValues;

        [Header("Level Layout Info")]
        public LevelLayoutAssetBase FixedLevelLayoutAssetBase;
        
        [Header("Debug (Do Not Edit)")]
        private CameraValues cameraValuesDefault;

        public CameraValues GetCameraFocusValues()
        {
            return new CameraValues();
        }
        
        public enum FocusCameraSetting
        {
            Above90Rotation,

        }
        [System.Serializable]
        public struct EditingSettings
        {
            public bool CenterObjectsTo1x1UnitGrid;
            public bool SimpleEditingObjectPlacement;

        }

        [System.Serializable]
        public struct CameraValues
        {
            public Vector3 Rotation;
            public float SizeForOrtho;
            public Vector3 Pivot;

            public CameraValues(Vector3 Rotation, Vector3 Pivot, float SizeForOrtho)
            {
                this.Rotation = Rotation;
                this.SizeForOrtho = SizeForOrtho;
                this.Pivot = Pivot;
            }

        }
    }

}
