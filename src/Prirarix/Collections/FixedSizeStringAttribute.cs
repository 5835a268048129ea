using UnityEngine;

namespace Prirarix.Collections
{
    /// <summary>
    /// Marks a String_N field so the inspector edits it as one text of at most N chars.
    /// </summary>
    public class FixedSizeStringAttribute : PropertyAttribute
    {
    }
}
