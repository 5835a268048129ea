using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.AI;
using UnityEngine.Networking;

using Newtonsoft.Json;

public class Tools : MonoBehaviour
{
    public enum TOOLSRESPONSE          { UNKNOWN, SUCCESS, FAILED, DONE }

    public enum CompareResult
    { 
        False = 0, True = 1, ParseFailed = 2
    }

    public static readonly Vector3 ZeroVector3 = new Vector3(0, 0, 0);
    public static readonly Vector3 UpVector3 = new Vector3(0, 1, 0); 
    public static readonly Vector3 DownVector3 = new Vector3(0, -1, 0);
    public static readonly Vector3 ForwardVector3 = new Vector3(0, 0, 1);
    public static readonly Vector3 BackVector3 = new Vector3(0, 0, -1);
    public static readonly Vector3 RightVector3 = new Vector3(1, 0, 0);
    public static readonly Vector3 LeftVector3 = new Vector3(-1, 0, 0);
    public static readonly Vector3 OneVector3 = new Vector3(1, 1, 1);

    public static readonly Vector2 ZeroVector2 = new Vector2(0, 0);
    public static readonly Vector2 UpVector2 = new Vector2(0, 1);
    public static readonly Vector2 DownVector2 = new Vector2(0, -1);
    public static readonly Vector2 RightVector2 = new Vector2(1, 0);
    public static readonly Vector2 LeftVector2 = new Vector2(-1, 0);
    public static readonly Vector2 OneVector2 = new Vector2(1, 1);

    public const long TicksEpoch = 621355968000000000L;
    public const string DateTimeFormat_FullDateTimeAndSeconds = "yyyy-MM-dd HH:mm:ss";

    public static int GUItextWidth(string s)
    {
        return s.Length * 15;
    }


    static char[] _cacheArr = new char[20];

    // -------------------------------------------------------------------

    public static bool flagCheck(int val, int flag)
    {
        return (val & flag) != 0;
    }

    public static bool flagContains(int val, int flag)
    {
        return (val == flag || (val & flag) != 0);
    }

    public static int flagSet(int val, int flag)
    {
        return val |= flag;
    }

    public static int flagClear(int val, int flag)
    {
        return val &= ~flag;
    }
    public static long flagClearLong(long val, long flag)
    {
        return val &= ~flag;
    }

    /// <summary>
    /// Just general checks. Won't catch every use case.
    /// Flag chak.
    /// Bit 0 = value 1
    /// Bit 1 = value 2
    /// Bit 2 = value 4
    /// Bit 3 = value 8 ...
    /// </summary>
    public static int intToFlag(int val)
    {
        if (val >= 31 || val < 0) // shifting by 31 or more would overflow an int
            return 0;
        return (1 << val);
    }


    public static int IndexToNegativeInt(int index)
    {
        return -1 - index;
    }

    // -------------------------------------------------------------------

    public static double RadianToDegree(double angle)
    {
        return angle * (180.0 / Mathf.PI);
    }

    public static double DegreeToRadian(double angle)
    {
        return Mathf.PI * angle / 180.0;
    }

    static Vector3 findCentroid(List<Vector3> points)
    {
        Vector3 centroid = Vector3.zero;
        foreach (Vector3 vec in points)
            centroid += vec;
        return centroid / points.Count;
    }

    public static Vector3 GetMinOrMaxBoundsForVector3Axels(bool minBounds, Vector3[] points)
    {
        float minX = minBounds ? 99999f : -99999f;
        float minY = minBounds ? 99999f : -99999f;
        float minZ = minBounds ? 99999f : -99999f;

        for (int i = 0; i < points.Length; i++)
        {
            if (minBounds)
            {
                if (points[i].x < minX)
                    minX = points[i].x;
                if (points[i].y < minY)
                    minY = points[i].y;
                if (points[i].z < minZ)
                    minZ = points[i].z;
            }
            else
            {
                if (points[i].x > minX)
                    minX = points[i].x;
                if (points[i].y > minY)
                    minY = points[i].y;
                if (points[i].z > minZ)
                    minZ = points[i].z;
            }
        }

        return minBounds ? new Vector3(minX, minY, minZ) : new Vector3(minX, minY, minZ);
    }

    /// <summary>
    /// Sorts the points counter-clockwise around their centroid on the XZ plane.
    /// </summary>
    public static void SortVerticiesCounterClockWise(ref List<Vector3> points)
    {
        Vector3 center = findCentroid(points);

        points.Sort((a, b) =>
        {
            float angleA = Mathf.Atan2(a.z - center.z, a.x - center.x);
            float angleB = Mathf.Atan2(b.z - center.z, b.x - center.x);
            return angleA.CompareTo(angleB);
        });
    }

    /// <summary>
    /// Detaches the first child of the first child from the hierarchy and returns it,
    /// or returns null if there is no such grandchild.
    /// </summary>
    public static Transform StripDownPrefab(Transform t)
    {
        Transform tr = null;

        if (t.childCount > 0 && t.GetChild(0).childCount > 0)
        {
            tr = t.GetChild(0).GetChild(0);
            tr.parent = null;
        }
        return tr;
    }

    public static bool IsCollisionDamagingBasedOnSpeedAndMass(Collision collision, float damageLimit)
    {
        float vel = 0f;
        if (collision.rigidbody)
        {
            vel = collision.relativeVelocity.magnitude;
            vel *= collision.rigidbody.mass;
        }
        else
        {
            vel = collision.relativeVelocity.magnitude;
        }
        return vel > damageLimit;
    }

    public static string ReturnColorHexValue(Color textColor)
    {
        return "#" + Mathf.RoundToInt(textColor.r * 255).ToString("X2") + Mathf.RoundToInt(textColor.g * 255).ToString("X2") + Mathf.RoundToInt(textColor.b * 255).ToString("X2");
    }

    public static string ChangeStringColor(string s, Color textColor)
    {
        return "<color=" + ReturnColorHexValue(textColor) + ">" + s + "</color>";
    }

    public static string ChangeStringColor(string s, Color32 textColor)
    {
        return "<color=" + ReturnColorHexValue(textColor) + ">" + s + "</color>";
    }

    public static void ChangeAllObjectLayernamesBasedOnRenderComponent(Transform transformWithRenderer, string layer)
    {
        var spriteRenderers = transformWithRenderer.GetComponentsInChildren<SpriteRenderer>();
        for (int i = 0; i < spriteRenderers.Length; i++)
            spriteRenderers[i].sortingLayerName = layer;

        var particleRenderers = transformWithRenderer.GetComponentsInChildren<ParticleSystemRenderer>();
        for (int i = 0; i < particleRenderers.Length; i++)
            particleRenderers[i].sortingLayerName = layer;
    }

    public static bool RandomBoolean() { return UnityEngine.Random.Range(0f, 1f) < 0.5 ? false : true; }

    public static void HandleSafeAreaForPanel(RectTransform panel, bool onlyMaxY = true)
    {
        var safeArea = Screen.safeArea;

        var anchorMin = safeArea.position;
        var anchorMax = safeArea.position + safeArea.size;
        anchorMin.x /= Screen.width;
        anchorMin.y /= Screen.height;
        anchorMax.x /= Screen.width;
        anchorMax.y /= Screen.height;

        if (!onlyMaxY)
            panel.anchorMin = anchorMin;
        panel.anchorMax = anchorMax;
        panel.sizeDelta = Vector2.zero;
        panel.pivot = new Vector2(0.5f, 0.5f);
        panel.anchoredPosition = Vector2.zero;
        panel.localPosition = Vector3.zero;
    }

    public static Vector2 CameraViewportSize(float fow, float aspect, float zOFfset)
    {
        float halfFow = Mathf.Deg2Rad * fow * 0.5f;
        float h = 2f * ((-zOFfset) * Mathf.Tan(halfFow));
        float w = h * aspect;

        return new Vector2(w, h);
    }

    public static Vector3 CameraViewportSizeAtGroundLevelOrtho(Vector3 camPos, float groundY, float orthoSize, float camAspect, float camRotX, out float height, out float width)
    {
        float radAngle = Mathf.Deg2Rad * camRotX;
        height = orthoSize * 2f;
        width = height * camAspect;
        Vector3 pos = camPos;
        float dist = (camPos.y - groundY);
        pos.z += dist * (Mathf.Sin(radAngle) / Mathf.Cos(radAngle));
        return pos;
    }


