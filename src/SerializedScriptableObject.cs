using System;
using System.Text;
using System.Reflection;
using System.Text.RegularExpressions;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using Network;
using UnityEngine;

/// <summary>
/// Base for assets saved as binary at the current version. Older or other versions are read back as
/// JSON. Pre/Post hooks always run in pairs around each operation.
/// </summary>
public abstract class SerializedScriptableObject : ScriptableObject
{
    [NonSerialized]
    protected bool m_valid;
    [NonSerialized]
    protected int m_len;
    [NonSerialized]
    protected ByteData m_bd;

    [NonSerialized]
    public bool RuntimeDeserialized;
    [NonSerialized]
    public bool RuntimeVersion;
    [HideInInspector]
    public bool RecordChanges;
    [HideInInspector]
    public int Changed;
    [HideInInspector]
    public bool UseJsonSerializer;

    /* Override to do save migrations */
    public virtual short SerializedVersion()
    {
        return 0;
    }

    /* Override to specify last version which had binary serialize code (for version rollback) */
    protected virtual short BinarySerializeSinceVersion()
    {
        return -1;
    }

    /* Override to draw a custom inspector above the properties panel. Return true to prevent drawing the properties below */
    public virtual bool DrawCustomInspector()
    {
        return false;
    }

    /* Override to pre-process data before serialization, optionally returning something to be passed to PostSerialize */
    protected virtual object PreSerialize()
    {
        return null;
    }

    /* Override to post-process data after serialization (eg: release memory), optionally having obtained something from PreSerialize */
    protected virtual void PostSerialize(object obj)
    {
    }

    /* Override to pre-process data before deserialization, optionally returning something to be passed to PostDeserialize */
    protected virtual object PreDeserialize()
    {
        return null;
    }

    /* Override to post-process data after deserialization, optionally having obtained something from PreDeserialize */
    protected virtual void PostDeserialize(object obj)
    {
        
    }

    /// <summary>
    /// Only bytes whose version equals SerializedVersion() go through the binary reader. Every
    /// other version is decoded as UTF-8 JSON, so older saves must be JSON.
    /// </summary>
    public bool Deserialize(short version, byte[] bytes)
    {
        if (version == SerializedVersion())
        {
            return DeserializeBinary(bytes);
        }
        else
        {
            return DeserializeJson(Encoding.UTF8.GetString(bytes));
        }
    }

    /// <summary>
    /// pretty is ignored. The output is always binary.
    /// </summary>
    public byte[] Serialize(bool pretty = false)
    {
        return SerializeBinary();
    }

    public string SerializeTest(bool pretty = false)
    {
        return SerializeJson(pretty);
    }

    private bool DeserializeJson(string json)
    {
        var pre_des_data = PreDeserialize();
        bool ret = false;
        // The version must appear as a quoted string, for example "_version": "3". If it is
        // missing or newer than the current version, nothing is loaded and false is returned, but PostDeserialize
        // still runs. Int16.Parse throws if the value is not numeric.
        Regex rx = new Regex("\"_version\":\\s*\"([^\"]*)\"");
        var m = rx.Match(json);
        if (m.Groups.Count == 2)
        {
            if (Int16.Parse(m.Groups[1].Value) <= SerializedVersion())
            {
                // The concrete type must declare a public field named UseJsonSerializer, or
                // GetField returns null and this line throws.
                if (Convert.ToBoolean(GetType().GetField("UseJsonSerializer").GetValue(this)))
                {
                    using (MemoryStream stream1 = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                    {
                        var deserializer = new DataContractJsonSerializer(GetType());
                        stream1.Rewind();
                        // The serializer builds a separate instance. Its field values are copied
                        // onto this one, then it is destroyed so no stray ScriptableObject is left
                        // behind.
                        object objResponse = deserializer.ReadObject(stream1);
                        var newObj = (SerializedScriptableObject)objResponse;
                        foreach (FieldInfo p in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                        {
                            p.SetValue(this, p.GetValue(newObj));
                        }
                        DestroyImmediate(newObj);
                        ret = true;
                    }
                }
                else
                {
                    // Fields absent from the JSON keep their current values.
                    JsonUtility.FromJsonOverwrite(json, this);
                    ret = true;
                }
            }
        }
        PostDeserialize(pre_des_data);
        return ret;
    }

    private string SerializeJson(bool pretty = false)
    {
        var pre_ser_data = PreSerialize();
        var json = "";
        if (Convert.ToBoolean(GetType().GetField("UseJsonSerializer").GetValue(this)))
        {
            using (MemoryStream stream1 = new MemoryStream())
            {
                var deserializer = new DataContractJsonSerializer(GetType());
                deserializer.WriteObject(stream1, this);
                json = Encoding.UTF8.GetString(stream1.ToArray());
            }
        }
        else
        {
            json = JsonUtility.ToJson(this);
        }
        
        // Worked example: {"a":1,"b":2} becomes "{\n\t\"a\":1,\n\"b\":2\n}". Only the first field
        // is indented. The replacements act on the whole text, including string values.
        if (pretty)
        {
            json = Regex.Replace(json, @"\t|\n|\r", "");
            json = json.Replace(",\"", ",\n\"");
            json = json.Replace("{\"", "{\n\t\"");
            json = json.Replace("}", "\n}");
        }
        PostSerialize(pre_ser_data);
        return json;
    }

    private bool DeserializeBinary(byte[] bytes)
    {
        var pre_des_data = PreDeserialize();
        var bd = Networking.GetByteData(bytes);
        // len is the full input length. The pooled ByteData is returned straight after use.
        DeserializeBinaryImpl(bd, bytes.Length);
        Networking.releaseBD(bd);
        PostDeserialize(pre_des_data);
        return true;
    }

    public byte[] SerializeBinary()
    {
        var pre_ser_data = PreSerialize();
        var retArray = SerializeBinaryImpl();
        PostSerialize(pre_ser_data);
        return retArray;
    }

    /// <summary>
    /// The default reads nothing, and SerializeBinaryImpl returns null. A subclass must override
    /// both for the binary path to carry data.
    /// </summary>
    protected virtual void DeserializeBinaryImpl(ByteData data, int len)
    {
    }

    protected virtual byte[] SerializeBinaryImpl()
    {
        return null;
    }
}
