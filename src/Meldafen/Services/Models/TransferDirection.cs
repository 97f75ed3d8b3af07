/*
 * Names the direction of a transfer; StringEnumConverter with the EnumMember values makes Json.NET
 * write and read it as "download" or "upload".
 */
using System.Runtime.Serialization;
using Nito.AsyncEx;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Meldafen.Services.Models
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum TransferDirection
    {
        [EnumMember(Value = "download")]
        Download,

        [EnumMember(Value = "upload")]
        Upload
    }
}
