/*
 * Static helpers for screen orientation, swapping two variables and replacing an Image's alpha
 * while keeping its color.
 */
using UnityEngine;
using UnityEngine.UI;

public class Utils
{
    public static bool IsVerticalFormatRot
    {
        // Equal width and height counts as not vertical.
        get { return Screen.height > Screen.width; }
    }

    /// <summary>
    /// With a=1 and b=2, a becomes 2, b becomes 1, and both previousA and the return value are 1,
    /// the old a.
    /// </summary>
    public static T Swap<T>(ref T a, ref T b, out T previousA)
    {
        previousA = a;
        a = b;
        b = previousA;
        return b;
    }

    public static void SetAlpha(Image img, float alpha)
    {
        var color = img.color;
        var r = color.r;
        var b = color.b;
        var g = color.g;
        color = new Color(r, g, b, alpha);
        img.transform.GetComponent<Image>().color = color;
    }
    
    
    public static void SetAlpha(GameObject img, float alpha)
    {
        var color = img.GetComponent<Image>().color;
        var r = color.r;
        var b = color.b;
        var g = color.g;
        color = new Color(r, g, b, alpha);
        img.transform.GetComponent<Image>().color = color;
    }
}