    /// <summary>
    /// Calculates the width and height of the camera sight at the distance from eye to ground.
    /// </summary>
    /// <param name="camRotX">Camera X axis rotation in degrees. For example, if camera is perpendicular to the ground (90 deg in x-axis), 
    /// it will be 90 degrees.</param>
    public static Vector3 CameraViewportSizeAtGroundLevel(Vector3 camPos, float groundY, float camFoW, float camAspect, float camRotX, out float height, out float widthFar, out float widthNear)
    {
        float radFow = Mathf.Deg2Rad * camFoW;
        float radAngle = Mathf.Deg2Rad * camRotX;
        height = 2f * ((camPos.y - groundY) * Mathf.Tan(radFow * 0.5f));
        widthFar = height * camAspect;
        Vector3 pos = camPos;
        float dist = (camPos.y - groundY);
        pos.z += dist * (Mathf.Sin(radAngle) / Mathf.Cos(radAngle));

        widthNear = widthFar * (camAspect * camAspect);

        return pos;
    }

    public static Vector2 GetSpriteViewportSize(Vector3 size, Vector3 lossyScale, Vector2 viewportSize)
    {
        size.x = size.x * lossyScale.x;
        size.y = size.y * lossyScale.y;

        return size;
    }

    /// <summary>
    /// Scales the sprite renderer size to cover the whole of the viewport at Z 0.
    /// </summary>
    public static Vector3 ResizeSpriteToCameraView(SpriteRenderer sr, bool keepAspectRatio)
    {
        Vector3 ret = new Vector3();

        float orthoHeight = Camera.main.orthographicSize * 2.0f;
        Vector3 orthoSize = new Vector3(orthoHeight * Camera.main.aspect, orthoHeight, 1.0f);

        ret = orthoSize;

        if (sr == null)
            return ret;

        Vector3 tmpScale = sr.transform.localScale;
        Vector3 spriteSize = sr.sprite.bounds.size;

        tmpScale.x *= orthoSize.x / spriteSize.x;
        tmpScale.y *= orthoSize.y / spriteSize.y;

        if (keepAspectRatio)
        {
            float maxScale = Mathf.Max(tmpScale.x, tmpScale.y);
            tmpScale.x = maxScale;
            tmpScale.y = maxScale;
        }

        sr.transform.localScale = tmpScale;

        return ret;
    }

    /// <summary>
    /// Search a transform from the parent's children if found, otherwise return null
    /// </summary>
    public static Transform FindChildWithTag(Transform parent, string tag)
    {
        Transform ret = null;
        for (int i = 0; i < parent.transform.childCount; i++)
        {
            var tr = parent.transform.GetChild(i);
            if (tr.CompareTag(tag))
            {
                ret = tr;
                break;
            }
        }
        return ret;
    }

    public static int SetCollidersEnabled(Transform[] arr)
    {
        int ret = 0;
        for (int i = 0; i < arr.Length; i++)
        {
            var col = arr[i].GetComponent<Collider>();
            if(col != null)
            {
                ret++;
                col.enabled = true;
            }
        }
        return ret;
    }

    public static Vector2 ViewportPosToCanvasAnchoredPos(Canvas canvas, Vector3 viewportPos)
    {
        float width = canvas.pixelRect.width;
        float height = canvas.pixelRect.height;

        float halfWidth = 0.5f * width;
        float halfHeight = 0.5f * height;

        return new Vector3((viewportPos.x * width) - halfWidth, (viewportPos.y * height) - halfHeight);
    }

    // https://answers.unity.com/questions/799616/unity-46-beta-19-how-to-convert-from-world-space-t.html
    public static Vector2 WorldToCanvasPosition(Canvas canvas, RectTransform canvasRect, Camera camera, Vector3 position)
    {
        Vector2 temp = camera.WorldToViewportPoint(position);
        float w0 = canvas.pixelRect.width;
        float h0 = canvas.pixelRect.height;

        temp.x = (temp.x * canvasRect.sizeDelta.x) - (w0 * 0.5f);
        temp.y = (temp.y * canvasRect.sizeDelta.y) - (h0 * 0.5f);

        return temp;
    }

    public static Vector2 WorldPosToCanvasAnchoredPos(Vector3 worldPosition, RectTransform canvasRect, Camera cam)
    {
        Vector2 viewportPosition = cam.WorldToViewportPoint(worldPosition);
        Vector2 worldObject_ScreenPosition = new Vector2(
        ((viewportPosition.x * canvasRect.sizeDelta.x) - (canvasRect.sizeDelta.x * 0.5f)),
        ((viewportPosition.y * canvasRect.sizeDelta.y) - (canvasRect.sizeDelta.y * 0.5f)));
        return worldObject_ScreenPosition;
    }

    public static Vector3 CanvasObjectToCamera(RectTransform sourceCanvasObject, RectTransform sourceCanvasRect, Camera targetCam, float zOffset = 10f)
    {
        var wPosUI = WorldPosToCanvasAnchoredPos(sourceCanvasObject.position, sourceCanvasRect, Camera.main);
        var localSourcePos = sourceCanvasRect.InverseTransformPoint(wPosUI);
        var localTargetPos_normalized = new Vector3(localSourcePos.x / sourceCanvasRect.rect.width, localSourcePos.y / sourceCanvasRect.rect.height, 0f);
        var localPosRay = targetCam.ViewportPointToRay(localTargetPos_normalized);
        var worldPos = localPosRay.GetPoint(zOffset);
        return worldPos;
    }

    public static Vector3 CanvasWorldPosToViewportPoint(Vector3 worldPos, RectTransform sourceCanvasRect)
    {
        return Camera.main.WorldToViewportPoint(worldPos);
    }

    public static T FindComponentInParentHierarchy<T>(Transform tr, int maxDepth = int.MaxValue) where T : Component
    {
        var parentTr = tr.parent;
        for (int i = 0; i < maxDepth && parentTr != null; ++i)
        {
            var found = parentTr.GetComponent<T>();
            if (found != null)
                return found;

            parentTr = parentTr.transform.parent;
        }
        return null;
    }

    public static void DeactivateChildren(GameObject go)
    {
        var children = go.GetComponentsInChildren<Transform>(true);
        for (int i = 1; i < children.Length; i++) // first is the parent itself
            children[i].gameObject.SetActive(false);
    }

    public static void DeactivateChildren(Transform parent)
    {
        var children = parent.GetComponentsInChildren<Transform>(true);
        for (int i = 1; i < children.Length; i++) // first is the parent itself
            children[i].gameObject.SetActive(false);
    }

    public static void Destroy(UnityEngine.Object obj)
    {
        UnityEngine.Object.Destroy(obj);
    }

    public static void DestroyChildren(Transform parent)
    {
        var children = parent.GetComponentsInChildren<Transform>(true);
        for (int i = 1; i < children.Length; i++)
            Tools.Destroy(children[i].gameObject);
    }

    public static void DestroyChildrenExceptAmountFromStart(Transform parent, int amount)
    {
        for (int i = amount; i < parent.childCount; i++)
            Tools.Destroy(parent.GetChild(i).gameObject);
    }

    public static void destroyChildrenExceptAmountFromEnd(Transform parent, int amount)
    {
        for (int i = 0; i < parent.childCount - amount; i++)
            Tools.Destroy(parent.GetChild(i).gameObject);
    }

    /// <summary>
    /// This will destroy children regardless will they become null mid-foreach-loop causing skipping destruction due to indexes order updating.
    /// </summary>
    public static void DestroyChildrenImmediate(Transform parent)
    {
        for (var i = parent.childCount - 1; i >= 0; --i)
            Tools.Destroy(parent.GetChild(i).gameObject);
    }
    
    public static string timeString()
    {
        long ticks = DateTime.Now.Ticks;
        int length = 0;
        while (ticks > 0)
        {
            _cacheArr[length++] = (char)((int)'0' + (int)(ticks % 10L));
            ticks = ticks / 10L;
        }
        Array.Reverse(_cacheArr, 0, length);
        return new string(_cacheArr, 0, length);
    }

