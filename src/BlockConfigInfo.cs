/*
 * Pairs a site with a block name for configuration data.
 */
using UnityEngine;

[System.Serializable]
public struct BlockConfigInfo
{
    public Enums.Site Site;
    public string BlockName;
}
