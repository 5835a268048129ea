/*
 * Plain serializable structs that copy Unity vectors, rotations and transforms into float fields
 * so they can be stored and rebuilt; BasicPrefab pairs a transform snapshot with a prefab path
 * string.
 */
using System;

[Serializable]
public struct Vector3Data
{
    public float x;
    public float y;
    public float z;

    public Vector3Data(UnityEngine.Vector3 vec)
    {
        x = (float)vec.x;
        y = (float)vec.y;
        z = (float)vec.z;
    }

    public UnityEngine.Vector3 toVector3()
    {
        return new UnityEngine.Vector3(x, y, z);
    }
}

[Serializable]
public struct QuaternionData
{
    public float x;
    public float y;
    public float z;
    public float w;

    public QuaternionData(UnityEngine.Quaternion qua)
    {
        x = (float)qua.x;
        y = (float)qua.y;
        z = (float)qua.z;
        w = (float)qua.w;
    }

    /// <summary>
    /// Components are passed back as stored, and the quaternion is not normalized.
    /// </summary>
    public UnityEngine.Quaternion toQuaternion()
    {
        return new UnityEngine.Quaternion(x, y, z, w);
    }
}

[Serializable]
public struct TransformData
{
    public Vector3Data pos;
    public Vector3Data scale;
    public QuaternionData rot;

    /// <summary>
    /// Position and rotation are taken in world space, but scale is the local scale.
    /// </summary>
    public TransformData(UnityEngine.Transform tr)
    {
        pos = new Vector3Data(tr.position);
        scale = new Vector3Data(tr.localScale);
        rot = new QuaternionData(tr.rotation);
    }
}

[Serializable]
public struct BasicPrefab
{
    public TransformData transformData;
    public string prefabPath;
    public BasicPrefab(UnityEngine.Transform tr, string prefabPath)
    {
        transformData = new TransformData(tr);
        this.prefabPath = prefabPath;
    }
}
