// Stand-in for the Boomlagoon JSON library: a small JSON object model that hands parsing and writing to System.Text.Json.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;

namespace Boomlagoon.JSON
{
	public enum JSONValueType
	{
		String,
		Number,
		Object,
		Array,
		Boolean,
		Null
	}

	public class JSONValue
	{
		public JSONValueType Type { get; private set; }
		public string Str { get; set; }
		public double Number { get; set; }
		public JSONObject Obj { get; set; }
		public JSONArray Array { get; set; }
		public bool Boolean { get; set; }

		public JSONValue(JSONValueType _type) { Type = _type; }
		public JSONValue(string _str) { Type = JSONValueType.String; Str = _str; }
		public JSONValue(double _number) { Type = JSONValueType.Number; Number = _number; }
		public JSONValue(bool _boolean) { Type = JSONValueType.Boolean; Boolean = _boolean; }
		public JSONValue(JSONObject _obj) { Type = JSONValueType.Object; Obj = _obj; }
		public JSONValue(JSONArray _array) { Type = JSONValueType.Array; Array = _array; }

		public static implicit operator JSONValue(string _str) { return new JSONValue(_str); }
		public static implicit operator JSONValue(double _number) { return new JSONValue(_number); }
		public static implicit operator JSONValue(bool _boolean) { return new JSONValue(_boolean); }
		public static implicit operator JSONValue(JSONObject _obj) { return new JSONValue(_obj); }
		public static implicit operator JSONValue(JSONArray _array) { return new JSONValue(_array); }

		internal static JSONValue From(JsonElement _e)
		{
			switch (_e.ValueKind)
			{
				case JsonValueKind.String: return new JSONValue(_e.GetString());
				case JsonValueKind.Number: return new JSONValue(_e.GetDouble());
				case JsonValueKind.True: return new JSONValue(true);
				case JsonValueKind.False: return new JSONValue(false);
				case JsonValueKind.Object: return new JSONValue(JSONObject.From(_e));
				case JsonValueKind.Array:
					var l_Array = new JSONArray();
					foreach (var l_Item in _e.EnumerateArray())
						l_Array.Add(From(l_Item));
					return new JSONValue(l_Array);
				default: return new JSONValue(JSONValueType.Null);
			}
		}

		internal static void Write(JSONValue _value, Utf8JsonWriter _w)
		{
			switch (_value == null ? JSONValueType.Null : _value.Type)
			{
				case JSONValueType.String: _w.WriteStringValue(_value.Str); break;
				case JSONValueType.Number: _w.WriteNumberValue(_value.Number); break;
				case JSONValueType.Boolean: _w.WriteBooleanValue(_value.Boolean); break;
				case JSONValueType.Object when _value.Obj != null: _value.Obj.Write(_w); break;
				case JSONValueType.Array when _value.Array != null:
					_w.WriteStartArray();
					foreach (var l_Item in _value.Array)
						Write(l_Item, _w);
					_w.WriteEndArray();
					break;
				default: _w.WriteNullValue(); break;
			}
		}
	}

	public class JSONArray : IEnumerable<JSONValue>
	{
		private readonly List<JSONValue> m_Values = new List<JSONValue>();

		public int Length { get { return m_Values.Count; } }
		public JSONValue this[int _index] { get { return m_Values[_index]; } set { m_Values[_index] = value; } }

		public void Add(JSONValue _value) { m_Values.Add(_value); }

		public IEnumerator<JSONValue> GetEnumerator() { return m_Values.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class JSONObject
	{
		private readonly Dictionary<string, JSONValue> m_Values = new Dictionary<string, JSONValue>();

		public static JSONObject Parse(string _text)
		{
			if (_text == null)
				return null;
			try
			{
				using (var l_Doc = JsonDocument.Parse(_text))
					return l_Doc.RootElement.ValueKind == JsonValueKind.Object ? From(l_Doc.RootElement) : null;
			}
			catch (JsonException)
			{
				return null;
			}
		}

		internal static JSONObject From(JsonElement _e)
		{
			var l_Obj = new JSONObject();
			foreach (var l_Prop in _e.EnumerateObject())
				l_Obj.Add(l_Prop.Name, JSONValue.From(l_Prop.Value));
			return l_Obj;
		}

		public void Add(string _key, JSONValue _value) { m_Values[_key] = _value; }
		public bool ContainsKey(string _key) { return m_Values.ContainsKey(_key); }

		private JSONValue GetValue(string _key)
		{
			JSONValue l_Value;
			return m_Values.TryGetValue(_key, out l_Value) ? l_Value : null;
		}

		public string GetString(string _key) { var l_Value = GetValue(_key); return l_Value == null ? string.Empty : l_Value.Str; }
		public double GetNumber(string _key) { var l_Value = GetValue(_key); return l_Value == null ? double.NaN : l_Value.Number; }
		public bool GetBoolean(string _key) { var l_Value = GetValue(_key); return l_Value != null && l_Value.Boolean; }
		public JSONObject GetObject(string _key) { var l_Value = GetValue(_key); return l_Value == null ? null : l_Value.Obj; }
		public JSONArray GetArray(string _key) { var l_Value = GetValue(_key); return l_Value == null ? null : l_Value.Array; }

		internal void Write(Utf8JsonWriter _w)
		{
			_w.WriteStartObject();
			foreach (var l_Pair in m_Values)
			{
				_w.WritePropertyName(l_Pair.Key);
				JSONValue.Write(l_Pair.Value, _w);
			}
			_w.WriteEndObject();
		}

		public override string ToString()
		{
			using (var l_Stream = new MemoryStream())
			{
				using (var l_Writer = new Utf8JsonWriter(l_Stream))
					Write(l_Writer);
				return Encoding.UTF8.GetString(l_Stream.ToArray());
			}
		}
	}
}
