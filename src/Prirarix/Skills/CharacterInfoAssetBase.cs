/*
 * A ScriptableObject base that keeps a character's base-stats item asset and reports a global type
 * to ScriptableObjectHandler.
 */
using System;
using UnityEngine;
using Prirarix.Base;

using CSSerializeAttributeField = UnityEngine.SerializeField;

namespace Prirarix.Skills
{
    [Serializable]
    public class CharacterInfoAssetBase : ScriptableObject, ScriptableObjectHandler.IGlobalTypeScriptableObject
    {
        public ItemAsset myBaseStats;

        /// <summary>
        /// Because this is implemented explicitly, it can only be called through the interface.
        /// </summary>
        GLOBALTYPE ScriptableObjectHandler.IGlobalTypeScriptableObject.GetGlobalType()
        {
            return default(GLOBALTYPE);
        }
    }
}
