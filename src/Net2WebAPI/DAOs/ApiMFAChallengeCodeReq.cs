using Newtonsoft.Json;

namespace Net2WebAPI.DAOs
{
    /// <summary>
    /// Answers a challenge with the code the operator received
    /// </summary>
    public class ApiMFAChallengeCodeReq
    {
        [JsonProperty("ChallengeToken")]
        public string ChallengeToken { get; set; }

        [JsonProperty("Code")]
        public string Code { get; set; }
    }
}