    public static string getFullPath(GameObject go)
    {
        return getFullPath(go.transform.parent) + "/" + go.name;
    }

    public static string getFullPath(Transform tr)
    {
        string path = "";
        while (tr != null)
        {
            path = "/" + tr.name + path;
            tr = tr.parent;
        }
        return path;
    }
    
    public static long getTicks()
    {
        return DateTime.Now.Ticks - TicksEpoch;
    }

    public static DateTime getDateTime()
    {

        long ticks = getTicks();
        DateTime dtd = new DateTime(TicksEpoch + ticks);

        return dtd;
    }

    public static int timeSince(long ticks)
    {
        int seconds = (int)((getTicks() - ticks) / TimeSpan.TicksPerSecond);
        return seconds;
    }

    public static int getSecondsSinceEpoch()
    {
        var now = DateTime.Now.ToUniversalTime().Ticks;
        long seconds = ((now - TicksEpoch) / TimeSpan.TicksPerSecond);
        return (int)seconds;
    }

    public static int getSecondsSinceEpochNow()
    {
        var now = DateTime.UtcNow.Ticks;
        var seconds = ((now - TicksEpoch) / TimeSpan.TicksPerSecond);
        return (int)seconds;
    }

    public static int getSecondsSinceEpochFromOnlyFullDays()
    {
        var now = DateTime.UtcNow;
        var withoutTime = new DateTime(now.Year, now.Month, now.Day);
        var seconds = ((withoutTime.Ticks - TicksEpoch) / TimeSpan.TicksPerSecond);
        return (int)seconds;
    }

    public static DateTime SecondsSinceEpochToDateTime(int secondsSinceEpoch)
    {
        var time = new DateTime(TicksEpoch);
        var timeOfPayment = time.AddSeconds(secondsSinceEpoch);
        return timeOfPayment;
    }

    public static int getSecondsSinceEpochFromGivenDate(string date)
    {
        var dateParsed = DateTime.Parse(date);
        var withoutTime = new DateTime(dateParsed.Year, dateParsed.Month, dateParsed.Day);
        var seconds = ((withoutTime.Ticks - TicksEpoch) / TimeSpan.TicksPerSecond);
        return (int)seconds;
    }

    public static void SetScrollRectPositionAndSize(RectTransform itemsHolder, ScrollRect scrollRect, float posIndex, int maxCount)
    {
        scrollRect.verticalScrollbar.value = posIndex / maxCount;
        scrollRect.verticalNormalizedPosition = posIndex / maxCount;
        scrollRect.horizontalNormalizedPosition = posIndex / maxCount;
    }

    public static void SetScrollRectSizeHorizontal(RectTransform gridGroupRect, ScrollRect scrollRectRect, int itemCount)
    {
        var sizeDelta = gridGroupRect.sizeDelta;
        float itemSize = sizeDelta.y / 1.25f;
        float itemCountMaxInARow = Mathf.FloorToInt(sizeDelta.x / itemSize);
        float itemRows = Mathf.Ceil(itemCount / itemCountMaxInARow);

        var rect = scrollRectRect.content.sizeDelta;

        rect.y = (itemRows * itemSize) * 1.05f;

        scrollRectRect.content.sizeDelta = rect;
    }

    public static void SetScrollRectSizeVertical(RectTransform gridGroupRect, ScrollRect scrollRectRect, int itemCount)
    {
        var sizeDelta = gridGroupRect.sizeDelta;
        float itemSize = sizeDelta.y / 1.25f;
        float itemCountMaxInARow = Mathf.FloorToInt(sizeDelta.x / itemSize);
        float itemRows = Mathf.Ceil(itemCount / itemCountMaxInARow);

        var rect = scrollRectRect.content.sizeDelta;

        rect.y = (itemRows * itemSize) * 1.05f;

        scrollRectRect.content.sizeDelta = rect;
    }

    public static void RandomizeGridLayoutOrder(RectTransform layout)
    {
        var index = 0;
        while (index < layout.childCount)
            layout.GetChild(index++).SetSiblingIndex(UnityEngine.Random.Range(0, layout.childCount));
    }

    public static string ParsePrice(string stringToParse)
    {
        var amount = (float)Convert.ToDouble(stringToParse);
        var truncated = Mathf.RoundToInt(amount);
        stringToParse = Tools.AddNumberSpacing(truncated.ToString());
        return stringToParse;
    }

    public static string StringFormat(string text, params object[] args)
    {
        int maxCount = 100;
        for (int i = 0; i < maxCount; ++i)
        {
            string s = '{' + i.ToString() + '}';
            if (text.Contains(s) == false)
                return text;
            text = text.Replace(s, Localization.instance.getString(args[i].ToString(), args));
        }
        return text;
    }

    public static string ReturnTimeInMinutesSecondsFormat(int seconds)
    {
        TimeSpan t = TimeSpan.FromSeconds(seconds);
        return $"{t.Minutes:D2} {Localization.instance.mm} {t.Seconds:D2} {Localization.instance.ss}";
    }

    /// <summary> Gives each sections color-rich tag! </summary>
    public static string ReturnTimeInMinutesSecondsFormat_SeparatedByColon(int seconds)
    {
        TimeSpan t = TimeSpan.FromSeconds(seconds);
        return $"<color=#FFCB3B>{t.Minutes:D2}</color><color=#EAD08A>:</color><color=#EAD08A>{t.Seconds:D2}</color>";
    }

    /// <summary>
    /// Pads each h/m/s values.
    /// </summary>
    public static string ReturnTimeInHoursMinutesSecondsFormat_SeparatedByColons(int seconds)
    {
        TimeSpan t = TimeSpan.FromSeconds(seconds);
        string timeString = "";

        var minutesFull = Mathf.FloorToInt(seconds / 60);

        if (t.Days > 0)
            timeString = TimeSpan.FromSeconds(seconds).Days.ToString("D2") + "<color=#EAD08A>:</color>" + t.Hours + "<color=#EAD08A>:</color>" + t.Minutes.ToString("D2") + "<color=#EAD08A>:</color>" + t.Seconds.ToString("D2");

        else if (t.Hours > 0)
            if (t.Hours >= 10)
                timeString = t.Hours + "<color=#EAD08A>:</color>" + t.Minutes.ToString("D2") + "<color=#EAD08A>:</color>" + t.Seconds.ToString("D2");
            else
                timeString = t.Hours.ToString("D2") + "<color=#EAD08A>:</color>" + t.Minutes.ToString("D2") + "<color=#EAD08A>:</color>" + t.Seconds.ToString("D2");

        else if (minutesFull >= 10)
            timeString = minutesFull + "<color=#EAD08A>:</color>" + t.Seconds.ToString("D2");

        else
            timeString = t.Minutes.ToString("D2") + "<color=#EAD08A>:</color>" + t.Seconds.ToString("D2");

        return timeString;
    }

    public static string ReturnTimeInHoursMinutesSecondsFormat(int seconds)
    {
        TimeSpan timeSpan = TimeSpan.FromSeconds(seconds);
        string timeString = (int)timeSpan.TotalHours + ":" + timeSpan.ToString(@"mm\:ss");
        return timeString;
    }

    public static string ReturnTimeInHoursMinutesSecondsFormat(int seconds, bool extraSpaceToSeconds)
    {
        TimeSpan timeSpan = TimeSpan.FromSeconds(seconds);
        string timeString;

        if (extraSpaceToSeconds)
            timeString = (int)timeSpan.TotalHours + ":¤" + timeSpan.ToString(@"mm\:ss");
        else
            timeString = (int)timeSpan.TotalHours + ":" + timeSpan.ToString(@"mm\:ss");

        return timeString;
    }

    public static string ReturnTimeInDaysHoursMinutesSecondsFormat(int seconds)
    {
        TimeSpan t = TimeSpan.FromSeconds(seconds);
        string timeString = "";
        timeString = TimeSpan.FromSeconds(seconds).Days.ToString("D2") + $" <color=#8A989C>{Localization.instance.d}</color> " + t.Hours + $" <color=#8A989C>{Localization.instance.h}</color> " + t.Minutes.ToString("D2") + $" <color=#8A989C>{Localization.instance.mm}</color> " + t.Seconds.ToString("D2") + $" <color=#8A989C>{Localization.instance.ss}</color>";
        return timeString;
    }

