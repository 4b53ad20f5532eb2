using Newtonsoft.Json;

namespace Net2WebAPI.DAOs
{
    /// <summary>
    /// Asks the server to send the code of a challenge by the chosen way
    /// </summary>
    public class ApiMFAChallengeTypeReq
    {
        [JsonProperty("ChallengeToken")]
        public string ChallengeToken { get; set; }

        [JsonProperty("ChallengeType")]
        public string ChallengeType { get; set; }
    }
}
