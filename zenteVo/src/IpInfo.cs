using Newtonsoft.Json;

namespace zenteVo
{
    /// <summary>
    /// The JSON answer of ipinfo.io; only the two-letter country code is read.
    /// </summary>
    public class IpInfo
    {
        [JsonProperty("country")]
        public string Country { get; set; }
    }
}