    public static void DebugDrawCircle(Vector3 center, float radius, float duration = 4.0f)
    {
        const int pointCount = 120;
        float startAngle = 0;
        Vector3 origo = new Vector3(center.x,center.y,center.z);
        Vector3 radiusPoint = new Vector3(0, 0, radius);

        Vector3 prevPoint = origo + Quaternion.AngleAxis(startAngle, Vector3.up) * radiusPoint;

        for (int i = 1; i < pointCount + 1; i++)
        {
            Vector3 newPoint = origo + Quaternion.AngleAxis(startAngle + ((float)(i) / (float)(pointCount) * 360.0f), Vector3.up) * radiusPoint;
            Debug.DrawLine(prevPoint, newPoint, Color.magenta, duration);
            prevPoint = newPoint;
        }
    }

    public static string AddNumberSpacing(string number)
    {
#if LANGUAGE_HUN
        Debug.LogError("LANGUAGE_HUN currently not supported at AddNumberSpacing");
        return number;
#else
        var amountStr = number;
        var amount = (float)Convert.ToDouble(amountStr);
        var truncated = Mathf.RoundToInt(amount);
        string formattedString = motorsport.norrarex.prirarix.com.Converter.NumberWithSpaces(truncated);

        return formattedString;
#endif

    }

    public static int GetArgumentIndexFromString(string s)
    {
        s = s.ToLower();
        switch (s)
        {
            case "coin":    { return 0; }
            case "rank":    { return 1; }
            case "nitro":   { return 2; }
            case "stars":   { return 3; }
            case "million": { return 4; }
            case "crown":   { return 5; }
        }
        return -1;
    }


    public static void randomRagdollForce(Transform spine, Transform t, Vector3 impactDirection)
    {
        var randomDegree = UnityEngine.Random.Range(-360f, 360f);
        var rotateAround = Vector3.zero;

        rotateAround.x = Mathf.Sin((Mathf.PI * (randomDegree + 270)) / 180);
        rotateAround.y = Mathf.Sin((Mathf.PI * (randomDegree + 180)) / 180);
        rotateAround.z = Mathf.Sin((Mathf.PI * (randomDegree + 90)) / 180);

        t.Rotate(rotateAround, 180);
    }


    public static Vector3 AutoAimToTarget(List<ObjectGlobalInfo> enemiesList, Vector3 targetVelocity, string targetTag, float autoAimMaxAngle, Transform myTransform)
    {
        Vector3 autoAimDir = Vector3.zero;
        List<ObjectGlobalInfo> enemiesInCone = new List<ObjectGlobalInfo>();
        GetEnemiesInCone(enemiesList, myTransform.position, myTransform.forward, autoAimMaxAngle, 9999, enemiesInCone);
        if (enemiesInCone.Count > 0)
        {
            float distanceToEnemy = 9999;
            Transform bestTarget = null;
            for (int i = 0; i < enemiesInCone.Count; i++)
            {
                var enemyInfo = enemiesInCone[i];
                if (enemyInfo == null)
                    return Vector3.zero;

                var enemy = enemyInfo.transform;

                var distance = Vector3.Distance(enemy.position, myTransform.position);
                if (distance < distanceToEnemy)
                {
                    distanceToEnemy = distance;
                    bestTarget = enemy;
                }
            }
            if (bestTarget != null)
            {
                autoAimDir = (bestTarget.position - myTransform.position).normalized;
            }
        }
        return autoAimDir;
    }
    public static void GetEnemiesInCone(List<ObjectGlobalInfo> enemiesList, Vector3 startPos, Vector3 dir, float coneAngle, float maxDist, List<ObjectGlobalInfo> listEnemies)
    {
        listEnemies.Clear();
        for (int i = 0; i < enemiesList.Count; i++)
        {
            var enemyInfo = enemiesList[i];

            if (!enemyInfo.transform.gameObject.activeSelf || !enemyInfo.CanBeTargetted())
                continue;

            var enemy = enemyInfo.transform;
            var dirToEnemy = enemy.position - startPos;
            dirToEnemy.y = 0;
            var dot = Vector3.Dot(dir, dirToEnemy.normalized);
            var angle = Mathf.Acos(dot);
            angle = (angle * 180) / 3.14f;

            if (angle <= coneAngle && dirToEnemy.magnitude < maxDist)
                listEnemies.Add(enemyInfo);
        }
    }

    /// <summary>
    /// Returns a Transform of a target from the enemiesList with a random index!
    /// </summary>
    /// <param name="originTarget">
    /// Target that gets ignored. Usually used to pass in the current Transform index the behaviour tree is working with.
    /// Therefore this method won't return the originstructure, which would be error prone and maybe cause infinite loop.
    /// </param>
    public static Transform ReturnRandomTarget(List<ObjectGlobalInfo> enemiesList, Transform originTarget, Prirarix.Base.GLOBALTYPE_FLAG includeFlag)
    {
        Transform selectedEnemy = null;
        List<Transform> randomIndexes = new List<Transform>();
        randomIndexes.Clear();

        for (int i = 0; i < enemiesList.Count; i++)
        {
            if (!Tools.flagContains((int)enemiesList[i].GLOBALTYPE_FLAG, (int)includeFlag))
                continue;
            if (enemiesList[i].transform != originTarget && enemiesList[i].CanBeTargetted())
                randomIndexes.Add(enemiesList[i].transform);
        }

        if (randomIndexes.Count > 0)
        {
            int rnd = UnityEngine.Random.Range(0, randomIndexes.Count);
            selectedEnemy = randomIndexes[rnd];
        }
        return selectedEnemy;
    }

    /// <returns>Returns ObjectGlobalInfo of the nearest target from the enemiesList which doesn't equal to originTarget!</returns>
    /// <param name="originTarget">Applies to any Transform including itself/caller!</param>
    public static Transform ReturnNearestTarget(List<ObjectGlobalInfo> enemiesList, Transform originTarget, Prirarix.Base.GLOBALTYPE_FLAG includeFlag)
    {
        float minDistance = 999999;
        Transform selectedEnemy = null;

        for (int i = 0; i < enemiesList.Count; i++)
        {
            if (!Tools.flagContains((int)enemiesList[i].GLOBALTYPE_FLAG, (int)includeFlag) || !enemiesList[i].CanBeTargetted())
                continue;

            if (enemiesList[i].transform != originTarget)
            {
                float distance = Vector3.Distance(originTarget.transform.position, enemiesList[i].transform.position);
                if (distance < minDistance && distance > 0.1f)
                {
                    minDistance = distance;
                    selectedEnemy = enemiesList[i].transform;
                }
            }
        }
        return selectedEnemy;
    }

    /// <summary>
    /// Returns nearest targeted Transform.
    /// Doesn't return transfom with the same teamId as the caller, if no team, uses teamid 0. and won't be target.
    /// </summary>
    public static Transform ReturnNearestTarget(List<ObjectGlobalInfo> enemiesList, Transform originTarget, Prirarix.Base.GLOBALTYPE_FLAG includeFlag, sbyte callerTeamId)
    {
        float minDistance = 999999;
        Transform selectedEnemy = null;

        for (int i = 0; i < enemiesList.Count; i++)
        {
            if (!Tools.flagContains((int)enemiesList[i].GLOBALTYPE_FLAG, (int)includeFlag) || !enemiesList[i].CanBeTargetted() || enemiesList[i].teamId == callerTeamId)
                continue;

            if (enemiesList[i].transform != originTarget)
            {
                float distance = Vector3.Distance(originTarget.transform.position, enemiesList[i].transform.position);
                if (distance < minDistance && distance > 0.1f)
                {
                    minDistance = distance;
                    selectedEnemy = enemiesList[i].transform;
                }
            }
        }
        return selectedEnemy;
    }

