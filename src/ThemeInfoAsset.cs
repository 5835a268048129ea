/*
 * Holds an editor-configured table of SiteInfo entries describing how each site is presented and
 * unlocked: its theme, unlock value, icon, localized name, preview image, allowed game modes and
 * linked sites. The instance accessors each take a site and cover those same fields, with async
 * variants for the two images, while the static helpers take a site plus an asset index, obstacle
 * type, prop type or prop name to reach lane parts, terrain, obstacles and props.
 */
using System;
using Prirarix.UserDataHandling;
using UnityEngine;

public class ThemeInfoAsset : ScriptableObject
{
    public ThemeInfoAsset.SiteInfo[] SiteInfos;

    public Enums.Theme GetSiteTheme(Enums.Site site)
    {
        Enums.Theme result = default;
        return result;
    }

    public int GetSiteDistance(Enums.Site site)
    {
        int result = default;
        return result;
    }

    public IntValueFlag GetUnlockValue(Enums.Site site)
    {
        IntValueFlag result = default;
        return result;
    }

    public Enums.SiteFlags GetLinkedSites(Enums.Site site)
    {
        Enums.SiteFlags result = default;
        return result;
    }

    public Sprite GetSiteIcon(Enums.Site site)
    {
        return null;
    }

    public AsyncLoad GetSiteIconAsync(Enums.Site site)
    {
        return null;
    }

    public string GetSiteName(Enums.Site site)
    {
        return null;
    }

    public Sprite GetSitePreviewImage(Enums.Site site)
    {
        return null;
    }

    public AsyncLoad GetSitePreviewImageAsync(Enums.Site site)
    {
        return null;
    }

    public static Transform GetSiteLanePart(Enums.Site site, int assetIndex)
    {
        return null;
    }

    public static string GetSiteLanePartPath(Enums.Site site, int assetIndex)
    {
        return null;
    }

    public static Transform GetSiteTerrain(Enums.Site site, int assetIndex)
    {
        return null;
    }

    public static string GetSiteTerrainPath(Enums.Site site, int assetIndex)
    {
        return null;
    }

    public static Transform GetObstacle(Enums.Site site, Enums.LaneObjectType obstacleType)
    {
        return null;
    }

    public static Transform GetProp(Enums.Site site, Enums.PropType propType)
    {
        return null;
    }

    public static string GetPropPath(Enums.Site site, string _name)
    {
        return null;
    }


    /// <summary>
    /// One site's row in SiteInfos; the images are ResLoad.Images keys and the name is a Loc.ID
    /// rather than loaded assets, and LinkedSites is a SiteFlags value, the same type
    /// GetLinkedSites returns.
    /// </summary>
    [Serializable]
    public struct SiteInfo
    {
        public Enums.Site Site;
        public Enums.Theme Theme;
        public IntValueFlag UnlockValue;
        public ResLoad.Images SiteIcon;
        public Loc.ID SiteName;
        public ResLoad.Images SitePreviewImage;
        public Enums.SiteGameModeFlags SiteGameModes;
        public Enums.SiteFlags LinkedSites;
    }


}
