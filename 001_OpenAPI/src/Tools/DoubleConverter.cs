using System;
using Newtonsoft.Json;

namespace OpenAPI.Tools
{
 
    class DoubleConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // A value whose text form is blank is written as JSON null.
            writer.WriteValue(!string.IsNullOrWhiteSpace(value.ToString())? new Double?((Double)value) : null);
        }
 
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The result comes from existingValue; a blank text form gives null.
            return !string.IsNullOrWhiteSpace(existingValue.ToString())? new Double?((Double)existingValue) : null;
        }
 
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(Double);
        }
    }
}
