// Stand-in for the JSONObject library (Defective Studios): parsing handed on to Newtonsoft.Json.
using Newtonsoft.Json.Linq;

public partial class JSONObject
{
    readonly JToken token;

    JSONObject(JToken token) { this.token = token; }

    // As the real one, a text that does not parse gives a null object rather than an exception.
    public JSONObject(string str)
    {
        try { token = string.IsNullOrEmpty(str) ? JValue.CreateNull() : JToken.Parse(str); }
        catch (Newtonsoft.Json.JsonException) { token = JValue.CreateNull(); }
    }

    public JSONObject GetField(string name)
    {
        return token is JObject o && o.TryGetValue(name, out JToken v) ? new JSONObject(v) : null;
    }

    public string stringValue => token.Type == JTokenType.String ? (string)token : null;
}
