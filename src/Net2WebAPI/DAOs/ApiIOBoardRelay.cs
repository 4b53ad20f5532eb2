using Newtonsoft.Json;

namespace Net2WebAPI.DAOs
{
    /// <summary>
    /// Setting of one relay (output) of an I/O board
    /// </summary>
    public class ApiIOBoardRelay
    {
        /// <summary>
        /// Zero-based index of the relay
        /// </summary>
        [JsonProperty("RelayIndex")]
        public short RelayIndex { get; set; }

        /// <summary>
        /// State to set
        /// </summary>
        [JsonProperty("RelaySetting")]
        public string RelaySetting { get; set; }

        /// <summary>
        /// Open duration sent with the setting
        /// </summary>
        [JsonProperty("RelayOpenDuration")]
        public int RelayOpenDuration { get; set; }
    }
}
