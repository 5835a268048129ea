// Stand-in for UnityEngine (headless): a ScriptableObject asset read from <path>.json, as Unity deserialises an .asset:
// serialized fields filled by name, a field holding another asset names its Resources path or holds it inline,
// and serializable fields the file leaves out start as empty objects and arrays. Its "m_Script" names its class, as an
// .asset names its script, where the field's type is a base class. An asset whose class reads its own spreadsheet rows
// (UpdateData(string[]), as the editor's import does) is kept as that row: a JSON array.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public static partial class Host
    {
        internal static ScriptableObject ReadAsset(string json, Type type, string name)
        {
            var token = JToken.Parse(json);
            if (token is JObject fields && fields["m_Script"] is JToken script) type = type.Assembly.GetTypes().First(t => t.Name == (string)script && type.IsAssignableFrom(t));
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = name;
            s_Scriptables.Add(so);
            var row = type.GetMethod("UpdateData", new[] { typeof(string[]) });
            if (token is JArray cells && row != null) row.Invoke(so, new object[] { cells.Select(c => (string)c).ToArray() });
            else JsonSerializer.Create(AssetJson.Settings).Populate(token.CreateReader(), so);
            AssetJson.FillDefaults(so, 0);
            Call(so, "Awake"); Call(so, "OnEnable");
            return so;
        }
    }

    static class AssetJson
    {
        internal static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ContractResolver = new FieldResolver(),
            Converters = { new StringEnumConverter(), new AssetConverter() },
            ObjectCreationHandling = ObjectCreationHandling.Replace,
        };

        internal static IEnumerable<FieldInfo> SerializedFields(Type t)
        {
            for (; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsNotSerialized && !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && !f.Name.Contains('<'))
                        yield return f;
        }

        static bool Plain(Type t) => t.IsSerializable && !t.IsPrimitive && !t.IsEnum && t != typeof(string) && !typeof(Object).IsAssignableFrom(t)
            && !t.IsArray && !t.IsGenericType && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null;

        // Unity gives a serialized field the file leaves out an empty array, list or object, never null.
        internal static void FillDefaults(object o, int depth)
        {
            if (o == null || depth > 7) return;
            foreach (var f in SerializedFields(o.GetType()))
            {
                Type t = f.FieldType;
                object v = f.GetValue(o);
                if (v == null)
                {
                    if (t.IsArray && t.GetArrayRank() == 1) v = Array.CreateInstance(t.GetElementType(), 0);
                    else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) v = Activator.CreateInstance(t);
                    else if (t == typeof(string)) v = "";
                    else if (Plain(t)) v = Activator.CreateInstance(t);
                    else continue;
                    f.SetValue(o, v);
                }
                if (v is IList list && !(v is string)) { foreach (var e in list) if (e != null && Plain(e.GetType()) && !e.GetType().IsValueType) FillDefaults(e, depth + 1); }
                else if (!t.IsValueType && Plain(v.GetType())) FillDefaults(v, depth + 1);
            }
        }

        sealed class FieldResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType) => SerializedFields(objectType).Cast<MemberInfo>().ToList();
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var p = base.CreateProperty(member, memberSerialization);
                p.Readable = p.Writable = true;
                return p;
            }
        }

        // A field holding an asset: its Resources path, or the asset inline.
        sealed class AssetConverter : JsonConverter
        {
            public override bool CanConvert(Type t) => typeof(Object).IsAssignableFrom(t);
            public override bool CanWrite => false;
            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => throw new NotSupportedException();
            public override object ReadJson(JsonReader reader, Type t, object existing, JsonSerializer serializer)
            {
                var token = JToken.Load(reader);
                if (token.Type == JTokenType.String) return Resources.Load((string)token, t);
                if (token.Type == JTokenType.Object && typeof(ScriptableObject).IsAssignableFrom(t) && (!t.IsAbstract || token["m_Script"] != null))
                    return Host.ReadAsset(token.ToString(), t, t.Name);
                return null;
            }
        }
    }
}
