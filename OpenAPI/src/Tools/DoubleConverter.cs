using System;
using System.Globalization;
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
            // The value is read from the reader, a number or a numeric string, in invariant culture;
            // a blank text form gives null.
            var text = Convert.ToString(reader.Value, CultureInfo.InvariantCulture);
            return !string.IsNullOrWhiteSpace(text)? new Double?(Double.Parse(text, CultureInfo.InvariantCulture)) : null;
        }
 
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(Double);
        }
    }
}
