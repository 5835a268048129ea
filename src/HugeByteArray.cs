using System;

/// <summary>
/// A byte array kept as one serialized value (drawn by HugeArrayAttribute instead of element by element).
/// </summary>
[Serializable]
public class HugeByteArray
{
    public byte[] data;
}
