/*
 * Keeps an optional area-radius transform on a stored target position each frame, and holds icon
 * records that pair a target with a spawned icon transform; destroying the records removes their
 * icon GameObjects.
 */
using System.Collections.Generic;
using UnityEngine;

public class InputEffects : MonoBehaviour
{
    public enum INPUTEFFECTICONTYPE
    {
        NONE,
    }
    public struct InputEffectIcon
    {
        public Transform target;
        public Transform instance_inputeffectIcon;

        /// <summary>
        /// The icon type argument is not stored, and the icon instance starts null, so setPosition
        /// and destroyInfo do nothing until an instance is assigned.
        /// </summary>
        public InputEffectIcon(Transform target, INPUTEFFECTICONTYPE inputEffectIconType)
        {
            this.target = target;
            instance_inputeffectIcon = null;
        }
        public void setPosition(Vector3 pos)
        {
            // Unity's overloaded == also treats a destroyed object as null, so this skips icons
            // already destroyed.
            if (instance_inputeffectIcon == null)
                return;

            instance_inputeffectIcon.position = pos;
        }
        public void destroyInfo()
        {
            if (instance_inputeffectIcon == null)
                return;

            Destroy(instance_inputeffectIcon.gameObject);
        }
    }
    List<InputEffectIcon> instakillsList = new List<InputEffectIcon>();
    [System.NonSerialized]
    public float skillTargetingEffectAreaRadius = 0f;
    void Awake()
    {


    }
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame; with no transform set, Update does nothing.
        if (InputEffectAreaRadiusComp != null)
            InputEffectAreaRadiusComp.position = targetPosition;
    }

    Transform InputEffectAreaRadiusComp;
    public void updateRadiousEffect(Vector3 targetPosition, float radius)
    {

    }

    List<Transform> instakillsLinesList = new List<Transform>();
    Vector3 targetPosition;
    public void resetValues()
    {
        // Once cleared, Update stops repositioning the area transform.
        InputEffectAreaRadiusComp = null;
    }

    public void showInputEffectIcon(Transform target, INPUTEFFECTICONTYPE inputEffectIconType)
    {

    }
    public void destroyInstakillsInfo()
    {
        // Entries stay in the list after their icon objects are destroyed.
        foreach (InputEffectIcon instakillIcon in instakillsList)
        {
            instakillIcon.destroyInfo();
        }
    }


}