    /// <returns>index of the returned Transform from the enemiesList and the killer ObjectGlobalInfo instance</returns>
    public static Transform ReturnNearestTarget(List<ObjectGlobalInfo> enemiesList, Transform originTarget, Prirarix.Base.GLOBALTYPE_FLAG includeFlag, out int index, sbyte callerTeamId)
    {
        float minDistance = 999999;
        Transform selectedEnemy = null;
        index = 0;

        for (int i = 0; i < enemiesList.Count; i++)
        {
            if (!Tools.flagContains((int)enemiesList[i].GLOBALTYPE_FLAG, (int)includeFlag) || !enemiesList[i].CanBeTargetted() || enemiesList[i].teamId == callerTeamId)
                continue;

            if (enemiesList[i].transform != originTarget)
            {
                float distance = Vector3.Distance(originTarget.transform.position, enemiesList[i].transform.position);
                if (distance < minDistance && distance > 0.1f)
                {
                    minDistance = distance;
                    selectedEnemy = enemiesList[i].transform;
                    index = i;
                }
            }
        }
        return selectedEnemy;
    }

    public static Transform ReturnNearestTarget(List<ObjectGlobalInfo> enemiesList, Vector3 pos, Prirarix.Base.GLOBALTYPE_FLAG includeFlag, out int index)
    {
        float minDistance = 999999;
        Transform selectedEnemy = null;
        index = 0;

        for (int i = 0; i < enemiesList.Count; i++)
        {
            if (!Tools.flagContains((int)enemiesList[i].GLOBALTYPE_FLAG, (int)includeFlag) || !enemiesList[i].CanBeTargetted())
                continue;

            {
                float distance = Vector3.Distance(pos, enemiesList[i].transform.position);
                if (distance < minDistance && distance > 0.1f)
                {
                    minDistance = distance;
                    selectedEnemy = enemiesList[i].transform;
                    index = i;
                }
            }
        }
        return selectedEnemy;
    }

    /// <summary>
    /// NOTE: returns only based on viewport (scrren) position and angle being closest to center of the screen
    /// Do not use this for any other use than Radar and auto aim purposes.
    /// </summary>
    public static Transform ReturnNearestVisibleOnScreenTargetAtClosestAngle(List<ObjectGlobalInfo> ObjectsList, Transform caller, Prirarix.Base.GLOBALTYPE_FLAG includeFlag, Camera cam, sbyte callerTeamId, float yHeight, Vector3 forwardDirection, int layerMaskToCheckLOS)
    {
        Transform selectedEnemy = null;
        float angle3Dvalue = 999f;
        Vector3 callerPosOffsetY = new Vector3(caller.position.x, caller.position.y + yHeight, caller.position.z);

        for (int i = 0; i < ObjectsList.Count; i++)
        {
            if (callerTeamId != 0 && ObjectsList[i].teamId == callerTeamId)
                continue;
            if (!Tools.flagContains((int)ObjectsList[i].GLOBALTYPE_FLAG, (int)includeFlag) || !ObjectsList[i].CanBeTargetted())
                continue;

            if (ObjectsList[i].transform != caller && ObjectsList[i].IsVisibleOnScreen(yHeight, layerMaskToCheckLOS))
            {
                Vector3 targetTransformPos = new Vector3(ObjectsList[i].transform.position.x, ObjectsList[i].transform.position.y + yHeight, ObjectsList[i].transform.position.z);

                Vector3 target = (targetTransformPos - callerPosOffsetY).normalized; // _posOffsetY into width, height and depth

                float angle = Mathf.Abs(Mathf.Acos(Vector3.Dot(cam.transform.forward, target) / (cam.transform.forward.magnitude * target.magnitude)));     // calculate the width difference
                if (angle < angle3Dvalue)
                {
                    angle3Dvalue = angle;
                    selectedEnemy = ObjectsList[i].transform;
                }
            }
        }
        return selectedEnemy;
    }

    /// <summary>
    /// NOTE: returns only based on viewport (scrren) position and angle being closest to center of the screen
    /// </summary>
    /// <param name="cam">Technically used purende to determine which camera is being used to determine the visibility. Doesn't have to be caller's camera!</param>
    /// <param name="yHeight">Designed to adjust the height of the validation to capsule collider Y height or while y axis is on the mid of the model. Otherwise leave to 0f</param>
    /// <param name="layerMaskToCheckLOS">"Line of Sight" blocking occlusion specific layer mask to check the visibility if the enemy is "under cover"</param>
    public static Transform ReturnNearestVisibleOnScreenTarget(List<ObjectGlobalInfo> ObjectsList, Transform caller, Prirarix.Base.GLOBALTYPE_FLAG includeFlag, Camera cam, sbyte callerTeamId, float yHeight, int layerMaskToCheckLOS)
    {
        Transform selectedEnemy = null;
        float minDistance = 999999;

        for (int i = 0; i < ObjectsList.Count; i++)
        {
            if (callerTeamId != 0 && ObjectsList[i].teamId == callerTeamId)
                continue;
            if (!Tools.flagContains((int)ObjectsList[i].GLOBALTYPE_FLAG, (int)includeFlag) || !ObjectsList[i].CanBeTargetted())
                continue;

            if (ObjectsList[i].transform != caller && ObjectsList[i].IsVisibleOnScreen(yHeight, layerMaskToCheckLOS))
            {
                float distance = Vector3.Distance(caller.position, ObjectsList[i].transform.position);
                if (distance < minDistance && distance > 0.1f && ObjectsList[i].IsVisibleOnScreen(yHeight, layerMaskToCheckLOS))
                {
                    minDistance = distance;
                    selectedEnemy = ObjectsList[i].transform;
                }
            }
        }
        return selectedEnemy;
    }

    /// <summary>
    /// Fills the "targets" List with Transforms from the "enemiesList" based on maximum distance from "centerObject"
    /// </summary>
    /// <param name="targets">Selected are pushed into here from the enemies List!</param>
    /// <param name="enemiesList">Instances that are going to be validated!</param>
    /// <param name="centerObject">Point of reference for the maximum distance (in meters)</param>
    /// <param name="maxDistance">How far away?</param>
    public static void ReturnTargetsBasedOnDistance(List<ObjectGlobalInfo> targets, List<ObjectGlobalInfo> enemiesList, Transform centerObject, float maxDistance, Prirarix.Base.GLOBALTYPE_FLAG includeFlag)
    {
        for (int i = 0; i < enemiesList.Count; i++)
        {
            if (!Tools.flagContains((int)enemiesList[i].GLOBALTYPE_FLAG, (int)includeFlag) || !enemiesList[i].CanBeTargetted())
                continue;
            if (Vector3.Distance(centerObject.position, enemiesList[i].transform.position) <= maxDistance)
                targets.Add(enemiesList[i]);
        }
    }

    /// <summary>
    /// https://gamedev.stackexchange.com/questions/130421/how-can-i-randomly-select-x-elements-from-an-array
    /// </summary>
    /// <param name="objectList">Mandatory; valid list of objects!</param>
    /// <param name="targetIndexes">Mandatory; valid list type! if contained instances, gets cleared. Overidden by the result, which becomes count of the values in the List!</param>
    /// <param name="enemyFlag">Marks which GLOBALTYPE_FLAG we are filtering and validating out for the "enemy".</param>
    /// <param name="maxToReturn">Marks how many random targets or "N"!</param>
    /// <param name="safetyCounter">Number of while loop iterations until aborted!</param>
    /// <returns>Count of the total return items.</returns>
    public static int ReturnRandomEnemyTargets(List<ObjectGlobalInfo> objectList, List<int> targetIndexes, Prirarix.Base.GLOBALTYPE_FLAG enemyFlag, int maxToReturn, int safetyCounter = 20)
    {
        targetIndexes.Clear();

        if (maxToReturn == 0)
            return 0;

        int retMax = Mathf.Clamp(maxToReturn, 1, objectList.Count);

        int i = 0;
        while (targetIndexes.Count < retMax)
        {
            if (i >= safetyCounter)
                break;

            var enemyInfo = UnityEngine.Random.Range(0, objectList.Count);

            if ((Tools.flagContains((int)objectList[enemyInfo].GLOBALTYPE_FLAG, (int)enemyFlag) && objectList[enemyInfo].CanBeTargetted()))
                if (!targetIndexes.Contains(enemyInfo))
                    targetIndexes.Add(enemyInfo);

            ++i;
        }

        return targetIndexes.Count;
    }

