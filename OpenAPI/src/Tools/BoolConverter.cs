/*
 * Writes a bool as 1 or 0 and reads true only when the token's text is exactly "1"; any other
 * value, including "0" or a JSON true, reads as false.
 */
using System;
using Newtonsoft.Json;

namespace OpenAPI.Tools
{
 
    class BoolConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue((bool)value ? 1 : 0);
        }
 
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return reader.Value.ToString() == "1";
        }
 
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(bool);
        }
    }
}
