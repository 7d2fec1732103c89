namespace CRSim.Core.Models;

using System.Collections.Generic;
using System.Text.Json.Serialization;

using Plugin;
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(List<PluginManifest>))]
[JsonSerializable(typeof(StyleInfo))]
public partial class JsonContextWithCamelCase : JsonSerializerContext
{
}
