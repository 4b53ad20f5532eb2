using Newtonsoft.Json;

namespace Net2WebAPI.DAOs
{
    /// <summary>
    /// Asks for the access token of an answered challenge
    /// </summary>
    public class ApiMFAAccessTokenReq
    {
        [JsonProperty("GrantType")]
        public string GrantType { get; set; }

        [JsonProperty("ClientID")]
        public string ClientID { get; set; }

        [JsonProperty("ChallengeToken")]
        public string ChallengeToken { get; set; }
    }
}