    /// <summary>
    /// https://forum.unity.com/threads/re-coming-raycast-alternative-for-canvas-button-ui-on-touch.482480/
    /// </summary>
    public static List<RaycastResult> GraphicsRaycast_list = new List<RaycastResult>();

    public static void GraphicsRaycast(Camera cam, Vector3 inputPos)
    {
        PointerEventData pointerData = new PointerEventData(EventSystem.current);
        pointerData.position = inputPos;
        pointerData.pressPosition = inputPos;
        pointerData.button = PointerEventData.InputButton.Left;
        GraphicsRaycast_list.Clear();
        ApplicationManager.instance.customRaycaster.Raycast(pointerData, GraphicsRaycast_list);
    }

    /// <summary>
    ///   Checks every instance in the List if the objects in it are destroyed. If there really is "destroyed" instances, remove them from the list and return true.
    /// </summary>
    public static bool AllInstancesDestroyed(List<Transform> list)
    {
        var destroyedInstances = list.FindAll(e => !e);
        if (destroyedInstances.Count > 0)
        {
            foreach (var theObject in destroyedInstances)
                list.Remove(theObject);
            return true;
        }
        else
            return false;
    }

    public static string getPersistentDataPath()
    {
        return Application.persistentDataPath + "/";
    }


    /// <summary>
    /// https://forum.unity.com/threads/problem-getting-textmesh-actual-length.48096/
    /// </summary>
    public static Vector2 TextMeshSize(TextMesh tm)
    {
        Bounds b = tm.GetComponent<MeshRenderer>().bounds;
        return new Vector2(b.size.x * 100, b.size.y * 100);
    }

    /// <summary>
    /// https://answers.unity.com/questions/163616/is-there-a-simple-formula-to-choose-an-item-with-a.html
    /// </summary>
    /// <param name="probabilities">Values should radically go from top to bottom. If it contains null value, it will result NullReferenceException!</param>
    /// <returns>The index value as result of the random ranged probability calculation.</returns>
    public static int DoRandomSelect(float[] probabilities)
    {
        float total = 0f;

        foreach (float elem in probabilities)
            total += elem;

        float randomPoint = UnityEngine.Random.value * total;

        for (int i = 0; i < probabilities.Length; i++)
        {
            if (randomPoint < probabilities[i])
                return i;
            else
                randomPoint -= probabilities[i];
        }

#if NOLOGHUNANY
        Debug.LogError("No fitting ranged probability was found in the list! -> randomPoint: " + randomPoint + " probabilities.Length: " + probabilities.Length);
#endif

        // the list was empty or values were inadequate

        return 0;
    }

    /// <summary>
    /// Same as DoRandomSelect, but uses the Mersenne Twister for the random seed.
    /// </summary>
    public static int DoRandomSelect(float[] probabilities, MersenneTwister.MTRandom mTRandom)
    {
        float total = 0f;

        foreach (float elem in probabilities)
            total += elem;

        float randomPoint = mTRandom.NextFloat() * total;

        for (int i = 0; i < probabilities.Length; i++)
        {
            if (randomPoint < probabilities[i])
                return i;
            else
                randomPoint -= probabilities[i];
        }

#if NOLOGHUNANY
        Debug.LogError("No fitting ranged probability was found in the list! -> randomPoint: " + randomPoint + " probabilities.Length: " + probabilities.Length);
#endif
        // the list was empty or values were inadequate

        return 0;
    }

    /// <summary>
    /// Forces TextAnchor to MiddleCenter.
    /// </summary>
    /// <param name="prefabPath">Resources path of the notification prefab.</param>
    /// <param name="parent">Parent the notification is instantiated under.</param>
    public static GameObject addNotificationObject(string prefabPath, RectTransform parent)
    {
        var ret = Resources.Load<GameObject>(prefabPath);
        ret = GameObject.Instantiate(ret, parent);

        var rt = ret.GetComponent<RectTransform>();
        rt.pivot = new Vector2(0.5f, 0.5f);

        var textRT = ret.GetComponentInChildren<FillColorSwitcher>(true);
        textRT.GetComponent<TextAnchorSetter>().SetTextMeshAnchor(TextAnchor.MiddleCenter);

        return ret;
    }

    public static GameObject addNotificationObject(string prefabPath, RectTransform parent, TextAnchor anchor)
    {
        var ret = Resources.Load<GameObject>(prefabPath);
        ret = GameObject.Instantiate(ret, parent);
        ret.transform.SetAsFirstSibling();

        var rt = ret.GetComponent<RectTransform>();
        rt.pivot = new Vector2(0.5f, 0.5f);

        var textRT = ret.GetComponentInChildren<FillColorSwitcher>(true);
        textRT.GetComponent<TextAnchorSetter>().SetTextMeshAnchor(anchor);

        return ret;
    }


    public static GameObject addNotificationObject(string prefabPath, RectTransform parent, TextAnchor anchor, Sprite sprite)
    {
        var ret = Resources.Load<GameObject>(prefabPath);
        ret = GameObject.Instantiate(ret, parent);
        ret.transform.SetAsFirstSibling();

        var rt = ret.GetComponent<RectTransform>();
        rt.pivot = new Vector2(0.5f, 0.5f);

        var textRT = ret.GetComponentInChildren<FillColorSwitcher>(true);
        textRT.GetComponent<TextAnchorSetter>().SetTextMeshAnchor(anchor);
        var img = ret.GetComponentInChildren<ImageUsageHelper>();
        img.SetImageButton(sprite);

        return ret;
    }

    public static GameObject addNotificationObject(string prefabPath, RectTransform parent, TextAnchor anchor, Sprite sprite, Vector3 size)
    {
        var ret = Resources.Load<GameObject>(prefabPath);
        ret = GameObject.Instantiate(ret, parent);
        ret.transform.SetAsFirstSibling();

        var rt = ret.GetComponent<RectTransform>();
        rt.pivot = new Vector2(0.5f, 0.5f);

        var textRT = ret.GetComponentInChildren<FillColorSwitcher>(true);
        textRT.GetComponent<TextAnchorSetter>().SetTextMeshAnchor(anchor);
        var img = ret.GetComponentInChildren<ImageUsageHelper>();
        img.SetImageButton(sprite);

        var rectTrans = img.GetComponent<RectTransform>();
        rectTrans.sizeDelta = new Vector2(size.x, size.y);

        return ret;
    }

