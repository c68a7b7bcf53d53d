// Stands in for the JSONObject library: a JSON value tree, parsed by System.Text.Json and printed on one line.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

public class JSONObject {
    public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL }

    static readonly JsonSerializerOptions escaping = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    Type type;
    double n;
    readonly List<string> keys = new List<string>();
    /// <summary>The items of an array, or the values of an object in the order of its keys.</summary>
    public List<JSONObject> list = new List<JSONObject>();
    public string str;
    public bool b;
    public float f => (float)n;

    public JSONObject() { }
    public JSONObject(Type type) { this.type = type; }
    public JSONObject(float value) { type = Type.NUMBER; n = double.Parse(value.ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture); }
    JSONObject(double value) { type = Type.NUMBER; n = value; }
    JSONObject(string value) { type = Type.STRING; str = value; }
    JSONObject(bool value) { type = Type.BOOL; b = value; }

    /// <summary>Parses JSON text; text that isn't JSON gives a null value. The other arguments are ignored.</summary>
    public JSONObject(string json, int maxDepth, bool storeExcessLevels, bool strict) {
        try {
            using (JsonDocument doc = JsonDocument.Parse(json ?? "")) Load(doc.RootElement);
        } catch (JsonException) { }
    }

    JSONObject(JsonElement e) { Load(e); }

    void Load(JsonElement e) {
        switch (e.ValueKind) {
            case JsonValueKind.Object:
                type = Type.OBJECT;
                foreach (JsonProperty p in e.EnumerateObject()) { keys.Add(p.Name); list.Add(new JSONObject(p.Value)); }
                break;
            case JsonValueKind.Array:
                type = Type.ARRAY;
                foreach (JsonElement item in e.EnumerateArray()) list.Add(new JSONObject(item));
                break;
            case JsonValueKind.String: type = Type.STRING; str = e.GetString(); break;
            case JsonValueKind.Number: type = Type.NUMBER; n = e.GetDouble(); break;
            case JsonValueKind.True: case JsonValueKind.False: type = Type.BOOL; b = e.GetBoolean(); break;
        }
    }

    /// <summary>Appends an item; a null value becomes an array.</summary>
    public void Add(JSONObject obj) {
        if (type == Type.NULL) type = Type.ARRAY;
        list.Add(obj ?? new JSONObject());
    }

    /// <summary>Appends a field; anything but an object becomes an empty object first.</summary>
    public void AddField(string name, JSONObject obj) {
        // Items the value already held as an array are dropped here, while the JSONObject library
        // keeps them as fields named by their index ("0", "1", ...).
        if (type != Type.OBJECT) { type = Type.OBJECT; list.Clear(); }
        keys.Add(name);
        // A null obj is stored here as a JSON null field, while the JSONObject library skips the
        // call when obj is null.
        list.Add(obj ?? new JSONObject());
    }
    public void AddField(string name, string value) { AddField(name, value == null ? new JSONObject() : new JSONObject(value)); }
    public void AddField(string name, float value) { AddField(name, new JSONObject(value)); }
    public void AddField(string name, int value) { AddField(name, new JSONObject((double)value)); }
    public void AddField(string name, bool value) { AddField(name, new JSONObject(value)); }

    /// <summary>The first field of that name, or null.</summary>
    public JSONObject GetField(string name) {
        if (type != Type.OBJECT) return null;
        int i = keys.IndexOf(name);
        return i < 0 ? null : list[i];
    }

    public bool HasField(string name) { return GetField(name) != null; }

    public override string ToString() {
        StringBuilder sb = new StringBuilder();
        Print(sb);
        return sb.ToString();
    }

    void Print(StringBuilder sb) {
        switch (type) {
            case Type.STRING: sb.Append(JsonSerializer.Serialize(str, escaping)); break;
            case Type.NUMBER: sb.Append(double.IsFinite(n) ? n.ToString("R", CultureInfo.InvariantCulture) : "null"); break;
            case Type.BOOL: sb.Append(b ? "true" : "false"); break;
            case Type.ARRAY:
                sb.Append('[');
                for (int i = 0; i < list.Count; i++) { if (i > 0) sb.Append(','); list[i].Print(sb); }
                sb.Append(']');
                break;
            case Type.OBJECT:
                sb.Append('{');
                for (int i = 0; i < keys.Count; i++) {
                    if (i > 0) sb.Append(',');
                    sb.Append(JsonSerializer.Serialize(keys[i], escaping)).Append(':');
                    list[i].Print(sb);
                }
                sb.Append('}');
                break;
            default: sb.Append("null"); break;
        }
    }

    public static implicit operator bool(JSONObject o) { return (object)o != null; }
}