    public static string bytesToHumanReadable(long bytes, int decimals)
    {
        string[] unit = { "B", "kB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };
        var i = 0;

        var KB = 1024;

        if (bytes > KB)
        {
            bytes = bytes / KB;
            i++;
            while (bytes > KB)
            {
                i++;
                bytes /= KB;
            }
        }

        var returnValue = bytes + " " + unit[i];
        return returnValue;
    }

    public static Dictionary<string, object> DeserializeDictionary(string json, out string error)
    {
        Dictionary<string, object> dict = null;
        error = "";
        try
        {
            dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
        }
        catch (Exception e)
        {
            error = string.Format("Parse Error ERR - {0}", e.Message);
        }

        return dict;
    }

    public static void RemoveElementFromArrayIndex<T>(int indexToRemove, ref T[] array) {
        var listedArr = new List<T>(array);
        if (indexToRemove >= 0 && indexToRemove < listedArr.Count)
        {
            listedArr.RemoveAt(indexToRemove);
            array = listedArr.ToArray();
        }
    }

    /// <summary>
    /// Adding FormatException handling
    /// </summary>
    /// <param name="appVer">Something like this: 5.4.29</param>
    /// <param name="ovi">Output, see ApplicationManager.instance.applicationVersionCode</param>
    /// <returns>Returns "false" if there were FormatExceptions else true</returns>
    public static bool generateApplicationVersionInt(string appVer, out int ovi)
    {
        try
        {
            string versionPostKebabToVersionNumerals = appVer.Split('-')[0];
            string[] versionStrArray = versionPostKebabToVersionNumerals.Split('.');
            var versionParsed = Convert.ToInt32(versionStrArray[0]) * 10000 + Convert.ToInt32(versionStrArray[1]) * 100 + Convert.ToInt32(versionStrArray[2]); // version 6.0.8 => 60008
            Debug.LogWarning("Final result expected with version '" + appVer + "' -> " + versionParsed);
            ovi = versionParsed;
            return true;
        }
        catch (Exception e)
        {
            Debug.LogError(e.GetType().ToString() + ": " + e.ToString()); // -> FormatException catch should be able to capture kebabs that are not numerals or is something else than numbers
            ovi = 0;
            return false;
        }
    }

    /// <summary>
    /// Replaces "->" with an arrow character for TextMeshPro texts.
    /// </summary>
    public static string sanitizeTextMeshProInputText(string text)
    {
        text = text.Replace("->", "→");
        return text;
    }

    /// <returns>Number of occurrences of stringToFind in text.</returns>
    public static int GetLineNumberContainingString(string text, string stringToFind, System.StringComparison comparison = System.StringComparison.CurrentCulture)
    {
        int result = 0, index = text.IndexOf(stringToFind, comparison);

        for (; index != -1; ++result)
            index = text.IndexOf(stringToFind, index + 1, comparison);

        return result;
    }

    public static string ParseFileName(string path)
    {
        return path.Split('/')[path.Split('/').Length - 1];
    }

    public static string ParseFolderFromFilePath(string path)
    {
        return path.Replace("/" + path.Split('/')[path.Split('/').Length - 1], "");
    }

    public static string ParseFileExtension(string filename)
    {
        return filename.Split('.')[filename.Split('.').Length - 1];
    }

    public static float GetAnimationClipLength(Animator animator, string clipName)
    {
        for (int i = 0; i < animator.runtimeAnimatorController.animationClips.Length; ++i)
        {
            if (animator.runtimeAnimatorController.animationClips[i].name.Equals(clipName))
                return animator.runtimeAnimatorController.animationClips[i].length;
        }
#if NOLOG
        Debug.LogWarning("AnimationClip " + clipName + " not found!");
#endif
        return 0f;
    }

    /// <summary>
    /// If your probably logical 3d model is built from scale 0f, (and describing it's magnitude with the collider)
    /// there is no exact solution to the problem of placing the objects directly on "world level y position"
    /// Instead you have to seek for the collider size, position and do maths all the way up to root position without rotation, scale and position to get it done right.
    /// </summary>
    public static float GetWorldSpaceSizeZ(Mesh mesh, Transform meshTransform) {
        Vector3 boundsSize = mesh.bounds.size;

        // Mesh scale in world space
        Vector3 lossyScale = meshTransform.lossyScale;

        // World space size in Z axis
        return lossyScale.z * boundsSize.z; 
    }

    /// <summary>
    /// If your probably logical 3d model is built from scale 0f, (and describing it's magnitude with the collider)
    /// there is no exact solution to the problem of placing the objects directly on "world level y position"
    /// Instead you have to seek for the collider size, position and do maths all the way up to root position without rotation, scale and position to get it done right.
    /// </summary>
    public static float GetWorldSpaceSizeX(Mesh mesh, Transform meshTransform)
    {
        Vector3 boundsSize = mesh.bounds.size;

        // Mesh scale in world space
        Vector3 lossyScale = meshTransform.lossyScale;

        // World space size in X axis
        return lossyScale.x * boundsSize.x; 
    }

    /// <summary>
    /// Returns the mesh bounds minimum and maximum on the X axis, transformed by the mesh transform's direction.
    /// </summary>
    public static Vector2 GetWorldBoundsX(Mesh mesh, Transform meshTransform)
    {
        Bounds bounds = mesh.bounds;

        // Local space bounds minima and maxima
        Vector3 n = bounds.min;
        Vector3 x = bounds.max;

        // World space bounds minima and maxima
        return new Vector2(meshTransform.TransformDirection(n).x, meshTransform.TransformDirection(x).x);
    }

    /// <summary>
    /// Returns the mesh bounds minimum and maximum on the Z axis, transformed by the mesh transform's direction.
    /// </summary>
    public static Vector2 GetWorldBoundsZ(Mesh mesh, Transform meshTransform)
    {
        Bounds bounds = mesh.bounds;

        // Local space bounds minima and maxima
        Vector3 n = bounds.min;
        Vector3 x = bounds.max;

        // World space bounds minima and maxima
        return new Vector2(meshTransform.TransformDirection(n).z, meshTransform.TransformDirection(x).z);
    }

    public static bool TimerPassed(float timeStart, float timeCurrent, float duration)
    {
        return (timeCurrent - timeStart) >= duration;
    }

    /// <summary>
    /// https://answers.unity.com/questions/50785/c-check-for-internet-connectivity.html
    /// https://stackoverflow.com/questions/2031824/what-is-the-best-way-to-check-for-internet-connectivity-using-net
    /// https://stackoverflow.com/questions/1460626/how-can-i-check-if-the-internet-connection-is-on-in-c
    /// </summary>
    /// <param name="syncResult">if true, is connected, if false isn't connected</param>
    public static IEnumerator CheckInternetConnection(Action<bool> syncResult) {
        const string echoReplyServer = "http://google.com";

        UnityWebRequest www = new UnityWebRequest(echoReplyServer);
        yield return www.SendWebRequest();

        if (www.error != null && www.error.Contains("Curl error 6"))
            syncResult(false);
        else
            syncResult(true);

        yield break;
    }

    public static string GetRandomName()
    {
        string[] names =
        {
            "Max Pace","Chris Cool","Jolly Jaunter","Adrian Addict","Jessica Jet","Percy Pebble","Noah Needle","Mike Mighty","Brandon Bloody","Albert Awesome","Josh Juggler","Brad Bite","Dexter Dash","Stefan Shield","Tyrone Tasty","Tom Tunes","Dudley Dazzle","Nick Naughty","Big Bird","Dave Diddy","John Dough","Alan Absorb","Claudius Carnage","Dizzy Doughnut","Benny Burger","Jason Joker","Tracer","Doomfist","Reinhardt","Winston","Hanzo","Mei","Zarya","Mccree","Brigitte","Soldier 76","Pharah","Junkrat","Sombra","Ana","Mercy","Torbjorn","Zenyatta","Widowmaker","Symmetra","Bastion","Genji","Lucio","Roadhog","D.va","Orisa","Moira","Sigma","Brigitte","Wrecking Ball","Doomfist","Orisa","Moira","Winston","Ana","Wrecking Ball","D.VA","Orisa","Moira","Reinhardt","Soldier: 76","Bastion","Symmetra","Torbjorn","Genji","Lucio","Mercy","Reaper","Hanzo","Widowmaker","McCree","Pharah","Junkrat","Zarya","Brigitte","Wrecking Ball","Winston","Orisa","Bastion","Roadhog","Soldier: 76","McCree","Brigitte","Wrecking Ball","Bastion","Roadhog","Torbjorn","Symmetra","Zenyatta","Hanzo","Tracer","Lucio","Moira","Ana","Mercy","Orisa","Torbjorn","Widowmaker","Brigitte","Wrecking Ball","Roadhog","Bastion","Soldier: 76","Zenyatta","McCree","Hanzo","Lina","Juggernaut","Faceless Void","Sven","Anti-Mage","Alchemist","Lifestealer","Lion","Shadow Fiend","Clockwerk","Queen of Pain","Slardar","Huskar","Kunkka","Slark","Venomancer","Lich","Terrorblade","Tiny","Bristleback","Chaos Knight","Drow Ranger","Tidehunter","Earth Spirit","Sniper","Centaur Warrunner","Ursa","Crystal Maiden","Sand King","Tinker","Ogre Magi","Lycan","Beastmaster","Store","Leshrac","Phantom Assassin","Necrophos","Nyx Assassin","Jakiro","Skywrath Mage","Outworld Devourer","Abaddon","Shadow Shaman","Pugna","Invoker","Batrider","Rubick","Doom",
            "Alchemist, Batrider","Alchemist, Doom","Batrider, Pugna","Doom, Pugna",
            "Batrider, Doom","Doom, Venomancer","Alchemist, Doom","Alchemist, Venomancer",
            "Alchemist, Lifestealer","Doom, Lifestealer","Lifestealer, Venomancer","Doom, Doom",
            "Alchemist, Pugna","Lifestealer, Pugna","Doom, Tidehunter","Alchemist","Doom","Lifestealer","Pugna","Tidehunter","Venomancer","Batrider",
            "Lich, Kunkka","Lion, Tinker","Shadow Fiend, Clockwerk","Slark, Lich","Queen of Pain, Centaur Warrunner",
            "Lich, Shadow Fiend","Shadow Fiend, Alchemist","Kunkka, Shadow Fiend","Kunkka, Lich","Shadow Fiend, Queen of Pain",
            "Lich, Invoker","Kunkka, Slark","Invoker, Alchemist","Slark, Alchemist","Huskar, Slark",
            "Invoker, Lifestealer","Huskar, Kunkka","Lion, Lifestealer","Queen of Pain, Kunkka","Alchemist","Lion","Lifestealer","Queen of Pain","Shadow Fiend",
            "Centaur Warrunner, Drow Ranger","Lich, Sven","Doom, Ursa","Axe, Bristleback","Sven, Juggernaut","Clockwerk, Sven",
            "Doom, Bristleback","Bristleback, Juggernaut","Bristleback, Ursa", "Dragon Knight, Juggernaut","Dragon Knight, Terrorblade","Drow Ranger, Faceless Void",
            "Juggernaut, Clockwerk","Clockwerk, Bristleback","Ursa, Sven","Sven, Juggernaut","Ursa, Drow Ranger",
            "Sven, Clockwerk","Doom, Drow Ranger","Underlord, Juggernaut","Huskar, Drow Ranger","Bristleback","Juggernaut","Sven","Ursa",
            "Lich, Io","Lich, Tinker","Clockwerk, Crystal Maiden","Io, Shadow Fiend","Crystal Maiden, Queen of Pain","Lich","Lich, Lion","Io, Lich","Crystal Maiden, Kunkka","Crystal Maiden, Lich","Lich, Shadow Fiend",
            "Queen of Pain, Tinker","Io, Rubick","Rubick, Tinker","Ogre Magi, Shadow Fiend","Alchemist, Io","Crystal Maiden, Tinker","Outworld Devourer, Rubick","Rubick, Shadow Fiend","Lion, Poacher",
            "Clockwerk, Mirana","Legion Commander, Queen of Pain","Mirana, Shadow Fiend","Kunkka, Legion Commander","Legion Commander, Queen of Pain","Legion Commander, Lich",
            "Chaos Knight, Mirana","Legion Commander, Slark","Legion Commander, Venomancer","Legion Commander, Witch Doctor","Legion Commander, Ogre Magi","Morphling, Phantom Lancer","Ogre Magi, Tinker","Legion Commander, Lion","Lion, Queen of Pain","Chaos Knight, Queen of Pain","Legion Commander",
            "Morphling","Lion","Lich","Lich, Lich","Lich, Mirana","Mirana","Phantom Lancer, Mirana","Witch Doctor, Mirana","Witch Doctor","Ogre Magi","Poacher","Venomancer","Phantom Lancer",
            "Gyrocopter, Slardar","Slardar, Visage","Slardar, Queen of Pain","Slardar, Sven","Visage, Queen of Pain","Queen of Pain, Slardar","Visage, Slardar",
            "Sven, Visage","Drow Ranger, Slardar","Slardar, Venomancer","Sven, Slardar","Anti-Mage, Slardar","Visage, Visage","Slardar","Visage",
            "Io, Puck","Gyrocopter, Puck","Ursa, Visage","Phantom Assassin, Queen of Pain","Drow Ranger, Sven","Io, Queen of Pain", "Io, Sven",
            "Phantom Assassin","Puck","Sven","Ursa",
            "Wraith King, Sven","Dragon Knight, Wraith King", "Dragon Knight, Keeper of the Light","Wraith King, Wraith King",
            "Grimstroke, Rubick","Alchemist, Grimstroke","Rubick, Sven","Queen of Pain, Rubick","Grimstroke, Sven","Rubick, Slardar","Rubick, Slark","Dark Seer, Rubick","Witch Doctor, Dark Seer","Grimstroke, Lich","Grimstroke, Wraith King","Dark Seer, Wraith King","Rubick, Visage","Axe, Wraith King","Queen of Pain, Wraith King","Lifestealer, Rubick",
            "Grimstroke, Keeper of the Light","Invoker, Rubick","Keeper of the Light, Pugna","Axe, Keeper of the Light","Keeper of the Light, Silencer",
            "Keeper of the Light, Shadow Fiend","Brewmaster, Wraith King","Tidehunter, Wraith King","Clockwerk, Dark Seer","Lion, Rubick","Sniper, Wraith King","Keeper of the Light","Silencer","Wraith King","Rubick","Axe","Brewmaster","Dark Seer","Grimstroke",
            "Disruptor, Obsidian Destroyer","Concept:TechiesTechies"
        };
        return names[UnityEngine.Random.Range(0, names.Length)];
    }

    public static CompareResult VersionGreaterOrEqual(string version, string versionNeeded, bool printErrorOnFail = true)
    {
        var versionSep = version.Split('.');

        var neededSep = versionNeeded.Split('.');
        List<int> neededVersionValues = new List<int>();

        for (int i = 0; i < neededSep.Length; i++)
        {
            if (int.TryParse(neededSep[i], out var res))
                neededVersionValues.Add(res);
            else
            {
                if (printErrorOnFail)
                    Debug.LogError("needed version parse failed: " + neededSep[i]);
                return CompareResult.ParseFailed;
            }
        }

        if (versionSep.Length == neededSep.Length - 1)
            version += ".0";

        uint neededMajor = neededVersionValues.Count > 0 ? (uint)neededVersionValues[0] : 0u;
        uint neededMinor = neededVersionValues.Count > 1 ? (uint)neededVersionValues[1] : 0u;
        uint neededBuild = neededVersionValues.Count > 2 ? (uint)neededVersionValues[2] : 0u;
        uint neededRevision = neededVersionValues.Count > 3 ? (uint)neededVersionValues[3] : 0u;

        return VersionGreaterOrEqual(version, neededMajor, neededMinor, neededBuild, neededRevision, printErrorOnFail);
    }

    public static CompareResult VersionGreaterOrEqual(string version, uint major, uint minor = 0, uint build = 0, uint revision = 0, bool printErrorOnFail = true)
    {
        var versionSep = version.Split('.');
        if (printErrorOnFail && versionSep.Length != 4)
            Debug.LogError("version format invalid: " + version + " - it must have four parts separated by dots");

        for (int i = 0; i < versionSep.Length; i++)
        {
            if (int.TryParse(versionSep[i], out var value))
            {
                if (i == 0 && major > value)
                    return CompareResult.False;
                else if (i == 0 && major < value)
                    return CompareResult.True;
                else if (i == 1 && minor > value)
                    return CompareResult.False;
                else if (i == 1 && minor < value)
                    return CompareResult.True;
                else if (i == 2 && build > value)
                    return CompareResult.False;
                else if (i == 2 && build < value)
                    return CompareResult.True;
                else if (i == 3 && revision > value)
                    return CompareResult.False;
            }
            else
            {
                if (printErrorOnFail)
                    Debug.LogError("parse failed " + i);
                return CompareResult.ParseFailed;
            }
        }

        return CompareResult.True;
    }

    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    [System.Diagnostics.Conditional("S4L_DEBUG")]
    public static void EnumImplementedGuard(byte value)
    {
        if (value > Enum.GetValues(typeof(GoogleMobileAds.Api.UserPrivacyConsent)).Length)
        {
            var errorMessage = string.Format(
                "A new value '{0}' has been added to {1}, please implement it!",
                value, typeof(GoogleMobileAds.Api.UserPrivacyConsent));
            MonoBehaviour.print(errorMessage);
            throw new InvalidOperationException(errorMessage);
        }
        else if (value == (byte)GoogleMobileAds.Api.UserPrivacyConsent.Unknown)
        {
            var errorMessage = string.Format(
                "An invalid value '{0}' is being used with {1}!",
                value, typeof(GoogleMobileAds.Api.UserPrivacyConsent));
            MonoBehaviour.print(errorMessage);
            throw new InvalidOperationException(errorMessage);
        }
    }
}
